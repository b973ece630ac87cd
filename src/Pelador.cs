/*
 * Applies one peeling step to a body part. It starts pain unless the subject is dead and starts
 * the tearing sound only if it is idle. It then subtracts integrity and paints muscle colour
 * around the point set through Punto_Sangre.
 */
using UnityEngine;

public class Pelador : MonoBehaviour {

    private Vector3 m_punto_sangre;
    [SerializeField]
    public float m_integridad;

    public Vector3 Punto_Sangre
    {
        set
        {
            m_punto_sangre = value;
        }
    }

    public void Pelar() {
        if(!ControladorResistencia.Instance.Muerto)
        {
            ControladorDolor.Instance.DuracionDolor = 2f;
            ControladorDolor.Instance.IniciarDolor(true, true);
        }
        // Started only when not already playing, so each drag frame does not restart it.
        if (!ControladorSonidos.Instance.DameSonido("Carne_pelando").isPlaying)
        {
            ControladorSonidos.Instance.DameSonido("Carne_pelando").Play();
        }
        // Integrity drops on every call, so the total loss grows with the number of Pelar calls.
        // At 0.2 per call, for example, ten calls remove 2.
        ControladorResistencia.Instance.RestarIntegridad(m_integridad);
        HumanDeform.Instance.ColorizeSkin(m_punto_sangre, HumanDeform.ModoColor.Musculo, 0.015f);
	}

}

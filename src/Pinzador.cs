/*
 * Applies electrocution while the clamps are held on a body part. IniciarElectrocucion looks up
 * the Rigidbody tagged HuesoDolor. Each later Electrocutar call draws the tutorial, gives that
 * body a random impulse along z, starts pain unless the subject is dead, subtracts integrity, and
 * starts the loop sound if it is idle. DetectorPinzas calls Electrocutar every frame the touch
 * stays on the clamps.
 */
using UnityEngine;

public class Pinzador : MonoBehaviour
{
    [SerializeField]
    public float m_Integridad;

    private Vector3 m_punto_contacto;
    private GameObject m_pinza;
    private Rigidbody m_huesoconvulsiones;
    /// <summary>
    /// Upper bound of the random impulse along z. The lower bound is fixed at 1.
    /// </summary>
    public float m_fuerzaConvulsiones;

    public Vector3 Punto_contacto
    {
        set
        {
            m_punto_contacto = value;
        }
    }

    public GameObject Pinza
    {
        set
        {
            m_pinza = value;
        }
    }

    // Use this for initialization
    public void IniciarElectrocucion()
    {
        GameObject bone = GameObject.FindGameObjectWithTag("HuesoDolor");
        m_huesoconvulsiones = bone.GetComponent<Rigidbody>();
    }

    public void Electrocutar()
    {
        ControladorGUI.Instance.PintarTutorialInicio();
        // If IniciarElectrocucion was never called, the convulsion is skipped but pain and damage
        // still apply.
        if (m_huesoconvulsiones != null)
        {
            // The float overload of Random.Range is inclusive at both ends, so a value of 5 here
            // gives impulses from 1 to 5.
            m_huesoconvulsiones.AddForce(0f, 0f, Random.Range(1f, m_fuerzaConvulsiones), ForceMode.Impulse);
        }
        if (!ControladorResistencia.Instance.Muerto)
        {
            ControladorDolor.Instance.DuracionDolor = 1f;
            ControladorDolor.Instance.IniciarDolor(true, false);
        }

        //fundir barra de vida
        ControladorResistencia.Instance.RestarIntegridad(m_Integridad);

        // The isPlaying check keeps the per-frame calls from restarting the loop sound each frame.
        if(!ControladorSonidos.Instance.DameSonido("Electricidad_loop").isPlaying)
        {
            ControladorSonidos.Instance.DameSonido("Electricidad_loop").Play();
        }
    }

}

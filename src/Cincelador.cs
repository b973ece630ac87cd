using UnityEngine;
using System.Collections;

/// <summary>
/// Runs one chisel strike on a body part. Cincel, m_MainCamera and Punto_Sangre are set by
/// ControladorCincel before IniciarModoClavar.
/// </summary>
public class Cincelador : MonoBehaviour
{
    [SerializeField]
    public float m_Integridad;
    // Radio de la mancha de sangre, en metros
    public float m_radioSangre = 0.02f;

    private Vector3 m_punto_sangre;
    private GameObject m_cincel;
    private bool m_clavando = false;
    [SerializeField]
    public Camera m_MainCamera;

    public Vector3 Punto_Sangre
    {
        set
        {
            m_punto_sangre = value;
        }
    }

    public GameObject Cincel
    {
        set
        {
            m_cincel = value;
        }
    }

    /// <summary>
    /// Parents the chisel to this body part and turns on its own camera and audio listener.
    /// </summary>
    public void IniciarModoClavar()
    {
        m_cincel.transform.parent = this.gameObject.transform;
        m_cincel.GetComponentInChildren<Camera>().enabled = true;
        m_cincel.GetComponentInChildren<AudioListener>().enabled = true;
        m_clavando = false;
    }

    /// <summary>
    /// DetectorCincel calls this on every tap: only the first one strikes, once per chisel.
    /// </summary>
    public void Clavar()
    {
        if (!m_clavando)
        {
            m_clavando = true;
            StartCoroutine(Golpear());
        }
    }

    private IEnumerator Golpear()
    {
        if (!ControladorResistencia.Instance.Muerto)
        {
            ControladorDolor.Instance.DuracionDolor = 1f;
            ControladorDolor.Instance.IniciarDolor(true, true);
        }
        HumanDeform.Instance.ColorizeSkin(m_punto_sangre, HumanDeform.ModoColor.Sangre, m_radioSangre);
        ControladorSonidos.Instance.DameSonido("Cincel").Play();
        ControladorSonidos.Instance.DameSonido("Carne").Play();
        Animation animacion = m_cincel.GetComponentInChildren<Animation>();
        animacion.Play("cincelar");
        do
        {
            yield return null;
        } while (animacion.isPlaying);

        //Instanciar Partículas de sangre
        ControladorParticulas.Instance.InstanciaParticula("Punalada", m_punto_sangre, Quaternion.identity);

        //fundir barra de vida
        ControladorResistencia.Instance.RestarIntegridad(m_Integridad);

        ControladorGUI.Instance.ActivarGUIPrincipal();
        //Reactivar la cámara
        m_MainCamera.gameObject.SetActive(true);
        Destroy(m_cincel);
    }
}

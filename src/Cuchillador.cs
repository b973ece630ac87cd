/*
 * Runs one knife stab on a body part as a coroutine: pain and a blood mark, two sounds, the thrust
 * animation, blood particles and integrity loss, the withdraw animation, then teardown. The knife
 * object and the blood point come in through write-only setters. IniciarModoApuñalar then parents
 * the knife here and enables its camera and audio listener. Apuñalar must be started by the caller
 * with StartCoroutine, and it ends by calling FinalizarModoApuñalar, which restores the main GUI
 * and camera and destroys the knife.
 */
using UnityEngine;
using System.Collections;

public class Cuchillador : MonoBehaviour
{
    /// <summary>
    /// Integrity subtracted once per stab, after the thrust animation finishes.
    /// </summary>
    [SerializeField]
    public float m_Integridad;

    private Vector3 m_punto_sangre;
    private GameObject m_cuchillo;
    [SerializeField]
    public Camera m_MainCamera;

    public Vector3 Punto_Sangre
    {
        set
        {
            m_punto_sangre = value;
        }
    }

    public GameObject Cuchillo
    {
        set
        {
            m_cuchillo = value;
        }
    }

    /// <summary>
    /// Pain starts only while the subject is alive, but the marking, sounds, animations and damage
    /// run either way. Damage lands after the thrust, not at the touch.
    /// </summary>
    public IEnumerator Apuñalar()
    {
        if (!ControladorResistencia.Instance.Muerto)
        {
            ControladorDolor.Instance.DuracionDolor = 1f;
            ControladorDolor.Instance.IniciarDolor(true, true);
        }
        // Radius 0 is passed here, whereas the grinder and peeler pass nonzero radii.
        HumanDeform.Instance.ColorizeSkin(m_punto_sangre, HumanDeform.ModoColor.Sangre, 0f);
        ControladorSonidos.Instance.DameSonido("Cuchillo").Play();
        ControladorSonidos.Instance.DameSonido("Carne").Play();
        //Play the animation cuchilladin
        yield return StartCoroutine(AnimacionApuñalar());

        //Instanciar Partículas de sangre
        ControladorParticulas.Instance.InstanciaParticula("Punalada", m_punto_sangre, Quaternion.identity);

        //fundir barra de vida
        ControladorResistencia.Instance.RestarIntegridad(m_Integridad);

        //Play the animation sacarCuchillo
        yield return StartCoroutine(AnimacionSacarCuchillo());

        //Destruir objeto cuchillo
        FinalizarModoApuñalar();
    }

    private IEnumerator AnimacionApuñalar()
    {
        // Each wait polls the Animation found under the knife until the named clip stops.
        m_cuchillo.GetComponentInChildren<Animation>().Play("apuñalar_avance");
        yield return StartCoroutine(WaitForAnimation(m_cuchillo.GetComponentInChildren<Animation>()));
    }

    private IEnumerator AnimacionSacarCuchillo()
    {
        m_cuchillo.GetComponentInChildren<Animation>().Play("apuñalar_retroceder");
        yield return StartCoroutine(WaitForAnimation(m_cuchillo.GetComponentInChildren<Animation>()));
    }

    public void IniciarModoApuñalar()
    {
        // The knife's own camera and listener take over while it is active. The main camera is
        // only reactivated in FinalizarModoApuñalar.
        m_cuchillo.transform.parent = this.gameObject.transform;
        m_cuchillo.GetComponentInChildren<Camera>().enabled = true;
        m_cuchillo.GetComponentInChildren<AudioListener>().enabled = true;
    }

    /// <summary>
    /// Needs a live knife set through Cuchillo. It destroys the camera's GameObject, the
    /// DetectorCuchillo and BoxCollider, then the knife itself, so m_cuchillo is left pointing at a
    /// destroyed object.
    /// </summary>
    public void FinalizarModoApuñalar()
    {
        ControladorGUI.Instance.ActivarGUIPrincipal();
        //Reactivar la cámara
        m_MainCamera.gameObject.SetActive(true);
        Destroy(m_cuchillo.GetComponentInChildren<Camera>().gameObject);
        Destroy(m_cuchillo.GetComponentInChildren<DetectorCuchillo>());
        Destroy(m_cuchillo.GetComponentInChildren<BoxCollider>());
        Destroy(m_cuchillo);
    }

    /// <summary>
    /// The do-while always yields at least one frame before checking isPlaying, then returns on the
    /// first frame the animation reports it has stopped.
    /// </summary>
    private IEnumerator WaitForAnimation(Animation animation)
    {
        do
        {
            yield return null;
        } while (animation.isPlaying);
    }

}

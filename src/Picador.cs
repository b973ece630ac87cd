/*
 * Runs one grinder use on a body part as a coroutine: motor sound, insertion animation, then a
 * dent and flesh colour at the blood point, integrity loss, a grinding sound and particles for
 * m_tiempoPicando seconds. After that it plays the withdraw animation and an end sound, waits 1.34
 * s, and tears down. The grinder object, blood point and normal arrive through write-only setters.
 * IniciarModoPicar then parents the grinder and enables its camera and listener. Picar must be
 * started with StartCoroutine, and it ends by calling FinalizarModoPicar.
 */
using UnityEngine;
using System.Collections;

public class Picador : MonoBehaviour
{
    [SerializeField]
    public float m_Integridad;

    /// <summary>
    /// World radius passed to ColorizeSkin for the flesh-coloured area around the blood point.
    /// </summary>
    public float m_radioSangre;
    /// <summary>
    /// Seconds the grinding sound and particles last. Pain lasts this plus 0.5 s.
    /// </summary>
    public float m_tiempoPicando;
    /// <summary>
    /// Depth passed to DeformSkin, applied along the direction set through Normales.
    /// </summary>
    public float m_distanciaHundir;
    public float m_offsetZparte;


    private Vector3 m_punto_sangre;
    private Vector3 m_normales;
    private GameObject m_picadora;
    [SerializeField]
    public Camera m_MainCamera;

    public Vector3 Punto_Sangre
    {
        set
        {
            m_punto_sangre = value;
        }
    }

    public Vector3 Normales
    {
        set
        {
            m_normales = value;
        }
    }

    public GameObject Picadora
    {
        set
        {
            m_picadora = value;
        }
    }

    /// <summary>
    /// The motor sound plays through the whole sequence and is stopped only after the withdraw
    /// animation. Skin changes and damage wait until the insertion animation has finished.
    /// </summary>
    public IEnumerator Picar()
    {
        ControladorSonidos.Instance.DameSonido("Picadora").Play();
        //Reproducir anim picar
        yield return StartCoroutine(AnimacionPicar());
        //hundir la parte (primero con sangre lo rellenamos, la hundimos con la picadora (usar colliders)
        if (!ControladorResistencia.Instance.Muerto)
        {
            // Example: with m_tiempoPicando at 2, pain lasts 2.5 s, outlasting the 2 s grind.
            ControladorDolor.Instance.DuracionDolor = m_tiempoPicando + 0.5f;
            ControladorDolor.Instance.IniciarDolor(true, true);
        }
        HumanDeform.Instance.DeformSkin(m_punto_sangre, m_normales,m_distanciaHundir);
        HumanDeform.Instance.ColorizeSkin(m_punto_sangre, HumanDeform.ModoColor.Carne, m_radioSangre);

        //fundir barra de vida
        ControladorResistencia.Instance.RestarIntegridad(m_Integridad);

        ControladorSonidos.Instance.DameSonido("Carne_picando").Play();

        // The reference is kept so these particles can be destroyed when grinding ends, rather
        // than being left to expire on their own.
        GameObject particulas = ControladorParticulas.Instance.InstanciaParticula("Picando", m_punto_sangre, Quaternion.identity);

        yield return StartCoroutine(EsperarPicando(m_tiempoPicando));

        ControladorSonidos.Instance.DameSonido("Carne_picando").Stop();
        Destroy(particulas);

        //Play the animation sacarPicadora
        yield return StartCoroutine(AnimacionSacarPicadora());
        ControladorSonidos.Instance.DameSonido("Picadora").Stop();
        ControladorSonidos.Instance.DameSonido("Picadora_final").Play();
        // Gives Picadora_final 1.34 s to play before the grinder and its camera are destroyed.
        yield return StartCoroutine(EsperarPicando(1.34f));

        //Destruir objeto picadora
        FinalizarModoPicar();
    }

    private IEnumerator AnimacionPicar()
    {
        m_picadora.GetComponentInChildren<Animation>().Play("picar");
        yield return StartCoroutine(WaitForAnimation(m_picadora.GetComponentInChildren<Animation>()));
    }

    private IEnumerator AnimacionSacarPicadora()
    {
        m_picadora.GetComponentInChildren<Animation>().Play("picar_salir");
        yield return StartCoroutine(WaitForAnimation(m_picadora.GetComponentInChildren<Animation>()));
    }

    private IEnumerator EsperarPicando(float tiempo)
    {
        yield return new WaitForSeconds(tiempo);
    }

    /// <summary>
    /// Prepares the grinder: it parents it to this body part and turns on its camera and audio
    /// listener.
    /// </summary>
    public void IniciarModoPicar()
    {
        m_picadora.transform.parent = this.gameObject.transform;
        m_picadora.GetComponentInChildren<Camera>().enabled = true;
        m_picadora.GetComponentInChildren<AudioListener>().enabled = true;
    }

    /// <summary>
    /// Needs a live grinder set through Picadora. It removes a DetectorCuchillo component, the
    /// grinder's BoxCollider and camera object, then the grinder, and restores the main GUI and
    /// main camera.
    /// </summary>
    public void FinalizarModoPicar()
    {
        ControladorGUI.Instance.ActivarGUIPrincipal();
        //Reactivar la cámara
        m_MainCamera.gameObject.SetActive(true);
        Destroy(m_picadora.GetComponentInChildren<Camera>().gameObject);
        Destroy(m_picadora.GetComponentInChildren<DetectorCuchillo>());
        Destroy(m_picadora.GetComponentInChildren<BoxCollider>());
        Destroy(m_picadora);
    }

    /// <summary>
    /// Always yields at least one frame, then returns on the first frame the animation reports it
    /// is no longer playing.
    /// </summary>
    private IEnumerator WaitForAnimation(Animation animation)
    {
        do
        {
            yield return null;
        } while (animation.isPlaying);
    }
}

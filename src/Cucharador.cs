/*
 * Takes this eye out once, with a spoon animation. Sacar starts a coroutine that causes pain,
 * marks blood on the skin and plays the spoon sound, then waits for the spoon's "sacar_ojo" clip
 * to end. After that it sprays blood, lowers the victim's integrity, marks the eye as taken out,
 * restores the main GUI and camera, and destroys both the spoon and this eye.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Takes this eye out with the spoon, once. ControladorCuchara sets m_cuchara and m_puntoSangre.
/// </summary>
public class Cucharador : MonoBehaviour
{
    [SerializeField]
    public float m_Integridad;
    // Verdadero en el ojo derecho, falso en el izquierdo
    public bool m_ojoDerecho;

    public GameObject m_cuchara;
    public Vector3 m_puntoSangre;
    private bool m_sacado = false;

    public void Sacar()
    {
        if (!m_sacado)
        {
            // The flag is set before the coroutine starts, so a second tap during the animation
            // does nothing.
            m_sacado = true;
            StartCoroutine(SacarOjo());
        }
    }

    private IEnumerator SacarOjo()
    {
        if (!ControladorResistencia.Instance.Muerto)
        {
            ControladorDolor.Instance.DuracionDolor = 1f;
            ControladorDolor.Instance.IniciarDolor(true, true);
        }
        HumanDeform.Instance.ColorizeSkin(m_puntoSangre, HumanDeform.ModoColor.Sangre, 0.02f);
        ControladorSonidos.Instance.DameSonido("Cuchara").Play();
        Animation animacion = m_cuchara.GetComponentInChildren<Animation>();
        animacion.Play("sacar_ojo");
        // The do-while waits at least one frame before it first checks isPlaying.
        do
        {
            yield return null;
        } while (animacion.isPlaying);

        ControladorParticulas.Instance.InstanciaParticula("Sangre", m_puntoSangre, Quaternion.identity);
        // RestarIntegridad takes at most what is left, so with 10 left and m_Integridad 25 only 10
        // is lost.
        ControladorResistencia.Instance.RestarIntegridad(m_Integridad);
        if (m_ojoDerecho)
        {
            ControladorExtraibles.Instance.MarcarOjoSacadoDerecho();
        }
        else
        {
            ControladorExtraibles.Instance.MarcarOjoSacadoIzquierdo();
        }

        ControladorGUI.Instance.ActivarGUIPrincipal();
        //Reactivar la cámara
        ControladorCuchara.Instance.m_MainCamera.SetActive(true);
        ControladorGUI.Instance.PintarTutorialInicio();
        Destroy(m_cuchara);
        Destroy(this.gameObject);
    }
}

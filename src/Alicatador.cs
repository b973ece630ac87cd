/*
 * Pulls the tongue out with the pliers at most once per Alicatador. Extraer starts a coroutine
 * that causes pain unless the victim is dead, stains the skin, plays the pliers' sound and
 * animation, and waits for the animation to end. The coroutine then spawns blood, subtracts
 * m_Integridad, marks the tongue as out and closes the jaw. Finally it restores the main GUI and
 * camera and destroys both the pliers and the tongue.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Pulls the tongue out with the pliers, once. ControladorAlicates sets m_alicates, m_puntoSangre
/// and m_gradosBoca, and leaves the jaw open by m_gradosBoca: it is closed here.
/// </summary>
public class Alicatador : MonoBehaviour
{
    [SerializeField]
    public float m_Integridad;

    public GameObject m_alicates;
    public Vector3 m_puntoSangre;
    public float m_gradosBoca;
    private bool m_extraida = false;

    public void Extraer()
    {
        if (!m_extraida)
        {
            // The flag is set before the coroutine starts, so a second tap is ignored. Since this
            // object is destroyed at the end, the flag never resets.
            m_extraida = true;
            StartCoroutine(ArrancarLengua());
        }
    }

    private IEnumerator ArrancarLengua()
    {
        if (!ControladorResistencia.Instance.Muerto)
        {
            ControladorDolor.Instance.DuracionDolor = 1f;
            ControladorDolor.Instance.IniciarDolor(true, true);
        }
        HumanDeform.Instance.ColorizeSkin(m_puntoSangre, HumanDeform.ModoColor.Sangre, 0.02f);
        ControladorSonidos.Instance.DameSonido("Alicates").Play();
        Animation animacion = m_alicates.GetComponentInChildren<Animation>();
        animacion.Play("arrancar_lengua");
        // The do-while yields at least one frame before checking isPlaying.
        do
        {
            yield return null;
        } while (animacion.isPlaying);

        ControladorParticulas.Instance.InstanciaParticula("Sangre", m_puntoSangre, Quaternion.identity);
        ControladorResistencia.Instance.RestarIntegridad(m_Integridad);
        ControladorExtraibles.Instance.MarcarLenguaFuera();

        // Cerrar la boca que abrió ControladorAlicates
        GameObject mandibula = GameObject.FindGameObjectWithTag("Mandibula");
        if (mandibula != null)
        {
            // This rotates about x by −m_gradosBoca; with the 20 set in Escenas, it undoes the
            // 20-degree opening.
            mandibula.transform.Rotate(new Vector3(1, 0, 0), -m_gradosBoca);
        }

        ControladorGUI.Instance.ActivarGUIPrincipal();
        //Reactivar la cámara
        ControladorAlicates.Instance.m_MainCamera.SetActive(true);
        ControladorGUI.Instance.PintarTutorialInicio();
        Destroy(m_alicates);
        Destroy(this.gameObject);
    }
}

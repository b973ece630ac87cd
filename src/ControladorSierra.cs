using UnityEngine;

/// <summary>
/// The saw tool. A tap on a part with a ControladorParteCuerpo cuts it off the body and drops its
/// piece; the tool then turns itself off.
/// </summary>
public class ControladorSierra : MonoBehaviour
{
    [SerializeField]
    public float m_Integridad;
    public bool m_Activado;
    public GameObject m_MainCamera;
    static ControladorSierra instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorSierra()
    {
        instance = this;
    }

    void Update()
    {
        if (m_Activado)
        {
            if (!ControladorPosicionCamara.Instance.EstaCamaraCerca())
            {
                ControladorPosicionCamara.Instance.MoverCamaraCerca();
            }
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Ray ray = m_MainCamera.GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                // La interacción será a 50 metros del usuario
                if (Physics.Raycast(ray, out hit, 50))
                {
                    GameObject tocado = hit.collider.gameObject;
                    ControladorParteCuerpo parte = tocado.GetComponent<ControladorParteCuerpo>();
                    if (parte != null)
                    {
                        // One cut per activation.
                        m_Activado = false;
                        ControladorSonidos.Instance.DameSonido("Sierra").Play();
                        if (!ControladorResistencia.Instance.Muerto)
                        {
                            ControladorDolor.Instance.DuracionDolor = 2f;
                            ControladorDolor.Instance.IniciarDolor(true, true);
                        }
                        HumanDeform.Instance.ColorizeSkin(hit.point, HumanDeform.ModoColor.Sangre, 0.05f);
                        ControladorParticulas.Instance.InstanciaParticula("Sangre", hit.point, Quaternion.identity);

                        //fundir barra de vida
                        ControladorResistencia.Instance.RestarIntegridad(m_Integridad);

                        // The piece drops before this part is listed, so only parts cut before
                        // are hidden on it.
                        ControladorCachosCuerpo.Instance.CreaCachos(parte.NombreParte, tocado.transform.position, Quaternion.identity);
                        // Hidden on the victim by object name.
                        if (!ControladorPartesCuerpo.Instance.lista_estados.Contains(tocado.name))
                        {
                            ControladorPartesCuerpo.Instance.lista_estados.Add(tocado.name);
                        }
                        ControladorPartesCuerpo.Instance.ActualizarEstadoObjeto(GameObject.FindWithTag("Victima"));
                        ControladorGUI.Instance.PintarTutorialInicio();
                    }
                }
            }
        }
    }

    public bool Activado
    {
        get { return m_Activado; }
        set { m_Activado = value; }
    }

    public static ControladorSierra Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorSierra").AddComponent<ControladorSierra>();
            }
            return instance;
        }
    }
}

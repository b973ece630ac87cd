using UnityEngine;

/// <summary>
/// The clamps tool. A tap on a Pinzador part places one pair of clamps there; holding a finger on
/// them electrocutes (DetectorPinzas). Deactivating the tool removes them.
/// </summary>
public class ControladorPinzas : MonoBehaviour
{
    private bool m_yadesactivado = false;

    public bool m_Activado;
    public GameObject m_pinzas;
    public GameObject m_MainCamera;
    public float m_offsetZ = 0.1f;

    private GameObject instanciado;
    static ControladorPinzas instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorPinzas()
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
            m_yadesactivado = false;
            if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
            {
                Camera camara = m_MainCamera.GetComponent<Camera>();
                Ray ray = camara.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                // La interacción será a 50 metros del usuario
                if (Physics.Raycast(ray, out hit, 50))
                {
                    Pinzador pinzador = hit.collider.gameObject.GetComponent<Pinzador>();
                    // Only one pair of clamps per activation.
                    if (pinzador != null && instanciado == null)
                    {
                        // The clamps stand m_offsetZ in front of the touched point and close onto
                        // it while held, so m_offsetZ must be above 0.
                        Vector3 origen = new Vector3(hit.point.x, hit.point.y, hit.point.z + m_offsetZ);
                        instanciado = (GameObject)Instantiate(m_pinzas, origen, Quaternion.identity);
                        pinzador.Pinza = instanciado;
                        pinzador.Punto_contacto = hit.point;
                        pinzador.IniciarElectrocucion();
                        // The prefab must have a DetectorPinzas (with its BoxCollider) on its
                        // root, the object that moves between posOrigen and posFinal.
                        DetectorPinzas detector = instanciado.GetComponentInChildren<DetectorPinzas>();
                        detector.parteTocada = hit.collider.gameObject;
                        detector.camara = camara;
                        detector.posOrigen = origen;
                        detector.posFinal = hit.point;
                        ControladorGUI.Instance.PintarTutorialInicio();
                    }
                }
            }
        }
        else if (!m_yadesactivado)
        {
            // On deactivation the clamps are destroyed only once.
            Destroy(instanciado);
            m_yadesactivado = true;
        }
    }

    public bool Activado
    {
        get { return m_Activado; }
        set { m_Activado = value; }
    }

    public static ControladorPinzas Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorPinzas").AddComponent<ControladorPinzas>();
            }
            return instance;
        }
    }
}

using UnityEngine;

/// <summary>
/// Tool controller for the chisel: moves the camera close and waits for a touch on a Cincelador
/// target, then spawns the chisel and hands control to that target.
/// </summary>
public class ControladorCincel : MonoBehaviour {

    public GameObject m_Cincel;
    public GameObject m_MainCamera;
    public bool m_Activado = true;
    public float m_offsetZ = 0.1f;
    static ControladorCincel instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorCincel()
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
            /* El usuario hará un touch sobre la pantalla (en el móvil) 
             * o con su ratón (en el PC) y no solo centrándolo en la pantalla */
            if (Input.touchCount > 0)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    Ray ray = m_MainCamera.GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit hit;
                    // Dispara el rayo a partir de la posición ray.origin en la dirección ray.directión
                    // La interacción será a 50 metros del usuario
                    if (Physics.Raycast(ray, out hit, 50))
                    {
                        // Si el raycast le da con un objeto...
                        if (hit.collider.gameObject.GetComponent<Cincelador>() != null)
                        {
                            if (!ControladorPosicionCamara.Instance.EstaCamaraLejos())
                            {
                                ControladorPosicionCamara.Instance.MoverCamaraLejos();
                            }

                            // Deactivated right away so later touches in this frame's flow or next
                            // frames spawn nothing more.
                            m_Activado = false;

                            GameObject cincel = Instantiate(m_Cincel, new Vector3(hit.point.x,
                            hit.point.y,
                            hit.point.z + m_offsetZ), new Quaternion(-180, 0, 0, 180)) as GameObject;
                            // The main camera is turned off with no other camera enabled here; the
                            // Cincelador receives the camera reference to restore it.
                            m_MainCamera.gameObject.SetActive(false);
                            ControladorGUI.Instance.DesactivarGUIPrincipal();
                            ControladorGUI.Instance.PintarTutorialInicio();
                            // Para poder controlarlo desde el propio cincelador a posteriori
                            hit.collider.gameObject.GetComponent<Cincelador>().Cincel = cincel;
                            hit.collider.gameObject.GetComponent<Cincelador>().m_MainCamera = m_MainCamera.GetComponent<Camera>();
                            hit.collider.gameObject.GetComponent<Cincelador>().Punto_Sangre = hit.point;
                            // Cincel, the camera and the blood point are set before
                            // IniciarModoClavar, which may rely on them.
                            hit.collider.gameObject.GetComponent<Cincelador>().IniciarModoClavar();
                            cincel.GetComponent<DetectorCincel>().parteTocada = hit.collider.gameObject;

                        }
                    }
                }
            }
        }
    }

    public bool Activado
    {
        get
        {
            return m_Activado;
        }
        set
        {
            m_Activado = value;
        }
    }
    
    public static ControladorCincel Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorCincel").AddComponent<ControladorCincel>();
            }
            return instance;
        }
    }
}

using UnityEngine;

/// <summary>
/// Tool controller for the knife: moves the camera close and, on a touch on a Cuchillador target,
/// spawns the knife and hands control to that target.
/// </summary>
public class ControladorCuchillo : MonoBehaviour
{
    public GameObject m_Cuchillo;
    public GameObject m_MainCamera;
    public bool m_Activado = true;
    public float m_offsetZ = 0.1f;
    static ControladorCuchillo instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorCuchillo()
    {
        instance = this;
    }

    void Update()
    {
        if(m_Activado)
        {
            if(!ControladorPosicionCamara.Instance.EstaCamaraCerca())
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
                        if(hit.collider.gameObject.GetComponent<Cuchillador>() != null)
                        {
                            if (!ControladorPosicionCamara.Instance.EstaCamaraLejos())
                            {
                                ControladorPosicionCamara.Instance.MoverCamaraLejos();
                            }

                            // Deactivated before spawning so only one knife is created per
                            // activation.
                            m_Activado = false;

                            // Placed at the touch point shifted by m_offsetZ: a hit at (0, 1, 2)
                            // with 0.1 gives (0, 1, 2.1).
                            GameObject cuchillo = Instantiate(m_Cuchillo, new Vector3(hit.point.x,
                            hit.point.y,
                            hit.point.z + m_offsetZ), Quaternion.identity) as GameObject;
                            // No camera is enabled here after the main one is turned off; the
                            // Cuchillador receives the main camera to restore it.
                            m_MainCamera.gameObject.SetActive(false);
                            ControladorGUI.Instance.DesactivarGUIPrincipal();
                            ControladorGUI.Instance.PintarTutorialInicio();
                            // Para poder controlarlo desde el propio Cuchillador a posteriori
                            hit.collider.gameObject.GetComponent<Cuchillador>().Cuchillo = cuchillo;
                            hit.collider.gameObject.GetComponent<Cuchillador>().m_MainCamera = m_MainCamera.GetComponent<Camera>();
                            hit.collider.gameObject.GetComponent<Cuchillador>().Punto_Sangre = hit.point;
                            // Knife, camera and blood point are assigned before
                            // IniciarModoApuñalar, which may use them.
                            hit.collider.gameObject.GetComponent<Cuchillador>().IniciarModoApuñalar();
                            cuchillo.GetComponentInChildren<DetectorCuchillo>().parteTocada = hit.collider.gameObject;
                            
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

    public static ControladorCuchillo Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorCuchillo").AddComponent<ControladorCuchillo>();
            }
            return instance;
        }
    }

    
}

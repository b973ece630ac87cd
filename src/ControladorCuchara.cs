/*
 * Runs the spoon tool mode as a singleton that Update drives. When the mode starts, it turns on
 * the halo and collider of every object tagged "ojos", keeps the camera near the eyes and waits
 * for a click. A valid click is a ray that hits a parented object with a Cucharador. That hit
 * spawns the spoon below the hit collider, links the spoon and the Cucharador to each other, frees
 * the hit part physically, switches to the spoon's camera and ends the mode. Switching the mode
 * off from outside while the highlights are on only turns them off and moves the camera away.
 */
using UnityEngine;

public class ControladorCuchara : MonoBehaviour {

    /// <summary>
    /// Prefab spawned on a valid hit. Its root needs a DetectorCuchara and a FixedJoint, and a
    /// child needs a Camera.
    /// </summary>
    public GameObject m_Cuchara;
    public GameObject m_MainCamera;
    public bool m_Activado = true;
    /// <summary>
    /// True while the eye highlights are on, so Update lights them once on entering the mode and
    /// turns them off once on leaving it.
    /// </summary>
    public bool m_Encendidos;
    /// <summary>
    /// Offsets are taken from the hit collider's transform position. A collider at (0, 1, 2) gives
    /// a spoon at (0, 0.7, 2.1).
    /// </summary>
    public float m_offsetZ = 0.1f;
    public float m_offsetY = 0.3f;
    /// <summary>
    /// Set by the constructor when Unity creates the component, so that component is the one
    /// Instance returns.
    /// </summary>
    static ControladorCuchara instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorCuchara()
    {
        instance = this;
    }

    void Update()
    {
        // Entry step: enabling the eye colliders is what lets the raycast below hit them.
        if(m_Activado && !m_Encendidos)
        {
            GameObject[] ojos = GameObject.FindGameObjectsWithTag("ojos");
            foreach(GameObject ojo in ojos)
            {

                if (ojo != null)
                {
                    // The Halo is fetched by its string name and toggled through the Behaviour
                    // base class.
                    Behaviour halo = (Behaviour)ojo.gameObject.GetComponent("Halo");
                    ojo.GetComponent<BoxCollider>().enabled = true;
                    halo.enabled = true;
                }
            }
            m_Encendidos = true;
        }

        if (m_Activado)
        {
            if(!ControladorPosicionCamara.Instance.EstaCamaraCercaOjos())
            {
                ControladorPosicionCamara.Instance.MoverCamaraCercaOjos();
            }

            /* El usuario hará un touch sobre la pantalla (en el móvil) 
             * o con su ratón (en el PC) y no solo centrándolo en la pantalla */
            if (Input.GetMouseButtonDown(0))
            {
                // The ray goes through the click position and reaches at most 50 units.
                Ray ray = m_MainCamera.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                // Dispara el rayo a partir de la posición ray.origin en la dirección ray.directión
                if (Physics.Raycast(ray, out hit, 50))
                {
                    // Si el rayo da con un objeto y este es el que debe dar con el centro del ojo
                    if (hit.collider.transform.parent != null)
                    {
                        if(hit.collider.gameObject.GetComponent<Cucharador>() != null)
                        {

                            // The highlights go off and m_Encendidos is cleared before m_Activado,
                            // so the else branch has nothing to undo on the next frame.
                            GameObject[] ojos = GameObject.FindGameObjectsWithTag("ojos");

                            foreach (GameObject ojo in ojos)
                            {
                                if (ojo != null)
                                {
                                    Behaviour halo = (Behaviour)ojo.gameObject.GetComponent("Halo");
                                    ojo.GetComponent<BoxCollider>().enabled = false;
                                    halo.enabled = false;
                                }
                            }

                            if (!ControladorPosicionCamara.Instance.EstaCamaraLejos())
                            {
                                ControladorPosicionCamara.Instance.MoverCamaraLejos();
                            }

                            m_Encendidos = false;

                            // Instanciar la cuchara detectora del centro del ojo
                            GameObject cuchara = Instantiate(m_Cuchara, new Vector3(hit.collider.transform.position.x,
                            hit.collider.transform.position.y - m_offsetY,
                            hit.collider.transform.position.z + m_offsetZ), m_Cuchara.transform.rotation) as GameObject;
                            // The detector gets the touched part, and the Cucharador gets the
                            // spoon and the hit point, so each side can reach the other.
                            cuchara.GetComponent<DetectorCuchara>().m_parteTocada = hit.collider.gameObject;
                            // Para poder controlarlo desde el propio Cucharador a posteriori
                            hit.collider.gameObject.GetComponent<Cucharador>().m_cuchara = cuchara;
                            hit.collider.gameObject.GetComponent<Cucharador>().m_puntoSangre = hit.point;
                            // Ocurre inmediatamente al IniciarArrancar() del Cucharador
                            cuchara.GetComponent<FixedJoint>().connectedBody = hit.collider.gameObject.GetComponent<Rigidbody>();
                            // A break force of 0 lets the part's own joint give way under any
                            // force. Gravity then makes the freed part hang from the spoon's
                            // joint.
                            hit.collider.gameObject.GetComponent<FixedJoint>().breakForce = 0;
                            hit.collider.gameObject.GetComponent<Rigidbody>().useGravity = true;

                            // From here on, only the spoon's child camera is active.
                            m_MainCamera.gameObject.SetActive(false);
                            cuchara.GetComponentInChildren<Camera>().gameObject.SetActive(true);

                            ControladorGUI.Instance.DesactivarGUIPrincipal();
                            m_Activado = false;
                            ControladorGUI.Instance.PintarTutorialInicio();
                        }
                    }
                }
            }
        }
        else
        {
            // Reached when Activado was set false from outside while the highlights were on. Here
            // only the colliders and halos go off and the camera moves away.
            if (m_Encendidos)
            {
                GameObject[] ojos = GameObject.FindGameObjectsWithTag("ojos");

                foreach (GameObject ojo in ojos)
                {
                    if (ojo != null)
                    {
                        Behaviour halo = (Behaviour)ojo.gameObject.GetComponent("Halo");
                        ojo.GetComponent<BoxCollider>().enabled = false;
                        halo.enabled = false;
                    }
                }

                m_Encendidos = false;

                if (!ControladorPosicionCamara.Instance.EstaCamaraLejos())
                {
                    ControladorPosicionCamara.Instance.MoverCamaraLejos();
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
            // Setting this true re-arms the mode, and the next Update lights the eyes again.
            m_Activado = value;
        }
    }

    public static ControladorCuchara Instance
    {
        get
        {
            // With no instance yet, this adds the component to a new bare GameObject, whose
            // m_Cuchara and m_MainCamera start unassigned.
            if (instance == null)
            {
                instance = new GameObject("ControladorCuchara").AddComponent<ControladorCuchara>();
            }
            return instance;
        }
    }
}

/*
 * Runs the pliers tool mode as a singleton that Update drives. While m_Activado is true, it opens
 * the jaw, turns on the halo and collider of every object tagged "lengua", keeps the camera near
 * the eyes and waits for a click. A valid click is a ray that hits a parented object with an
 * Alicatador. That hit spawns the pliers prefab, gives it and the hit data to the Alicatador,
 * frees the hit part physically, switches to the pliers' camera and ends the mode. If the mode is
 * switched off from outside while the highlights are on, Update undoes them and closes the jaw.
 */
using UnityEngine;

public class ControladorAlicates : MonoBehaviour {

    /// <summary>
    /// Prefab spawned on each valid hit. Its root needs a FixedJoint, and its children need a
    /// DetectorAlicates and a Camera.
    /// </summary>
    public GameObject m_alicates;
    public GameObject m_MainCamera;
    /// <summary>
    /// Degrees of X rotation given to the Mandibula object when the mode lights up, and undone by
    /// the same negative amount when the mode is switched off from outside. It is also copied to
    /// the Alicatador.
    /// </summary>
    public float m_gradosBoca;
    /// <summary>
    /// True while the tongue highlights are on, so Update lights them once on entering the mode and
    /// undoes them once on leaving it, rather than every frame.
    /// </summary>
    public bool m_Encendidos;
    public bool m_Activado = true;
    /// <summary>
    /// Offsets are taken from the hit collider's transform position, not the hit point. A collider
    /// at (1, 2, 3) with the defaults puts the pliers at (1, 1.7, 3.1).
    /// </summary>
    public float m_offsetZ = 0.1f;
    public float m_offsetY = 0.3f;
    /// <summary>
    /// Set by the constructor when Unity creates the component, so an instance placed in the scene
    /// is the one Instance returns.
    /// </summary>
    static ControladorAlicates instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorAlicates()
    {
        instance = this;
    }

    void Update()
    {
        // Entry step, run on the first active frame while the highlights are off. Enabling the
        // tongue colliders here is what lets the raycast below hit them.
        if(m_Activado && !m_Encendidos)
        {
            GameObject mandibula = GameObject.FindGameObjectWithTag("Mandibula");
            if (mandibula != null)
            {
                mandibula.transform.Rotate(new Vector3(1, 0, 0), m_gradosBoca);
            }

            GameObject[] lenguas = GameObject.FindGameObjectsWithTag("lengua");
            foreach(GameObject lengua in lenguas)
            {
                if (lengua != null)
                {
                    // The Halo is fetched by its string name and toggled through the Behaviour
                    // base class.
                    Behaviour halo = (Behaviour)lengua.gameObject.GetComponent("Halo");
                    lengua.GetComponent<BoxCollider>().enabled = true;
                    halo.enabled = true;
                }
            }
            m_Encendidos = true;
        }

        if (m_Activado)
        {
            // Checked every active frame, so MoverCamaraCercaOjos is called only while the camera
            // is not already near the eyes.
            if(!ControladorPosicionCamara.Instance.EstaCamaraCercaOjos())
            {
                ControladorPosicionCamara.Instance.MoverCamaraCercaOjos();
            }
            /* El usuario hará un touch sobre la pantalla (en el móvil) 
             * o con su ratón (en el PC) y no solo centrándolo en la pantalla */
            if (Input.GetMouseButtonDown(0))
            {
                // The ray goes through the click position and reaches at most 50 units. Only a
                // collider with a parent and an Alicatador starts the extraction.
                Ray ray = m_MainCamera.GetComponent<Camera>().ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;
                // Dispara el rayo a partir de la posición ray.origin en la dirección ray.directión
                if (Physics.Raycast(ray, out hit, 50))
                {
                    // Si el rayo da con un objeto y este es el que debe dar con la cabeza del preso...
                    if(hit.collider.transform.parent != null)
                    {
                        if(hit.collider.gameObject.GetComponent<Alicatador>() != null)
                        {
                            // The highlights go off and m_Encendidos is cleared before m_Activado,
                            // so the else branch finds nothing to undo on the next frame and the
                            // jaw keeps its rotation.
                            GameObject[] lenguas = GameObject.FindGameObjectsWithTag("lengua");

                            foreach (GameObject lengua in lenguas)
                            {
                                if (lengua != null)
                                {
                                    Behaviour halo = (Behaviour)lengua.gameObject.GetComponent("Halo");
                                    lengua.GetComponent<BoxCollider>().enabled = false;
                                    halo.enabled = false;
                                }
                            }

                            
                            if (!ControladorPosicionCamara.Instance.EstaCamaraLejos())
                            {
                                ControladorPosicionCamara.Instance.MoverCamaraLejos();
                            }

                            m_Encendidos = false;

                            GameObject alicates = Instantiate(m_alicates, new Vector3(hit.collider.transform.position.x,
                            hit.collider.transform.position.y - m_offsetY,
                            hit.collider.transform.position.z + m_offsetZ), m_alicates.transform.rotation) as GameObject;
                            // The detector gets the touched part, and the Alicatador gets the
                            // pliers, the hit point and the jaw angle, so each side can reach the
                            // other.
                            alicates.GetComponentInChildren<DetectorAlicates>().m_parteTocada = hit.collider.gameObject;
                            // Para poder controlarlo desde el propio Alicatador a posteriori
                            hit.collider.gameObject.GetComponent<Alicatador>().m_alicates = alicates;
                            hit.collider.gameObject.GetComponent<Alicatador>().m_puntoSangre = hit.point;
                            hit.collider.gameObject.GetComponent<Alicatador>().m_gradosBoca = m_gradosBoca;
                            // Ocurre inmediatamente al IniciarArrancar() del Alicatador
                            alicates.GetComponent<FixedJoint>().connectedBody = hit.collider.gameObject.GetComponent<Rigidbody>();
                            // A break force of 0 lets the part's own joint give way under any
                            // force. Gravity then makes the freed part hang from the pliers'
                            // joint.
                            hit.collider.gameObject.GetComponent<FixedJoint>().breakForce = 0;
                            hit.collider.gameObject.GetComponent<Rigidbody>().useGravity = true;

                            // From here on, only the pliers' child camera is active.
                            m_MainCamera.gameObject.SetActive(false);
                            alicates.GetComponentInChildren<Camera>().gameObject.SetActive(true);

                            ControladorGUI.Instance.DesactivarGUIPrincipal();
                            // Cleared between the two GUI calls. The next Update takes the else
                            // branch with m_Encendidos already false.
                            m_Activado = false;
                            ControladorGUI.Instance.PintarTutorialInicio();
                        }
                    }
                }
            }
        }
        else
        {
            // Reached when Activado was set false from outside while the highlights were on. The
            // colliders and halos go off, the jaw turns back by -m_gradosBoca and the camera moves
            // away.
            if (m_Encendidos)
            {
                GameObject[] lenguas = GameObject.FindGameObjectsWithTag("lengua");

                foreach (GameObject lengua in lenguas)
                {
                    if (lengua != null)
                    {
                        Behaviour halo = (Behaviour)lengua.gameObject.GetComponent("Halo");
                        lengua.GetComponent<BoxCollider>().enabled = false;
                        halo.enabled = false;
                    }
                }

                GameObject mandibula = GameObject.FindGameObjectWithTag("Mandibula");
                if (mandibula != null)
                {
                    mandibula.transform.Rotate(new Vector3(1, 0, 0), -m_gradosBoca);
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
            // Setting this true re-arms the mode, and the next Update lights the tongues and opens
            // the jaw again.
            m_Activado = value;
        }
    }

    public static ControladorAlicates Instance
    {
        get
        {
            // With no instance yet, this adds the component to a new bare GameObject, whose
            // references such as m_alicates start unassigned.
            if (instance == null)
            {
                instance = new GameObject("ControladorAlicates").AddComponent<ControladorAlicates>();
            }
            return instance;
        }
    }
}

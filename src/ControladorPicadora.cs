/*
 * Places the grinder tool on one body part. While active, it keeps the camera close. On the first
 * touch that begins on a part with a Picador component, it moves the camera far, spawns the
 * grinder there, turns off the main camera and the main GUI panel, and hands control to the hit
 * Picador. It also switches itself off, so each activation places the grinder only once.
 */
using UnityEngine;

public class ControladorPicadora : MonoBehaviour
{


    public bool m_Activado = true;
    public GameObject m_picadora;
    public GameObject m_MainCamera;

    public float m_offsetZ = 0.1f;
    private static ControladorPicadora instance;


    ControladorPicadora()
    {
        instance = this;
    }


    void Update()
    {
        if (m_Activado)
        {
            if(!ControladorPosicionCamara.Instance.EstaCamaraCerca())
            {
                ControladorPosicionCamara.Instance.MoverCamaraCerca();
            }

            if (Input.touchCount > 0) {
                // Only the start of the first touch counts, unlike the peeler, which responds to
                // drags.
                if (Input.GetTouch(0).phase == TouchPhase.Began) {
                    Ray ray = m_MainCamera.GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit hit;


                    if (Physics.Raycast(ray, out hit, 50))
                    {
                        if (hit.collider.gameObject.GetComponent<Picador>() != null)
                        {
                            if(!ControladorPosicionCamara.Instance.EstaCamaraLejos())
                            {
                                ControladorPosicionCamara.Instance.MoverCamaraLejos();
                            }
                            // Clearing the flag here ends touch handling until something sets
                            // Activado again.
                            m_Activado = false;
                            float offsetZ = hit.collider.gameObject.GetComponent<Picador>().m_offsetZparte;
                            // The z position adds this controller's offset to the part's own
                            // offset; with 0.1 and 0.2, the grinder appears 0.3 along z from the
                            // hit point.
                            GameObject Instanciado = (GameObject)Instantiate(m_picadora, new Vector3(hit.point.x, hit.point.y, hit.point.z + m_offsetZ + offsetZ), Quaternion.identity);

                            // The camera's GameObject is disabled, but its Camera is still passed
                            // on below, since GetComponent also finds components on inactive
                            // objects.
                            m_MainCamera.gameObject.SetActive(false);
                            ControladorGUI.Instance.DesactivarGUIPrincipal();
                            ControladorGUI.Instance.PintarTutorialInicio();

                            // The grinder, camera, hit point and normal are all assigned before
                            // IniciarModoPicar is called.
                            hit.collider.gameObject.GetComponent<Picador>().Picadora = Instanciado;
                            hit.collider.gameObject.GetComponent<Picador>().m_MainCamera = m_MainCamera.GetComponent<Camera>();
                            hit.collider.gameObject.GetComponent<Picador>().Punto_Sangre = hit.point;
                            hit.collider.gameObject.GetComponent<Picador>().Normales = hit.normal;
                            hit.collider.gameObject.GetComponent<Picador>().IniciarModoPicar();
                            // The detector inside the spawned grinder is given the part that was
                            // hit.
                            Instanciado.GetComponentInChildren<DetectorPicadora>().parteTocada = hit.collider.gameObject;

                        }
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
    // Singleton Pattern
    public static ControladorPicadora Instance
    {
        get
        {
            if (instance == null)
            {
                // create a new go and add it to the controller
                GameObject gameObject = new GameObject("ControladorPicadora");
                instance = (ControladorPicadora)gameObject.AddComponent(typeof(ControladorPicadora));
            }
            return instance;
        }
    }
}

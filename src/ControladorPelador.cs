/*
 * Runs the peeler tool. While it is active, it keeps the camera close and raycasts from each drag
 * of the first touch. When the ray hits a part with a Pelador component, it places one shared
 * peeler instance at the hit point, parents it to that part, and asks the part to peel there. The
 * instance lives in instanciado and is destroyed once when the tool is switched off, with
 * m_yadesactivado guarding against a repeat.
 */
using UnityEngine;
using System;

public class ControladorPelador : MonoBehaviour
{
    private bool m_yadesactivado = false;

    public bool m_Activado = true;
    public GameObject m_pelador;
    public GameObject m_MainCamera;
    private Boolean Seguir = true;
    public float m_offsetZ = 0.1f;

    private GameObject instanciado;


    private static ControladorPelador instance;


    ControladorPelador()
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
            if (m_yadesactivado)
            {
                // Resetting the guard here lets the next deactivation destroy the instance again.
                m_yadesactivado = false;
            }
            if (Input.touchCount > 0)
            {
                // Only drags of the first touch count, so on each frame the finger moves, the part
                // is peeled at the new point.
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    Ray ray = m_MainCamera.GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(0).position);
                    RaycastHit hit;


                    // The ray reaches 50 units; misses and parts without a Pelador component do
                    // nothing.
                    if (Physics.Raycast(ray, out hit, 50))
                    {
                        if (hit.collider.gameObject.GetComponent<Pelador>() != null)
                        {
                            if (instanciado == null)
                            {
                                // The tool sits 0.05 below the hit point and m_offsetZ further
                                // along z, turned 90 degrees about x.
                                instanciado = (GameObject)Instantiate(m_pelador, new Vector3(hit.point.x, hit.point.y - 0.05f, hit.point.z + m_offsetZ), Quaternion.identity);
                                instanciado.transform.Rotate(new Vector3(1, 0, 0), 90);
                                // Setting the parent keeps the world position, so the tool then
                                // follows the part; Punto_Sangre is set before Pelar so the part
                                // works from this hit.
                                instanciado.transform.parent = hit.collider.gameObject.transform;
                                hit.collider.gameObject.GetComponent<Pelador>().Punto_Sangre = hit.point;
                                hit.collider.gameObject.GetComponent<Pelador>().Pelar();
                                ControladorGUI.Instance.PintarTutorialInicio();
                            }
                            else {
                                // Later drags move the same instance, which is reparented to
                                // whichever part is hit.
                                instanciado.transform.position = new Vector3(hit.point.x, hit.point.y - 0.05f, hit.point.z + m_offsetZ);
                                instanciado.transform.parent = hit.collider.gameObject.transform;
                                hit.collider.gameObject.GetComponent<Pelador>().Punto_Sangre = hit.point;
                                hit.collider.gameObject.GetComponent<Pelador>().Pelar();
                                ControladorGUI.Instance.PintarTutorialInicio();
                            }

                        }
                    }
                }

            }

        }
        else {
            if (!m_yadesactivado)
            {
                // After Destroy, Unity's overloaded null check treats instanciado as null, so the
                // next activation creates a new instance.
                Destroy(instanciado);
                m_yadesactivado = true;
            }
        }
    }

    public bool Activado
    {
        get { return m_Activado; }
        set { m_Activado = value; }
    }
 	// Singleton Pattern
	public static ControladorPelador Instance
    {
        get
        {
			if(instance == null)
			{
                // create a new go and add it to the controller
                GameObject gameObject = new GameObject("ControladorPelador");
                instance = (ControladorPelador)gameObject.AddComponent(typeof(ControladorPelador));
			}
            return instance;
        }
    }
}

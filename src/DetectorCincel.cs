using UnityEngine;

/// <summary>
/// Forwards a tap on a chisel collider to the Cincelador on parteTocada.
/// </summary>
public class DetectorCincel : MonoBehaviour {

    public GameObject parteTocada;
    public Camera camara;

    // Update is called once per frame
    private void Update()
    {
        // Only the first touch is read. Holding a finger down does not repeat the action, because
        // only TouchPhase.Began counts.
        if (Input.touchCount > 0)
        {
            // Obtener el touch de la pantalla
            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                //Obtener rayo que sale de la camara
                Ray rayo = camara.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(rayo, out hit, 50.0f))
                {
                    GameObject Tocado = hit.collider.transform.gameObject;
                    //Comprobar que el rayo ha tocado la parte del cuerpo sobre la que se puede extraer sangre
                    if (Tocado.GetComponent<DetectorCincel>() != null)
                    {
                        parteTocada.GetComponent<Cincelador>().Clavar();
                    }
                }
            }
        }
    }
}

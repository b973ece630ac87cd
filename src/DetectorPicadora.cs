using UnityEngine;

/// <summary>
/// Starts the grinder sequence once per detector; activado is cleared after the first valid tap, so
/// later taps are ignored.
/// </summary>
public class DetectorPicadora : MonoBehaviour
{
    public GameObject parteTocada;
    public Camera camara;
    private bool activado = true;

    // Update is called once per frame
    private void Update()
    {
        if (activado && Input.touchCount > 0)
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
                    if (Tocado.GetComponent<DetectorPicadora>() != null)
                    {
                        // The coroutine is started on this component, not on the Picador, so it is
                        // tied to this detector's lifetime.
                        StartCoroutine(parteTocada.GetComponent<Picador>().Picar());
                        activado = false;
                    }
                }
            }
        }
    }
}

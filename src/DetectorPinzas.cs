using UnityEngine;

/// <summary>
/// Drives the clamps. Unlike the other detectors, it has no TouchPhase check, so it acts on every
/// frame a touch is held.
/// </summary>
public class DetectorPinzas : MonoBehaviour
{
    public GameObject parteTocada;
    public Camera camara;
    public Vector3 posOrigen;
    public Vector3 posFinal;
    private bool activado = true;
    private GameObject m_chispas, m_humo;

    // Update is called once per frame
    private void Update()
    {
        if (activado)
        {
            // Each frame the held touch hits a DetectorPinzas collider, skin is coloured and
            // Electrocutar runs, so damage is applied every frame. The start sound plays once, as
            // the clamps snap to posFinal.
            if (Input.touchCount > 0)
            {
                //Obtener rayo que sale de la camara
                Ray rayo = camara.ScreenPointToRay(Input.GetTouch(0).position);
                RaycastHit hit;
                if (Physics.Raycast(rayo, out hit, 50.0f))
                {
                    GameObject Tocado = hit.collider.transform.gameObject;
                    //Comprobar que el rayo ha tocado la parte del cuerpo sobre la que se puede extraer sangre
                    if (Tocado.GetComponent<DetectorPinzas>() != null)
                    {
                        if (this.gameObject.transform.position != posFinal)
                        {
                            this.gameObject.transform.position = posFinal;
                            ControladorSonidos.Instance.DameSonido("Electricidad_inicio").Play();
                        }

                        HumanDeform.Instance.ColorizeSkin(posFinal, HumanDeform.ModoColor.Sangre, 0.02f);

                        parteTocada.GetComponent<Pinzador>().Electrocutar();
                    }
                }
            }
            //Comprobar si deja de tocar
            else if (this.gameObject.transform.position.z < posOrigen.z)
            {
                this.gameObject.transform.position = posOrigen;
                ControladorSonidos.Instance.DameSonido("Electricidad_loop").Stop();

                // The final sound plays only if it is not already playing.
                if (!ControladorSonidos.Instance.DameSonido("Electricidad_final").isPlaying)
                {
                    ControladorSonidos.Instance.DameSonido("Electricidad_final").Play();
                    Destroy(m_chispas);
                    Destroy(m_humo);
                }
            }
        }
    }
}

using UnityEngine;

/// <summary>
/// Moves the main camera, over frames, toward its far, close or near-the-eyes position. It starts
/// going to the far one, where the camera starts.
/// </summary>
public class ControladorPosicionCamara : MonoBehaviour {

    public GameObject m_MainCamera;
    public Transform m_posicionLejos;
    public Transform m_posicionCerca;
    public Transform m_posicionCercaOjos;
    // Metros por segundo
    public float m_velocidad = 1f;
    // Posición a la que va la cámara
    private int m_destino = 0;
    static ControladorPosicionCamara instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorPosicionCamara()
    {
        instance = this;
    }

    void Update()
    {
        Transform destino = m_destino == 0 ? m_posicionLejos : m_destino == 1 ? m_posicionCerca : m_posicionCercaOjos;
        m_MainCamera.transform.position = Vector3.MoveTowards(m_MainCamera.transform.position, destino.position, m_velocidad * Time.deltaTime);
    }

    public void MoverCamaraLejos() { m_destino = 0; }
    public void MoverCamaraCerca() { m_destino = 1; }
    public void MoverCamaraCercaOjos() { m_destino = 2; }
    public bool EstaCamaraLejos() { return m_destino == 0; }
    public bool EstaCamaraCerca() { return m_destino == 1; }
    public bool EstaCamaraCercaOjos() { return m_destino == 2; }

    public static ControladorPosicionCamara Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorPosicionCamara").AddComponent<ControladorPosicionCamara>();
            }
            return instance;
        }
    }
}

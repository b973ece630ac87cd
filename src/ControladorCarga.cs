/*
 * Shows a loading screen, counts down in Update, then starts loading the Tortura scene
 * asynchronously.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ControladorCarga : MonoBehaviour {

    float m_tiempo;
    bool m_Activo;
    public GameObject m_pantallaCarga;
    static ControladorCarga instance;
    public float m_tiempo_hasta_cargar_nivel = 2;

    /* Constructor privado que no puede ser llamado así
	 * a partir de la creación del singleton */
    private ControladorCarga()
    {
        instance = this;
    }

    public void empezarCarga()
    {
        m_pantallaCarga.SetActive(true);
        m_Activo = true;
        // The countdown starts from the configured delay. With the default of 2 at 60 frames per
        // second, the load begins after about 120 frames.
        m_tiempo = m_tiempo_hasta_cargar_nivel;
    }

    void Update()
    {
        if (m_Activo)
        {
            if(m_tiempo > 0)
            {
                m_tiempo -= Time.deltaTime;
            }
            // This is a separate check rather than an else, so a delay of 0 or less loads on the
            // first Update. Clearing the flag means each empezarCarga call starts only one load.
            if(m_tiempo <= 0)
            {
                SceneManager.LoadSceneAsync("Tortura");
                m_Activo = false;
                m_tiempo = m_tiempo_hasta_cargar_nivel;
            }
        }
    }

    public static ControladorCarga Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorCarga").AddComponent<ControladorCarga>();
            }
            return instance;
        }
    }
}

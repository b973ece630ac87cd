/*
 * Flickers a menu light. It waits a random 0.5 to 1.5 seconds, then changes the intensity
 * m_vecesparpadeo times, one change every m_TiempoParpadeo seconds, and settles at 0.6 before
 * waiting again. Two flags switch between the waiting phase and the flickering phase.
 */
using UnityEngine;

public class ControladorLuzMenu : MonoBehaviour {
    public Light m_luz;
    public float m_TiempoParpadeo;
    public int m_vecesparpadeo;


    private int m_vecesparpadeado;
    private float m_tiempo,m_tiempo2;
    public bool m_activadoparpadeo=false, m_activadointerparpadeo = true;

	// Use this for initialization
	void Start () {
        m_tiempo = Random.Range(0.5f, 1.5f);
        m_tiempo2 = m_TiempoParpadeo;
	}
	
	// Update is called once per frame
	void Update () {
	    if(m_activadointerparpadeo)
        {
            if (m_tiempo > 0)
            {
                m_tiempo -= Time.deltaTime;
            }
            if(m_tiempo <= 0)
            {
                m_vecesparpadeado = 0;
                m_tiempo2 = m_TiempoParpadeo;
                m_activadointerparpadeo = false;
                m_activadoparpadeo = true;
            }
        }
        if(m_activadoparpadeo)
        {
            if (m_tiempo2 > 0)
            {
                m_tiempo2 -= Time.deltaTime;
            }
            if(m_tiempo2 <= 0)
            {
                m_vecesparpadeado++;
                m_luz.intensity = Random.Range(0.1f,0.6f);
                m_tiempo2 = m_TiempoParpadeo;
                // The last random value is replaced by 0.6 in the same frame, so with
                // m_vecesparpadeo set to 3 only two random intensities are ever seen.
                if (m_vecesparpadeado >= m_vecesparpadeo)
                {
                    m_luz.intensity = 0.6f;
                    m_tiempo = Random.Range(0.5f, 1.5f);
                    m_activadointerparpadeo = true;
                    m_activadoparpadeo = false;
                }
            }
        }
	}
}

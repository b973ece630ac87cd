using UnityEngine;

/// <summary>
/// The poison. Choosing it poisons the victim at once and turns the tool off; the victim then
/// vomits NumeroVomitos times, m_tiempoEntreVomitos seconds apart. Each vomit particle's
/// DestructorVomito sets Temporizar again when it ends, which starts the next delay.
/// </summary>
public class ControladorVeneno : MonoBehaviour
{
    [SerializeField]
    public float m_Integridad;
    public bool m_Activado;
    public int m_numeroVomitos = 3;
    public float m_tiempoEntreVomitos = 1f;
    public Transform m_boca;

    private int m_vomitosHechos;
    private bool m_temporizar;
    private float m_tiempo;
    static ControladorVeneno instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorVeneno()
    {
        instance = this;
    }

    void Update()
    {
        if (m_Activado)
        {
            m_vomitosHechos = 0;
            m_temporizar = true;
            m_tiempo = m_tiempoEntreVomitos;
            m_Activado = false;
        }
        if (m_temporizar)
        {
            // DestructorVomito sets it once more after the last vomit; it is cleared here.
            if (m_vomitosHechos >= m_numeroVomitos)
            {
                m_temporizar = false;
            }
            else
            {
                if (m_tiempo > 0)
                {
                    m_tiempo -= Time.deltaTime;
                }
                if (m_tiempo <= 0)
                {
                    ControladorParticulas.Instance.InstanciaParticula("Vomito", m_boca.position, Quaternion.identity);
                    ControladorSonidos.Instance.DameSonido("Vomito").Play();
                    if (!ControladorResistencia.Instance.Muerto)
                    {
                        ControladorDolor.Instance.DuracionDolor = 2f;
                        ControladorDolor.Instance.IniciarDolor(true, true);
                    }

                    //fundir barra de vida
                    ControladorResistencia.Instance.RestarIntegridad(m_Integridad);
                    m_vomitosHechos++;
                    // Waits for the particle to end before the next delay.
                    m_temporizar = false;
                    m_tiempo = m_tiempoEntreVomitos;
                }
            }
        }
    }

    public bool Activado
    {
        get { return m_Activado; }
        set { m_Activado = value; }
    }

    public int VomitosHechos
    {
        get { return m_vomitosHechos; }
        set { m_vomitosHechos = value; }
    }

    public int NumeroVomitos
    {
        get { return m_numeroVomitos; }
    }

    public bool Temporizar
    {
        get { return m_temporizar; }
        set { m_temporizar = value; }
    }

    public static ControladorVeneno Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorVeneno").AddComponent<ControladorVeneno>();
            }
            return instance;
        }
    }
}

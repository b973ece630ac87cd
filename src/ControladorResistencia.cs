using UnityEngine;

/// <summary>
/// The victim's integrity: damage lowers it, never below 0, and the victim is dead at 0. The pulse
/// rises in a straight line with the fraction lost, from m_pulsacionesMin to m_pulsacionesMax.
/// </summary>
public class ControladorResistencia : MonoBehaviour {

    // Integridad inicial
    public float m_Integridad = 100f;
    // Pulsaciones por minuto sin daño y a punto de morir
    public float m_pulsacionesMin = 70f;
    public float m_pulsacionesMax = 180f;
    // Integridad perdida: la inicial es m_Integridad + m_perdida
    private float m_perdida = 0f;
    static ControladorResistencia instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorResistencia()
    {
        instance = this;
    }

    public void RestarIntegridad(float cantidad)
    {
        cantidad = System.Math.Min(cantidad, m_Integridad);
        m_Integridad -= cantidad;
        m_perdida += cantidad;
    }

    public bool Muerto
    {
        get { return m_Integridad <= 0; }
    }

    public int PulsacionesActualesInt
    {
        get
        {
            if (Muerto) return 0;
            return (int)(m_pulsacionesMin + (m_pulsacionesMax - m_pulsacionesMin) * m_perdida / (m_Integridad + m_perdida));
        }
    }

    public static ControladorResistencia Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorResistencia").AddComponent<ControladorResistencia>();
            }
            return instance;
        }
    }
}

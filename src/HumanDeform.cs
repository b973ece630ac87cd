using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Colours and dents the victim's skin mesh. A plain class, not a MonoBehaviour, so it lives across
/// scenes and keeps the mesh's original vertices and colours from the first Initialize.
/// </summary>
public class HumanDeform {

    public enum ModoColor { Sangre, Musculo, Carne }

    // Un color por modo, en el orden de ModoColor
    private static readonly Color[] m_colores = { new Color(0.5f, 0f, 0f), new Color(0.7f, 0.2f, 0.2f), new Color(0.85f, 0.45f, 0.4f) };
    // Radio de la abolladura, en metros
    private const float m_radioHundir = 0.03f;

    private Mesh m_mesh;
    private Transform m_victima;
    private Vector3[] m_verticesOriginales;
    private Color[] m_coloresOriginales;
    static HumanDeform instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private HumanDeform()
    {
        instance = this;
    }

    public void Initialize(Mesh mesh, GameObject victima)
    {
        m_mesh = mesh;
        m_victima = victima.transform;
        // Solo la primera vez: la piel limpia
        if (m_verticesOriginales == null)
        {
            m_verticesOriginales = mesh.vertices;
            m_coloresOriginales = mesh.colors;
        }
    }

    public void Restore(Mesh mesh)
    {
        if (m_verticesOriginales != null)
        {
            mesh.vertices = m_verticesOriginales;
            mesh.colors = m_coloresOriginales;
        }
    }

    public void ColorizeSkin(Vector3 punto, ModoColor modo, float radio)
    {
        Vector3[] v = m_mesh.vertices;
        Color[] c = m_mesh.colors;
        // Una malla sin colores es blanca
        if (c.Length != v.Length)
        {
            c = new Color[v.Length];
            System.Array.Fill(c, new Color(1f, 1f, 1f));
        }
        foreach (int i in Cercanos(v, punto, radio))
        {
            c[i] = m_colores[(int)modo];
        }
        m_mesh.colors = c;
    }

    public void DeformSkin(Vector3 punto, Vector3 normal, float distancia)
    {
        Vector3[] v = m_mesh.vertices;
        foreach (int i in Cercanos(v, punto, m_radioHundir))
        {
            v[i] -= normal.normalized * distancia;
        }
        m_mesh.vertices = v;
    }

    // Los vértices a menos de radio del punto (en el mundo), o al menos el más cercano
    private List<int> Cercanos(Vector3[] v, Vector3 punto, float radio)
    {
        List<int> lista = new List<int>();
        int cercano = -1;
        float minimo = float.MaxValue;
        for (int i = 0; i < v.Length; i++)
        {
            float d = Vector3.Distance(m_victima.position + v[i], punto);
            if (d <= radio) lista.Add(i);
            if (d < minimo)
            {
                minimo = d;
                cercano = i;
            }
        }
        if (lista.Count == 0 && cercano >= 0) lista.Add(cercano);
        return lista;
    }

    public static HumanDeform Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new HumanDeform();
            }
            return instance;
        }
    }
}

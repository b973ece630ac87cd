/*
 * Spawns a body-piece prefab by name, at most once per name, and registers each spawned piece with
 * ControladorExtraibles and ControladorPartesCuerpo.
 */
using UnityEngine;
using System.Collections.Generic;

public class ControladorCachosCuerpo : MonoBehaviour {

    /// <summary>
    /// Parallel lists: index i of m_nombres names the prefab at m_cachos[i] and its created flag at
    /// m_creados[i], so all three must stay the same length.
    /// </summary>
    public List<string> m_nombres = new List<string>();
    public List<GameObject> m_cachos = new List<GameObject>();
    public List<bool> m_creados = new List<bool>();
    static ControladorCachosCuerpo instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorCachosCuerpo()
    {
        instance = this;
    }

    public void CreaCachos(string nombre, Vector3 posicion, Quaternion rotacion)
    {
        // An unknown name gives -1 and does nothing. With names {"a","b"}, CreaCachos("b", ...)
        // uses index 1 and spawns m_cachos[1] only while m_creados[1] is false.
        int pos = m_nombres.IndexOf(nombre);
       
        if (pos != -1)
        {    
            if (!m_creados[pos])
            {
                GameObject pieza = (GameObject)Instantiate(m_cachos[pos], posicion, rotacion);
                ControladorExtraibles.Instance.ActualizarExtraibles(pieza);
                ControladorPartesCuerpo.Instance.ActualizarEstadoObjeto(pieza);
            }
            m_creados[pos] = true;
        }
    }

    public static ControladorCachosCuerpo Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorCachosCuerpo").AddComponent<ControladorCachosCuerpo>();
            }
            return instance;
        }
    }
}

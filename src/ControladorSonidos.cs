using UnityEngine;
using System.Collections.Generic;

public class ControladorSonidos : MonoBehaviour {
    public List<string> m_nombres = new List<string>();
    public List<AudioSource> m_sonidos = new List<AudioSource>();

    static ControladorSonidos instance;

    /* Constructor privado que no puede ser llamado así
     * a partir de la creación del singleton */
    private ControladorSonidos()
    {
        instance = this;
    }

    public AudioSource DameSonido(string nombre)
    {
        // m_nombres y m_sonidos van alineados por índice
        return m_sonidos[m_nombres.IndexOf(nombre)];
    }

    public static ControladorSonidos Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameObject("ControladorSonidos").AddComponent<ControladorSonidos>();
            }
            return instance;
        }
    }
}

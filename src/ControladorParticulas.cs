/*
 * Instantiates particle prefabs by name from two Inspector lists that must stay aligned index for
 * index.
 */
using UnityEngine;
using System.Collections.Generic;

public class ControladorParticulas : MonoBehaviour {
    public List<string> m_nombres = new List<string>();
    public List<GameObject> m_particulas = new List<GameObject>();

    private static ControladorParticulas instance;

    ControladorParticulas()
    {
        instance = this;
    }


    public GameObject InstanciaParticula(string nombre,Vector3 posicion, Quaternion rotacion)
    {
        // An unknown name gives -1, and indexing m_particulas with it throws
        // ArgumentOutOfRangeException rather than returning null.
        int id = m_nombres.IndexOf(nombre);
        return (GameObject)Instantiate(m_particulas[id], posicion, rotacion);
    }


 	// Singleton Pattern
	public static ControladorParticulas Instance
    {
        get
        {
			if(instance == null)
			{
                // create a new go and add it to the controller
                GameObject gameObject = new GameObject("ControladorParticulas");
                instance = (ControladorParticulas)gameObject.AddComponent(typeof(ControladorParticulas));
			}
            return instance;
        }
    }
}

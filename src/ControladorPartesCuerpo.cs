/*
 * Hides the body parts named in lista_estados on any model passed to ActualizarEstadoObjeto, so a
 * model shown later matches the parts already removed.
 */
using UnityEngine;
using System.Collections.Generic;

public class ControladorPartesCuerpo : MonoBehaviour {
    public List<string> lista_estados = new List<string>();

    private static ControladorPartesCuerpo instance;

    ControladorPartesCuerpo()
    {
        instance = this;
    }

    public void ActualizarEstadoObjeto(GameObject obj)
    {
        // Without the includeInactive argument only active objects are searched, and obj itself is
        // in the array; every object whose name is in the list is switched off, duplicates
        // included.
        Transform[] list = obj.GetComponentsInChildren<Transform>();
        foreach(Transform child in list)
        {
            if (lista_estados.Contains(child.gameObject.name))
            {
                child.gameObject.SetActive(false);
            }
        }
    }

 	// Singleton Pattern
	public static ControladorPartesCuerpo Instance
    {
        get
        {
			if(instance == null)
			{
                // create a new go and add it to the controller
                GameObject gameObject = new GameObject("ControladorPartesCuerpo");
                instance = (ControladorPartesCuerpo)gameObject.AddComponent(typeof(ControladorPartesCuerpo));
			}
            return instance;
        }
    }
}

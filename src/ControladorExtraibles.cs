/*
 * Remembers which eyes and whether the tongue have been removed, and hides those parts on any
 * model passed to ActualizarExtraibles, so a later model matches the earlier state. The Marcar
 * methods only ever set their flags to true, and nothing in this class clears them.
 */
using UnityEngine;

public class ControladorExtraibles : MonoBehaviour {

    private bool m_ojoderecho_fuera = false;
    private bool m_ojoizquierdo_fuera = false;
    private bool m_lenguafuera = false;

    private static ControladorExtraibles instance;

    ControladorExtraibles()
    {
        instance = this;
    }
    

    public void ActualizarExtraibles(GameObject objeto)
    {
        GameObject ojo_der = null, ojo_izq = null,lengua=null;

        // Passing true includes inactive children; if several children share a tag, the last one
        // found is the one hidden.
        Transform[] list = objeto.GetComponentsInChildren<Transform>(true);
        foreach(Transform child in list)
        {
            if (child.gameObject.tag == "ojo_der")
                ojo_der = child.gameObject;
            if (child.gameObject.tag == "ojo_izq")
                ojo_izq = child.gameObject;
            if (child.gameObject.tag == "lengua")
                lengua = child.gameObject;
        }
        // A part is hidden only when its flag is set and a child with its tag exists; a model
        // without that child is left unchanged.
        if (m_ojoizquierdo_fuera && ojo_izq != null)
        {
            ojo_izq.SetActive(false);
        }
        if (m_ojoderecho_fuera && ojo_der != null)
        {
            ojo_der.SetActive(false);
        }
        if (m_lenguafuera && lengua != null) {
            lengua.SetActive(false);
        }

    }

    public void MarcarOjoSacadoDerecho()
    {
        m_ojoderecho_fuera = true;

    }

    public void MarcarOjoSacadoIzquierdo()
    {
        m_ojoizquierdo_fuera = true;

    }

    public void MarcarLenguaFuera() {
        m_lenguafuera = true;
    }

 	// Singleton Pattern
	public static ControladorExtraibles Instance
    {
        get
        {
			if(instance == null)
			{
                // create a new go and add it to the controller
                GameObject gameObject = new GameObject("ControladorExtraibles");
                instance = (ControladorExtraibles)gameObject.AddComponent(typeof(ControladorExtraibles));
			}
            return instance;
        }
    }
}

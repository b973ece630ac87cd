/*
 * Holds a body-part name set in the Inspector and read or changed through NombreParte.
 */
using UnityEngine;

public class ControladorParteCuerpo : MonoBehaviour {
    public string m_nombreparte;

    public string NombreParte
    {
        get { return m_nombreparte; }
        set { m_nombreparte = value; }
    }
}

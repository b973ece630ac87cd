// Stand-in for Unity (UnityEngine.UI and UnityEngine.Events): text labels and buttons; the scene
// wires a button's onClick to its handler, as Unity's inspector does.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> m_listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { m_listeners.Add(call); }
        public void Invoke() { foreach (UnityAction a in m_listeners.ToArray()) a(); }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string m_text = "";
        public string text
        {
            get { return m_text; }
            set { if (m_text != value) Say($"{name}: {value}"); m_text = value; }
        }
    }

    public class Selectable : Behaviour
    {
        bool m_interactable = true;
        public bool interactable
        {
            get { return m_interactable; }
            set { if (m_interactable != value) Say($"button {name} {(value ? "enabled" : "disabled")}"); m_interactable = value; }
        }
    }

    public class Button : Selectable
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

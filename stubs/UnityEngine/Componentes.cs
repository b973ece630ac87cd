// Stand-in for Unity (UnityEngine): the engine's components that the game's scripts use. No
// rendering, physics simulation or audio: where Unity would draw or play, a console line is written.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>A plain projection: the camera looks along -Z, PixelsPerUnit screen pixels a unit,
    /// the screen's centre on the camera's position.</summary>
    public class Camera : Behaviour
    {
        public const float Width = 1080, Height = 1920, PixelsPerUnit = 200;

        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Ray(new Vector3(c.x + (p.x - Width / 2) / PixelsPerUnit, c.y + (p.y - Height / 2) / PixelsPerUnit, c.z), new Vector3(0, 0, -1));
        }

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) * PixelsPerUnit + Width / 2, (p.y - c.y) * PixelsPerUnit + Height / 2, c.z - p.z);
        }

        internal override void OnEnabledChanged() { Say($"camera {name} {(enabled ? "on" : "off")}"); }
    }

    public class AudioListener : Behaviour { }

    public class Halo : Behaviour
    {
        internal override void OnEnabledChanged() { Say($"{name} {(enabled ? "lit" : "unlit")}"); }
    }

    /// <summary>Plays no sound: a sound is heard for `length` seconds, or until stopped when it loops.</summary>
    public class AudioSource : Behaviour
    {
        public bool loop;
        public float length = 1;
        float m_end = -1;

        public bool isPlaying { get { return Time.time < m_end; } }

        public void Play()
        {
            if (!isPlaying) Say($"sound {name}");
            m_end = loop ? float.MaxValue : Time.time + length;
        }

        public void Stop()
        {
            if (isPlaying) Say($"sound {name} stops");
            m_end = -1;
        }
    }

    /// <summary>Moves nothing: a clip plays for the length it was added with.</summary>
    public class Animation : Behaviour
    {
        Dictionary<string, float> m_clips = new Dictionary<string, float>();
        float m_end = -1;

        public void AddClip(string clip, float length) { m_clips[clip] = length; }
        public bool isPlaying { get { return Time.time < m_end; } }

        public bool Play(string clip)
        {
            if (!m_clips.TryGetValue(clip, out float length)) return false;
            Say($"{name} plays {clip}");
            m_end = Time.time + length;
            return true;
        }
    }

    public class ParticleSystem : Component
    {
        bool m_stopped;
        public void Stop(bool withChildren)
        {
            if (!m_stopped) Say($"{name} stops emitting");
            m_stopped = true;
        }
    }

    public class ParticleEmitter : Component
    {
        bool m_emit = true;
        public bool emit
        {
            get { return m_emit; }
            set { if (m_emit && !value) Say($"{name} stops emitting"); m_emit = value; }
        }
    }

    public class Light : Behaviour
    {
        float m_intensity = 1;
        public float intensity
        {
            get { return m_intensity; }
            set { if (m_intensity != value) Say($"light {name} {value:0.00}"); m_intensity = value; }
        }
    }

    /// <summary>The vertices and colours of a mesh; as in Unity, the getters return copies.</summary>
    public class Mesh : Object
    {
        Vector3[] m_vertices = new Vector3[0];
        Color[] m_colors = new Color[0];

        public Vector3[] vertices
        {
            get { return (Vector3[])m_vertices.Clone(); }
            set { Changed("reshaped", m_vertices.Where((v, i) => i >= value.Length || v != value[i]).Count()); m_vertices = (Vector3[])value.Clone(); }
        }

        public Color[] colors
        {
            get { return (Color[])m_colors.Clone(); }
            set { Changed("recoloured", value.Where((c, i) => i >= m_colors.Length || !c.Equals(m_colors[i])).Count()); m_colors = (Color[])value.Clone(); }
        }

        void Changed(string what, int count)
        {
            if (count > 0 && !Host.building) Host.Say($"{name}: {count} vertices {what}");
        }
    }

    public class SkinnedMeshRenderer : Component
    {
        public Mesh sharedMesh;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    /// <summary>A box around its object: `center` from the object's position, `size` across.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

    /// <summary>No simulation: forces add up in `velocity`; a line says when the body starts to jolt.</summary>
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;
        [NonSerialized] int m_lastFrame = -10;

        public void AddForce(float x, float y, float z, ForceMode mode)
        {
            if (m_lastFrame < Host.frame - 1) Say($"{name} jolts");
            m_lastFrame = Host.frame;
            velocity += new Vector3(x, y, z);
        }
    }

    public class FixedJoint : Component
    {
        public Rigidbody connectedBody;
        public float breakForce = float.PositiveInfinity;
    }

    public static class Physics
    {
        /// <summary>Against the enabled box colliders of active objects, nearest first.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
        {
            hit = default(RaycastHit);
            float best = maxDistance;
            foreach (GameObject g in Host.objects.Where(o => o.activeInHierarchy))
            {
                foreach (BoxCollider b in g.components.OfType<BoxCollider>().Where(b => b.enabled))
                {
                    if (Enters(ray, b, out float t, out Vector3 normal) && t <= best)
                    {
                        best = t;
                        hit = new RaycastHit { collider = b, point = ray.origin + ray.direction * t, normal = normal };
                    }
                }
            }
            return hit.collider != null;
        }

        static bool Enters(Ray ray, BoxCollider box, out float enter, out Vector3 normal)
        {
            Vector3 c = box.transform.position + box.center;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] min = { c.x - box.size.x / 2, c.y - box.size.y / 2, c.z - box.size.z / 2 };
            float[] max = { c.x + box.size.x / 2, c.y + box.size.y / 2, c.z + box.size.z / 2 };
            enter = 0;
            float exit = float.MaxValue;
            normal = Vector3.zero;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < min[i] || o[i] > max[i]) return false;
                    continue;
                }
                float t1 = (min[i] - o[i]) / d[i], t2 = (max[i] - o[i]) / d[i];
                float near = Math.Min(t1, t2), far = Math.Max(t1, t2);
                if (near > enter)
                {
                    enter = near;
                    float[] n = { 0, 0, 0 };
                    n[i] = d[i] > 0 ? -1 : 1;
                    normal = new Vector3(n[0], n[1], n[2]);
                }
                exit = Math.Min(exit, far);
            }
            // A ray that starts inside a box does not hit it, as in Unity.
            return enter > 0 && enter <= exit;
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
    public enum KeyCode { Escape }

    public struct Touch
    {
        public TouchPhase phase;
        public Vector2 position;
    }

    /// <summary>The host sets each frame's input; as on a phone, a touch that begins also gives the
    /// mouse button down at its position.</summary>
    public static class Input
    {
        static Touch? m_touch;
        static bool m_back;
        static Vector3 m_mouse;

        public static int touchCount { get { return m_touch.HasValue ? 1 : 0; } }
        public static Touch GetTouch(int index) { return m_touch.Value; }
        public static bool GetMouseButtonDown(int button) { return button == 0 && m_touch?.phase == TouchPhase.Began; }
        public static Vector3 mousePosition { get { return m_mouse; } }
        public static bool GetKeyDown(KeyCode key) { return m_back; }

        /// <summary>The host's side: a finger on the screen during the next frame.</summary>
        public static void SetTouch(TouchPhase phase, Vector2 position)
        {
            m_touch = new Touch { phase = phase, position = position };
            m_mouse = position;
        }

        /// <summary>The host's side: the Back key pressed during the next frame.</summary>
        public static void PressBack() { m_back = true; }

        internal static void EndFrame() { m_touch = null; m_back = false; }
    }

    public static class Application
    {
        /// <summary>The host's side: set once the game asks to quit.</summary>
        public static bool quitRequested { get; internal set; }

        public static void Quit()
        {
            Host.Say("application quits");
            quitRequested = true;
        }
    }
}

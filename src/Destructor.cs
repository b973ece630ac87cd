using UnityEngine;

/// <summary>
/// Plays particles for m_tiempo seconds, then stops emission and destroys the object 2 s later.
/// </summary>
public class Destructor : MonoBehaviour
{

    public float m_tiempo = 3.0f;    // The time after which GameObject should be destroyed

    private void Start()
    {
        // Adds the 2 s fade: with the default 3, emission stops at 3 s and the object is destroyed
        // at 5 s.
        m_tiempo += 2f;
    }

    void Update()
    {
        if (m_tiempo > 0)
            m_tiempo -= Time.deltaTime;

        // Prefers a legacy ParticleEmitter and falls back to a ParticleSystem.
        if (m_tiempo <= 2.0f)
        {
            ParticleEmitter ps = GetComponent<ParticleEmitter>();
            if (ps != null)
                ps.emit = false;
            else
                GetComponent<ParticleSystem>().Stop(true);
        }

        if (m_tiempo <= 0)
        { // destroy object when timer is over
            Destroy(this.gameObject);
        }
    }
}

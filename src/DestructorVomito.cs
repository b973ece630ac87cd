/*
 * Counts down a particle object's lifetime. Emission stops for the final two seconds. At zero, it
 * re-arms the poison controller's timer if VomitosHechos does not exceed NumeroVomitos, then
 * destroys the object.
 */
using UnityEngine;

public class DestructorVomito : MonoBehaviour {

    public float m_tiempo = 3.0f;    // The time after which GameObject should be destroyed

    private void Start()
    {
        // Adds the two-second fade, so the default of 3 gives 3 s of emission and then 2 s for the
        // remaining particles.
        m_tiempo += 2f;
    }

    void Update()
    {
        if (m_tiempo > 0)
            m_tiempo -= Time.deltaTime;

        if (m_tiempo <= 2.0f)
        {
            GetComponent<ParticleEmitter>().emit = false;
        }

        if (m_tiempo <= 0)
        {
            if (ControladorVeneno.Instance.VomitosHechos <= ControladorVeneno.Instance.NumeroVomitos)
                ControladorVeneno.Instance.Temporizar = true;
            Destroy(this.gameObject);
        }
    }
}

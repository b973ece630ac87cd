/*
 * Drives one pain reaction on a victim model. IniciarDolor arms it, and Update then plays a start
 * sound, a loop sound and a final sound, all picked by one shared index m_id. It also opens and
 * later closes a jaw bone, and pushes a pain bone with random impulses. The flags m_Iniciado,
 * m_IniciadoFinal and m_bocaabierta carry the sequence across frames: the start sound plays once,
 * the loop repeats until the m_TiempoDolor countdown reaches zero, and the final sound then runs
 * with the jaw still open. A death flag read from ControladorResistencia cuts any episode short
 * and closes the jaw.
 */
using UnityEngine;

public class ControladorDolor : MonoBehaviour {

    private int m_id;
    public Transform m_huesoMandibula;
    public Rigidbody m_huesoFuerzaDolor;
    /// <summary>
    /// Seconds of pain per episode; counted down in Update and reset from m_tiempobck when an
    /// episode ends.
    /// </summary>
    private float m_TiempoDolor = 2.0f;
    public float m_gradosBoca;
    public float m_fuerzaDolorMax;
    public float m_fuerzaDolorMin;
    public string[] m_SonidoDolorInicio;
    public string[] m_SonidoDolorBucle;
    public string[] m_SonidoDolorFinal;
    public bool m_HacerDolor = false;
    public bool activado = false;

    private bool m_Iniciado = false,m_IniciadoFinal=false;
    /// <summary>
    /// Copy of the duration taken in Start, written back into m_TiempoDolor at the end of each
    /// episode.
    /// </summary>
    private float m_tiempobck;
    private bool m_moverboca = false;
    /// <summary>
    /// Tracks whether the jaw is rotated open, so each opening by m_gradosBoca is matched by
    /// exactly one closing and the bone does not drift.
    /// </summary>
    private bool m_bocaabierta = false;
    private bool m_convulsionar = false;

    private static ControladorDolor instance;

    ControladorDolor()
    {
        instance = this;
    }
    

    void Start()
    {
        Random.seed = (int)(Random.value * int.MaxValue);
        // The int overload excludes its upper bound, so this first index runs from 0 to Length-2;
        // a new index over the full range is drawn again before each episode starts.
        m_id = Random.Range(0, m_SonidoDolorBucle.Length-1);
        m_tiempobck = m_TiempoDolor;

        GameObject victima = GameObject.FindWithTag("Victima");
        Mesh malla = victima.GetComponentInChildren<SkinnedMeshRenderer>().sharedMesh;
        // Restore is called before Initialize, and both get the shared mesh of the first
        // SkinnedMeshRenderer under the object tagged Victima.
        HumanDeform.Instance.Restore(malla);
        HumanDeform.Instance.Initialize(malla, victima);
    }
	
	
    void Update()
    {
        if (activado)
        {
            // The bones are looked up by tag on every active frame; when a tag is not found, the
            // previous reference is kept.
            GameObject mandibula = GameObject.FindGameObjectWithTag("Mandibula");
            if (mandibula != null)
            {
                m_huesoMandibula = mandibula.transform;

            }
            GameObject huesoDolor = GameObject.FindGameObjectWithTag("HuesoDolor");
            if (huesoDolor != null)
            {
                m_huesoFuerzaDolor = huesoDolor.GetComponent<Rigidbody>();
            }
            
            // After an episode, while its final sound is still playing, the pain bone keeps
            // getting an impulse along world z each frame if convulsions were requested.
            if (ControladorSonidos.Instance.DameSonido(m_SonidoDolorFinal[m_id]).isPlaying && m_IniciadoFinal && m_huesoFuerzaDolor != null && m_convulsionar)
            {
                m_huesoFuerzaDolor.AddForce(0, 0, Random.Range(m_fuerzaDolorMin, m_fuerzaDolorMax), ForceMode.Impulse);
            }

            // When the final sound ends and no new pain has begun since, the jaw closes and the
            // whole controller switches off until IniciarDolor is called again.
            if (!ControladorSonidos.Instance.DameSonido(m_SonidoDolorFinal[m_id]).isPlaying && m_IniciadoFinal && !m_HacerDolor)
            {
                if (m_huesoMandibula != null && m_moverboca && m_bocaabierta)
                {
                    m_huesoMandibula.Rotate(new Vector3(1, 0, 0), -m_gradosBoca);
                    m_bocaabierta = false;
                    activado = false;
                }

                m_IniciadoFinal = false;
            

            }   
                    


            if (m_HacerDolor)
            {
                // On death, every sound of the current index is stopped, the jaw is closed and the
                // request is dropped, so the live branch below does not run this frame.
                if (ControladorResistencia.Instance.Muerto)
                {
                    if (ControladorSonidos.Instance.DameSonido(m_SonidoDolorBucle[m_id]).isPlaying) {
                        ControladorSonidos.Instance.DameSonido(m_SonidoDolorBucle[m_id]).Stop();
                    }
                    if (ControladorSonidos.Instance.DameSonido(m_SonidoDolorInicio[m_id]).isPlaying) {
                        ControladorSonidos.Instance.DameSonido(m_SonidoDolorInicio[m_id]).Stop();
                    }
                    if (ControladorSonidos.Instance.DameSonido(m_SonidoDolorFinal[m_id]).isPlaying) {
                        ControladorSonidos.Instance.DameSonido(m_SonidoDolorFinal[m_id]).Stop();
                    }
                    if (m_moverboca && m_bocaabierta)
                    {
                        m_huesoMandibula.Rotate(new Vector3(1, 0, 0), -m_gradosBoca);
                        m_bocaabierta = false;
                    }
                    m_HacerDolor = false;
                }
                if (!ControladorResistencia.Instance.Muerto)
                {
                   
                    if (!m_Iniciado)
                    {
                        // Until the start sound has been triggered, a fresh index from 0 to
                        // Length-1 is drawn every frame; once m_Iniciado is set, the same index
                        // serves all three sounds.
                        m_id = Random.Range(0, m_SonidoDolorBucle.Length);
                    }
                    if (!ControladorSonidos.Instance.DameSonido(m_SonidoDolorInicio[m_id]).isPlaying && !m_Iniciado)
                    {
                        //Hacemos Play al sonido inicial de dolor y movemos la mandíbula
                        ControladorSonidos.Instance.DameSonido(m_SonidoDolorInicio[m_id]).Play();
                        if (m_moverboca && !m_bocaabierta)
                        {
                            m_huesoMandibula.Rotate(new Vector3(1, 0, 0), m_gradosBoca);
                            m_bocaabierta = true;
                        }
                        m_Iniciado = true;
                    }

                    // The loop sound waits for the start sound to finish and is restarted whenever
                    // it stops, until the countdown ends.
                    if (!ControladorSonidos.Instance.DameSonido(m_SonidoDolorBucle[m_id]).isPlaying && m_Iniciado && !ControladorSonidos.Instance.DameSonido(m_SonidoDolorInicio[m_id]).isPlaying)
                    {
                        //Hacemos Play al sonido bucle de dolor
                        ControladorSonidos.Instance.DameSonido(m_SonidoDolorBucle[m_id]).Play();

                    }


                    // The countdown starts on the first active frame, so it includes the start
                    // sound; with 2 seconds at 60 frames per second, about 120 impulses between
                    // m_fuerzaDolorMin and m_fuerzaDolorMax are applied.
                    if (m_TiempoDolor > 0)
                    {
                        if (m_convulsionar)
                        {
                            m_huesoFuerzaDolor.AddForce(0, 0, Random.Range(m_fuerzaDolorMin, m_fuerzaDolorMax), ForceMode.Impulse);
                        }
                        m_TiempoDolor -= Time.deltaTime;
                    }
                    // Switching to the final sound sets m_IniciadoFinal, so the blocks above can
                    // later close the jaw, and resets the countdown for the next IniciarDolor.
                    if (m_TiempoDolor <= 0)
                    {
                        //Hacemos Stop al sonido de dolor y hacemos play al sonido de final
                        ControladorSonidos.Instance.DameSonido(m_SonidoDolorBucle[m_id]).Stop();
                        ControladorSonidos.Instance.DameSonido(m_SonidoDolorFinal[m_id]).Play();
                        m_IniciadoFinal = true;
                        m_Iniciado = false;
                        m_HacerDolor = false;
                        m_TiempoDolor = m_tiempobck;
                    }
                }
            }
        }

    }

    /// <summary>
    /// Arms a new episode and switches Update on; the two options decide whether the jaw moves and
    /// whether impulses are applied.
    /// </summary>
    public void IniciarDolor(bool moverBoca = true, bool convulsionar = true)
    {
        m_HacerDolor = true;
        activado = true;
        m_moverboca = moverBoca;
        m_convulsionar = convulsionar;
    }
    /// <summary>
    /// Only drops the request: sounds keep playing, the jaw stays as it is, and m_Iniciado and the
    /// partly spent countdown are kept, so a later IniciarDolor resumes with the remaining time and
    /// the same index.
    /// </summary>
    public void PararDolor()
    {
        m_HacerDolor = false;
    }

    /// <summary>
    /// Sets only the running countdown; the value restored after each episode stays the one copied
    /// in Start.
    /// </summary>
    public float DuracionDolor
    {
        set
        {
            m_TiempoDolor = value;
        }
    }

 	// Singleton Pattern
	public static ControladorDolor Instance
    {
        get
        {
			// The field is filled by the constructor, so a new GameObject is made only when no
			// instance has been constructed yet.
			if(instance == null)
			{
                // create a new go and add it to the controller
                GameObject gameObject = new GameObject("ControladorDolor");
                instance = (ControladorDolor)gameObject.AddComponent(typeof(ControladorDolor));
			}
            return instance;
        }
    }
}

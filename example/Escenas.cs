// The host's part: builds the Menu and Tortura scenes in code, as their scene files would hold them,
// and registers them with the engine stand-in's SceneManager. The art is a blank placeholder: plain
// boxes and one small skin mesh.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Escenas
{
    /// <summary>The victim's skin: an asset, shared by every load of the scene, as in Unity.</summary>
    public static readonly Mesh Piel = CrearPiel();
    /// <summary>
    /// Set each time ConstruirTortura runs and read by Jugador.Estado for its status line; they
    /// stay null until the Tortura scene has been built once.
    /// </summary>
    public static ControladorResistencia Resistencia;
    public static Text Monitor;
    public static Transform Camara;

    /// <summary>
    /// Pairs each scene name with the method that builds it. Jugador.Empezar calls this right after
    /// Host.Reset and before loading Menu, so both names are known again after every reset.
    /// </summary>
    public static void Registrar()
    {
        SceneManager.RegisterScene("Menu", ConstruirMenu);
        SceneManager.RegisterScene("Tortura", ConstruirTortura);
    }

    /// <summary>
    /// Builds the mesh once, for the static field, so every build of the Tortura scene is handed
    /// the same Mesh object.
    /// </summary>
    static Mesh CrearPiel()
    {
        // Vertices over the front of the body, 5 cm apart, all white.
        var vertices = new List<Vector3>();
        // Rows start 5 cm up and stay below 1.8 m, about 35 of them; columns run from -0.5 to 0.5
        // m, about 21 of them. The z of 0.15 lies on the front face of the torso box, which is 0.3
        // deep and centred on z = 0.
        for (float y = 0.05f; y < 1.8f; y += 0.05f)
            for (float x = -0.5f; x <= 0.5f; x += 0.05f)
                vertices.Add(new Vector3(x, y, 0.15f));
        var colores = new Color[vertices.Count];
        // White is the unpainted baseline: Jugador.Estado counts every vertex colour that is not
        // white as painted skin.
        Array.Fill(colores, Color.white);
        return new Mesh { name = "Piel", vertices = vertices.ToArray(), colors = colores };
    }

    /// <summary>
    /// The parent is assigned after the position, and Unity keeps the world position when a parent
    /// is set. So every posicion passed here is in world coordinates, and a child of a root left at
    /// the origin sits at that same offset from the root.
    /// </summary>
    static GameObject Nuevo(string nombre, GameObject padre = null, Vector3 posicion = default(Vector3), string tag = "Untagged")
    {
        var go = new GameObject(nombre) { tag = tag };
        go.transform.position = posicion;
        if (padre != null) go.transform.parent = padre.transform;
        return go;
    }

    /// <summary>
    /// The collider keeps its default zero centre, so the box is centred on posicion.
    /// </summary>
    static GameObject Caja(string nombre, GameObject padre, Vector3 posicion, Vector3 tamaño, string tag = "Untagged")
    {
        GameObject go = Nuevo(nombre, padre, posicion, tag);
        go.AddComponent<BoxCollider>().size = tamaño;
        return go;
    }

    /// <summary>
    /// The button gets no Text of its own. Its name matters because Jugador.Pulsar finds buttons by
    /// name, taking the last match.
    /// </summary>
    static Button Boton(string nombre, GameObject padre, UnityEngine.Events.UnityAction accion)
    {
        Button boton = Nuevo(nombre, padre).AddComponent<Button>();
        boton.onClick.AddListener(accion);
        return boton;
    }

    /// <summary>
    /// Length and loop are set directly on the source; no clip is attached.
    /// </summary>
    static AudioSource Sonido(GameObject padre, string nombre, float duracion, bool bucle = false)
    {
        AudioSource s = Nuevo(nombre, padre).AddComponent<AudioSource>();
        s.length = duracion;
        s.loop = bucle;
        return s;
    }

    /// <summary>
    /// One object carries both ControladorMenu and ControladorPagos. Their buttons go on the
    /// canvas, and each button calls a method of one of those two components.
    /// </summary>
    static void ConstruirMenu()
    {
        GameObject canvas = Nuevo("Canvas");
        GameObject controlador = Nuevo("Controlador");
        ControladorMenu menu = controlador.AddComponent<ControladorMenu>();
        ControladorPagos pagos = controlador.AddComponent<ControladorPagos>();
        menu.m_botonEmpezar = Boton("Empezar", canvas, menu.ClickEmpezar);
        menu.m_botonSalir = Boton("Salir", canvas, menu.ClickSalir);
        menu.m_btnempezar = Nuevo("TextoEmpezar", menu.m_botonEmpezar.gameObject).AddComponent<Text>();
        menu.m_btnsalir = Nuevo("TextoSalir", menu.m_botonSalir.gameObject).AddComponent<Text>();
        // The NoAds button's GameObject is shared: the menu keeps it as m_botonNoAds and the
        // payments component keeps it as _btnPubli.
        menu.m_botonNoAds = Boton("NoAds", canvas, pagos.RemoverPubliClick).gameObject;
        pagos._btnPubli = menu.m_botonNoAds;

        ControladorCarga carga = Nuevo("ControladorCarga").AddComponent<ControladorCarga>();
        carga.m_pantallaCarga = Nuevo("PantallaCarga", canvas);
        // The loading screen starts hidden.
        carga.m_pantallaCarga.SetActive(false);
        carga.m_tiempo_hasta_cargar_nivel = 2;

        // The light starts at intensity 0.6, with a blink time of 0.1 and a blink count of 4 for
        // ControladorLuzMenu.
        GameObject luz = Nuevo("Luz", null, new Vector3(0, 3, 2));
        ControladorLuzMenu parpadeo = luz.AddComponent<ControladorLuzMenu>();
        parpadeo.m_luz = luz.AddComponent<Light>();
        parpadeo.m_luz.intensity = 0.6f;
        parpadeo.m_TiempoParpadeo = 0.1f;
        parpadeo.m_vecesparpadeo = 4;
    }

    static void ConstruirTortura()
    {
        // La cámara principal y sus tres posiciones
        GameObject camara = Nuevo("Main Camera", null, new Vector3(0, 1, 4));
        // The main camera also carries the AudioListener, which the tool cameras' own listeners
        // replace while those listeners are on.
        camara.AddComponent<Camera>();
        camara.AddComponent<AudioListener>();
        Camara = camara.transform;
        ControladorPosicionCamara posicion = Nuevo("ControladorPosicionCamara").AddComponent<ControladorPosicionCamara>();
        posicion.m_MainCamera = camara;
        // The far position equals the camera's start, (0, 1, 4). ControladorPosicionCamara starts
        // aimed at the far position, so the camera does not move until another position is chosen.
        posicion.m_posicionLejos = Nuevo("PosicionLejos", null, new Vector3(0, 1, 4)).transform;
        posicion.m_posicionCerca = Nuevo("PosicionCerca", null, new Vector3(0, 1, 2.5f)).transform;
        posicion.m_posicionCercaOjos = Nuevo("PosicionCercaOjos", null, new Vector3(0, 1.6f, 1.2f)).transform;
        // At 3 m/s, going from far to close covers 1.5 m in 0.5 s, or 15 frames at Jugador's 30
        // fps. Going from close to near the eyes covers sqrt(0.6² + 1.3²) ≈ 1.43 m in about 0.48
        // s.
        posicion.m_velocidad = 3;

        // La víctima: cuerpo, cabeza con ojos, lengua y mandíbula, y la piel
        GameObject victima = Nuevo("Victima", null, Vector3.zero, "Victima");
        // sharedMesh points the renderer at the static Piel asset, so colour written to it is seen
        // by Jugador.Estado through Escenas.Piel.
        Nuevo("Piel", victima).AddComponent<SkinnedMeshRenderer>().sharedMesh = Piel;
        // Gravity is off, so this body stays at chest height, 1.1 m; ControladorDolor receives it
        // as m_huesoFuerzaDolor.
        Rigidbody huesoDolor = Nuevo("HuesoDolor", victima, new Vector3(0, 1.1f, 0), "HuesoDolor").AddComponent<Rigidbody>();
        huesoDolor.useGravity = false;
        // The torso is passed cortable = false, so it gets no ControladorParteCuerpo.
        Parte("Torso", victima, new Vector3(0, 1.1f, 0), new Vector3(0.5f, 0.6f, 0.3f), false);
        GameObject cabeza = Parte("Cabeza", victima, new Vector3(0, 1.6f, 0), new Vector3(0.3f, 0.3f, 0.3f), true);
        // The jaw has no collider. Alicatador finds it by the "Mandibula" tag to close it, and
        // ControladorDolor and ControladorVeneno get its transform directly.
        GameObject mandibula = Nuevo("Mandibula", cabeza, new Vector3(0, 1.5f, 0.05f), "Mandibula");
        Cucharador ojo = Extraible("OjoDerecho", cabeza, new Vector3(-0.06f, 1.65f, 0.17f), "ojos").AddComponent<Cucharador>();
        // Only the right eye sets m_ojoDerecho, so this flag is what tells the two Cucharador
        // components apart.
        ojo.m_ojoDerecho = true;
        ojo.m_Integridad = 10;
        Extraible("OjoIzquierdo", cabeza, new Vector3(0.06f, 1.65f, 0.17f), "ojos").AddComponent<Cucharador>().m_Integridad = 10;
        Extraible("Lengua", cabeza, new Vector3(0, 1.52f, 0.17f), "lengua").AddComponent<Alicatador>().m_Integridad = 10;
        // The right arm spans y 0.9 to 1.4 and its hand spans 0.74 to 0.90. The left arm is
        // longer, spanning 0.8 to 1.4, and has no hand.
        GameObject brazo = Parte("BrazoDerecho", victima, new Vector3(-0.4f, 1.15f, 0), new Vector3(0.15f, 0.5f, 0.15f), true);
        Parte("ManoDerecha", brazo, new Vector3(-0.4f, 0.82f, 0), new Vector3(0.12f, 0.16f, 0.12f), true);
        Parte("BrazoIzquierdo", victima, new Vector3(0.4f, 1.1f, 0), new Vector3(0.15f, 0.6f, 0.15f), true);
        Parte("PiernaDerecha", victima, new Vector3(-0.15f, 0.4f, 0), new Vector3(0.18f, 0.8f, 0.18f), true);
        Parte("PiernaIzquierda", victima, new Vector3(0.15f, 0.4f, 0), new Vector3(0.18f, 0.8f, 0.18f), true);

        // Sonidos y partículas
        GameObject sonidos = Nuevo("Sonidos");
        ControladorSonidos controladorSonidos = sonidos.AddComponent<ControladorSonidos>();
        // m_nombres and m_sonidos are parallel lists filled in step, so a name's index picks its
        // source. These names must match the ones the tools ask for, such as "Alicates", "Cincel"
        // and "Carne".
        foreach (string nombre in new[] { "Cuchillo", "Carne", "Picadora", "Carne_picando", "Picadora_final", "Carne_pelando",
            "Electricidad_inicio", "Electricidad_final", "Cincel", "Cuchara", "Alicates", "Sierra", "Vomito",
            "Dolor_inicio_1", "Dolor_inicio_2", "Dolor_final_1", "Dolor_final_2" })
        {
            controladorSonidos.m_nombres.Add(nombre);
            controladorSonidos.m_sonidos.Add(Sonido(sonidos, nombre, 0.8f));
        }
        // These three are the only looping sources, each 1 unit long.
        foreach (string nombre in new[] { "Electricidad_loop", "Dolor_bucle_1", "Dolor_bucle_2" })
        {
            controladorSonidos.m_nombres.Add(nombre);
            controladorSonidos.m_sonidos.Add(Sonido(sonidos, nombre, 1, true));
        }
        ControladorParticulas particulas = Nuevo("ControladorParticulas").AddComponent<ControladorParticulas>();
        // The particle names are the ones passed to InstanciaParticula, such as "Sangre" and
        // "Punalada". As with the sounds, m_nombres and m_particulas are parallel lists.
        foreach (string nombre in new[] { "Punalada", "Picando", "Sangre", "Vomito" })
        {
            GameObject particula = Nuevo(nombre);
            // Only the vomit effect uses a ParticleEmitter with DestructorVomito; the other three
            // use a ParticleSystem with Destructor. All four get m_tiempo = 1.
            if (nombre == "Vomito")
            {
                particula.AddComponent<ParticleEmitter>();
                particula.AddComponent<DestructorVomito>().m_tiempo = 1;
            }
            else
            {
                particula.AddComponent<ParticleSystem>();
                particula.AddComponent<Destructor>().m_tiempo = 1;
            }
            Host.Prefab(particula);
            particulas.m_nombres.Add(nombre);
            particulas.m_particulas.Add(particula);
        }

        ControladorDolor dolor = Nuevo("ControladorDolor").AddComponent<ControladorDolor>();
        // Each of the three arrays holds two names, all taken from the sound list built above.
        dolor.m_SonidoDolorInicio = new[] { "Dolor_inicio_1", "Dolor_inicio_2" };
        dolor.m_SonidoDolorBucle = new[] { "Dolor_bucle_1", "Dolor_bucle_2" };
        dolor.m_SonidoDolorFinal = new[] { "Dolor_final_1", "Dolor_final_2" };
        dolor.m_huesoMandibula = mandibula.transform;
        dolor.m_huesoFuerzaDolor = huesoDolor;
        dolor.m_gradosBoca = 15;
        dolor.m_fuerzaDolorMin = 1;
        dolor.m_fuerzaDolorMax = 5;
        Resistencia = Nuevo("ControladorResistencia").AddComponent<ControladorResistencia>();
        // Integrity starts at 100, and each finished tool action subtracts its own m_Integridad.
        // For example, pulling the tongue (10) leaves 90, and a chisel strike (8) then leaves 82.
        Resistencia.m_Integridad = 100;
        Nuevo("ControladorPartesCuerpo").AddComponent<ControladorPartesCuerpo>();
        Nuevo("ControladorExtraibles").AddComponent<ControladorExtraibles>();
        ControladorCachosCuerpo cachos = Nuevo("ControladorCachosCuerpo").AddComponent<ControladorCachosCuerpo>();
        // These six names are exactly the parts built with cortable = true, so every NombreParte
        // has a piece of the same name. m_nombres, m_cachos and m_creados stay aligned by index,
        // and each piece starts as not created.
        foreach (string nombre in new[] { "Cabeza", "BrazoDerecho", "ManoDerecha", "BrazoIzquierdo", "PiernaDerecha", "PiernaIzquierda" })
        {
            GameObject cacho = Nuevo("Cacho" + nombre);
            cacho.AddComponent<Rigidbody>();
            if (nombre == "Cabeza")
            {
                // The piece's root stays at the origin, so these offsets match the head's own
                // parts. The head is at y 1.6, the eyes at 1.65 (+0.05) and the tongue at 1.52
                // (−0.08).
                Nuevo("OjoDerecho", cacho, new Vector3(-0.06f, 0.05f, 0.17f), "ojo_der");
                Nuevo("OjoIzquierdo", cacho, new Vector3(0.06f, 0.05f, 0.17f), "ojo_izq");
                // Lit by the pliers as every tongue is, though it has no Alicatador to pull it out
                Resaltable("Lengua", cacho, new Vector3(0, -0.08f, 0.17f), "lengua");
            }
            // The hand's offset of −0.33 is its height of 0.82 minus the arm's height of 1.15.
            if (nombre == "BrazoDerecho") Nuevo("ManoDerecha", cacho, new Vector3(0, -0.33f, 0));
            Host.Prefab(cacho);
            cachos.m_nombres.Add(nombre);
            cachos.m_cachos.Add(cacho);
            cachos.m_creados.Add(false);
        }

        // La interfaz: tutorial, monitor y panel de herramientas
        GameObject canvas = Nuevo("Canvas");
        ControladorGUI gui = canvas.AddComponent<ControladorGUI>();
        gui.m_labelTutorial = Nuevo("Tutorial", canvas).AddComponent<Text>();
        Monitor = Nuevo("Monitor", canvas).AddComponent<Text>();
        Monitor.gameObject.AddComponent<PintadorPulsacionesMonitor>();
        gui.m_panelScrollable = Nuevo("PanelHerramientas", canvas);
        GameObject panel = gui.m_panelScrollable;
        // Jugador.Pulsar presses these by name. The label does not always match the handler:
        // "Cuchara" calls ClickSacaOjos and "Veneno" calls ClickVenenoVomito.
        Boton("Sierra", panel, gui.ClickSierra);
        Boton("Cincel", panel, gui.ClickCincel);
        Boton("Cuchara", panel, gui.ClickSacaOjos);
        Boton("Veneno", panel, gui.ClickVenenoVomito);
        Boton("Cuchillo", panel, gui.ClickCuchillo);
        Boton("Alicates", panel, gui.ClickAlicates);
        Boton("Picadora", panel, gui.ClickPicadora);
        Boton("Pelador", panel, gui.ClickPelador);
        Boton("Pinzas", panel, gui.ClickPinzas);
        Boton("Reiniciar", panel, gui.ClickReiniciar);
        Boton("Salir", panel, gui.ClickSalir);

        // Las herramientas, inactivas hasta que se eligen
        ControladorCuchillo cuchillo = Nuevo("ControladorCuchillo").AddComponent<ControladorCuchillo>();
        cuchillo.m_Activado = false;
        cuchillo.m_MainCamera = camara;
        // The knife's tappable box and animation sit on its "Hoja" child, and the grinder's sit on
        // "Cuchillas". The other tools built with Herramienta keep them on the root.
        cuchillo.m_Cuchillo = Herramienta("Cuchillo", false, "Hoja", new[] { "apuñalar_avance", "apuñalar_retroceder" }, (DetectorCuchillo d, Camera c) => d.camara = c);
        ControladorCincel cincel = Nuevo("ControladorCincel").AddComponent<ControladorCincel>();
        cincel.m_Activado = false;
        cincel.m_MainCamera = camara;
        cincel.m_Cincel = Herramienta("Cincel", false, null, new[] { "cincelar" }, (DetectorCincel d, Camera c) => d.camara = c);
        ControladorCuchara cuchara = Nuevo("ControladorCuchara").AddComponent<ControladorCuchara>();
        cuchara.m_Activado = false;
        cuchara.m_MainCamera = camara;
        // The spoon and the pliers start with their camera on and get a FixedJoint. The knife,
        // chisel and grinder cameras start off; Cincelador.IniciarModoClavar turns the chisel's
        // camera on.
        cuchara.m_Cuchara = Herramienta("Cuchara", true, null, new[] { "sacar_ojo" }, (DetectorCuchara d, Camera c) => d.m_camara = c, true);
        ControladorAlicates alicates = Nuevo("ControladorAlicates").AddComponent<ControladorAlicates>();
        alicates.m_Activado = false;
        alicates.m_MainCamera = camara;
        // The pliers open the jaw by 20 degrees; Alicatador receives the same value and rotates
        // the jaw back by it.
        alicates.m_gradosBoca = 20;
        alicates.m_alicates = Herramienta("Alicates", true, null, new[] { "arrancar_lengua" }, (DetectorAlicates d, Camera c) => d.camara = c, true);
        ControladorPicadora picadora = Nuevo("ControladorPicadora").AddComponent<ControladorPicadora>();
        picadora.m_Activado = false;
        picadora.m_MainCamera = camara;
        picadora.m_picadora = Herramienta("Picadora", false, "Cuchillas", new[] { "picar", "picar_salir" }, (DetectorPicadora d, Camera c) => d.camara = c);
        ControladorPelador pelador = Nuevo("ControladorPelador").AddComponent<ControladorPelador>();
        pelador.m_Activado = false;
        pelador.m_MainCamera = camara;
        // The peeler prefab is a bare object, with no collider, camera or detector.
        pelador.m_pelador = Nuevo("Pelador");
        Host.Prefab(pelador.m_pelador);
        ControladorPinzas pinzas = Nuevo("ControladorPinzas").AddComponent<ControladorPinzas>();
        pinzas.m_Activado = false;
        pinzas.m_MainCamera = camara;
        // The box and the DetectorPinzas are both on the root of this prefab.
        pinzas.m_pinzas = Caja("Pinzas", null, Vector3.zero, new Vector3(0.08f, 0.08f, 0.05f));
        pinzas.m_pinzas.AddComponent<DetectorPinzas>();
        Host.Prefab(pinzas.m_pinzas);
        ControladorSierra sierra = Nuevo("ControladorSierra").AddComponent<ControladorSierra>();
        sierra.m_Activado = false;
        sierra.m_MainCamera = camara;
        // The saw gets no tool prefab here, only its integrity cost of 20.
        sierra.m_Integridad = 20;
        ControladorVeneno veneno = Nuevo("ControladorVeneno").AddComponent<ControladorVeneno>();
        veneno.m_Activado = false;
        // The poison needs no camera. It is given the jaw as the mouth, three vomits one unit
        // apart, and a cost of 5.
        veneno.m_boca = mandibula.transform;
        veneno.m_numeroVomitos = 3;
        veneno.m_tiempoEntreVomitos = 1;
        veneno.m_Integridad = 5;
    }

    /// <summary>A body part that the knife, chisel, grinder, peeler and clamps can work on, and the
    /// saw can cut off.</summary>
    static GameObject Parte(string nombre, GameObject padre, Vector3 posicion, Vector3 tamaño, bool cortable)
    {
        // Each tool has its own cost on the same part: knife 10, chisel 8, grinder 15, peeler 1
        // and clamps 0.2.
        GameObject parte = Caja(nombre, padre, posicion, tamaño);
        parte.AddComponent<Cuchillador>().m_Integridad = 10;
        parte.AddComponent<Cincelador>().m_Integridad = 8;
        Picador picador = parte.AddComponent<Picador>();
        picador.m_Integridad = 15;
        // The grinder's blood radius of 0.08 m is four times the chisel's default of 0.02 m.
        picador.m_radioSangre = 0.08f;
        picador.m_tiempoPicando = 2;
        picador.m_distanciaHundir = 0.03f;
        parte.AddComponent<Pelador>().m_integridad = 1;
        Pinzador pinzador = parte.AddComponent<Pinzador>();
        pinzador.m_Integridad = 0.2f;
        pinzador.m_fuerzaConvulsiones = 4;
        // Only cut-off parts get a ControladorParteCuerpo, named so it can be matched to its piece
        // in ControladorCachosCuerpo.
        if (cortable) parte.AddComponent<ControladorParteCuerpo>().NombreParte = nombre;
        return parte;
    }

    /// <summary>An eye or the tongue: lit and touchable only while its tool is chosen.</summary>
    static GameObject Extraible(string nombre, GameObject cabeza, Vector3 posicion, string tag)
    {
        GameObject parte = Resaltable(nombre, cabeza, posicion, tag);
        // The part gets its own Rigidbody, which the FixedJoint added next needs.
        parte.AddComponent<Rigidbody>().useGravity = false;
        parte.AddComponent<FixedJoint>();
        return parte;
    }

    /// <summary>A small part that a tool lights: its box and its halo, both off until then.</summary>
    static GameObject Resaltable(string nombre, GameObject padre, Vector3 posicion, string tag)
    {
        // The box is 4 cm across.
        GameObject parte = Caja(nombre, padre, posicion, new Vector3(0.04f, 0.04f, 0.04f), tag);
        // With the collider off, raycasts miss the part and Jugador.Buscar skips it, because
        // Buscar keeps only enabled colliders. The part stays untouchable until a tool turns the
        // collider on.
        parte.GetComponent<BoxCollider>().enabled = false;
        parte.AddComponent<Halo>().enabled = false;
        return parte;
    }

    /// <summary>A tool prefab: its camera (on, or off until the tool turns it on), its animation
    /// clips, and its detector with the box the player taps, on the root or on a named child.</summary>
    static GameObject Herramienta<T>(string nombre, bool camaraEncendida, string pieza, string[] clips, Action<T, Camera> mirarCon, bool conJunta = false) where T : MonoBehaviour
    {
        GameObject raiz = Nuevo(nombre);
        // The camera sits 1 m along z from the root, which stays at the origin.
        GameObject camara = Nuevo("Camara" + nombre, raiz, new Vector3(0, 0, 1));
        // The camera and its listener are switched together, so at most one flag decides whether
        // this tool's view is the one heard and seen.
        camara.AddComponent<Camera>().enabled = camaraEncendida;
        camara.AddComponent<AudioListener>().enabled = camaraEncendida;
        // Without a named piece, the root itself carries the box, the animation and the detector.
        GameObject tocable = pieza == null ? raiz : Nuevo(pieza, raiz);
        tocable.AddComponent<BoxCollider>().size = new Vector3(0.08f, 0.08f, 0.05f);
        Animation animacion = tocable.AddComponent<Animation>();
        // These clip names are the ones the tools play, such as "arrancar_lengua" in Alicatador
        // and "cincelar" in Cincelador.
        foreach (string clip in clips) animacion.AddClip(clip, 0.5f);
        // The detector looks through the tool's own camera.
        mirarCon(tocable.AddComponent<T>(), camara.GetComponent<Camera>());
        if (conJunta) raiz.AddComponent<FixedJoint>();
        Host.Prefab(raiz);
        return raiz;
    }
}

// The nine tools of the Tortura scene, then the rules they rest on.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class HerramientasTests : Base
{
    /// <summary>
    /// Each entry gives the button that "press" uses, the key whose localized text the tutorial
    /// label must show afterwards, and a probe of whether that tool's controller reports itself
    /// active. The poison has a null key because its label is expected to stay as it was.
    /// </summary>
    static readonly (string boton, string clave, Func<bool> activa)[] Herramientas =
    {
        ("Sierra", "Sierra", () => ControladorSierra.Instance.Activado),
        ("Cincel", "Cincel", () => ControladorCincel.Instance.Activado),
        ("Cuchara", "Cuchara", () => ControladorCuchara.Instance.Activado),
        ("Cuchillo", "Cuchillo", () => ControladorCuchillo.Instance.Activado),
        ("Alicates", "Lengua", () => ControladorAlicates.Instance.Activado),
        ("Picadora", "Batidora", () => ControladorPicadora.Instance.Activado),
        ("Pelador", "Cuchilla", () => ControladorPelador.Instance.Activado),
        ("Pinzas", "Pinzas", () => ControladorPinzas.Instance.Activado),
        ("Veneno", null, () => ControladorVeneno.Instance.Activado),
    };

    /// <summary>
    /// Names of the buttons whose tool is active now, in table order, so the test below can compare
    /// the whole set at once against an exact array.
    /// </summary>
    static string[] Activas() { return Herramientas.Where(h => h.activa()).Select(h => h.boton).ToArray(); }

    // Each button after each other tool: only its tool stays on (the poison acts at once and
    // turns itself off, leaving the label as it was).
    [Fact]
    public void CadaBotonDejaActivaSoloSuHerramientaYSuTutorial()
    {
        // The scene is started once and every ordered pair is played in it. The setup tool skips
        // itself and the poison, so it is always one that stays on: 8 tools with 7 others each,
        // plus the poison after 8 others, gives 64 rounds.
        Jugador.Empezar("Tortura");
        foreach (var h in Herramientas)
            foreach (var otra in Herramientas.Where(o => o.boton != h.boton && o.clave != null))
            {
                Jugar("press " + otra.boton);
                // Read before pressing the tool under test, so that in the poison round the label
                // can be checked as unchanged.
                string antes = Tutorial;
                Jugar("press " + h.boton);
                // A tool with a key must be the only one active. The poison must leave none
                // active, so pressing it also turns off the tool pressed just before.
                Assert.Equal(h.clave == null ? new string[0] : new[] { h.boton }, Activas());
                Assert.NotNull(Tutorial);
                Assert.Equal(h.clave == null ? antes : SmartLocalization.LanguageManager.Instance.GetTextValue(h.clave), Tutorial);
            }
        // The poison is last in the table, so the final round pressed it, and its timer flag must
        // be on afterwards.
        Assert.True(ControladorVeneno.Instance.Temporizar);
    }

    [Fact]
    public void Cuchillo_SeColocaYApunala()
    {
        Tortura("press Cuchillo", "wait 1", "tap Torso");
        HerramientaPuesta("Cuchillo");
        Jugar("tap Cuchillo", "wait 2");
        Oido("sound Cuchillo", "sound Carne", "sound Dolor_inicio_", "Punalada(Clone) placed");
        // One stab paints exactly one entry of the skin's colours with the blood colour, and it
        // costs 10 points of integrity.
        Assert.Equal(1, Pintados(Sangre));
        Assert.Equal(90, Integridad);
        Assert.Null(Objeto("Cuchillo(Clone)"));
        VistaDeVuelta();
    }

    [Fact]
    public void Cincel_SeColocaYGolpea()
    {
        Tortura("press Cincel", "wait 1", "tap Torso");
        HerramientaPuesta("Cincel");
        Jugar("tap Cincel", "wait 1");
        // Unlike the knife, the chisel paints any number of blood entries but costs 8 points. This
        // 92 and the 82 reached in SegundoToqueDuranteUnaPunaladaOUnGolpeNoHaceNada both trace
        // back to a start of 100.
        Oido("sound Cincel", "sound Carne", "sound Dolor_inicio_", "Cincel(Clone) plays cincelar", "Punalada(Clone) placed");
        Assert.True(Pintados(Sangre) > 0);
        Assert.Equal(92, Integridad);
        Assert.Null(Objeto("Cincel(Clone)"));
        VistaDeVuelta();
    }

    [Fact]
    public void Cuchara_SacaElOjoYLoApunta()
    {
        Tortura("press Cuchara", "wait 1.5");
        // Choosing the spoon and waiting marks both eyes as targets by turning on their Halo.
        Assert.True(Objeto("OjoDerecho").GetComponent<Halo>().enabled && Objeto("OjoIzquierdo").GetComponent<Halo>().enabled);
        Jugar("tap OjoDerecho");
        HerramientaPuesta("Cuchara");
        Jugar("tap Cuchara", "wait 1");
        Oido("sound Cuchara", "sound Dolor_inicio_", "Sangre(Clone) placed");
        Assert.True(Pintados(Sangre) > 0);
        Assert.Equal(90, Integridad);
        // The taken eye has no live object left: Objeto also searches inactive objects, so null
        // here means it was destroyed.
        Assert.Null(Objeto("OjoDerecho"));
        Assert.Null(Objeto("Cuchara(Clone)"));
        VistaDeVuelta();
        // On a fresh head, ActualizarExtraibles must hide only the child tagged for the eye that
        // was taken, and keep the other eye and the tongue.
        GameObject cabeza = NuevaCabeza();
        ControladorExtraibles.Instance.ActualizarExtraibles(cabeza);
        Assert.False(Hijo(cabeza, "der").activeSelf);
        Assert.True(Hijo(cabeza, "izq").activeSelf && Hijo(cabeza, "lengua").activeSelf);
    }

    [Fact]
    public void Alicates_AbrenLaBocaYArrancanLaLengua()
    {
        Tortura("press Alicates", "wait 1.5");
        Transform mandibula = Objeto("Mandibula").transform;
        // Rotate in this engine sums raw degrees on eulerAngles, so 20 here and 0 after the
        // extraction mean the jaw's turns add up to exactly zero once the tongue is pulled.
        Assert.Equal(20, mandibula.eulerAngles.x);
        Assert.True(Objeto("Lengua").GetComponent<Halo>().enabled);
        Jugar("tap Lengua");
        HerramientaPuesta("Alicates");
        Jugar("tap Alicates", "wait 3");
        Oido("sound Alicates", "sound Dolor_inicio_", "Sangre(Clone) placed");
        Assert.True(Pintados(Sangre) > 0);
        Assert.Equal(90, Integridad);
        Assert.Equal(0, mandibula.eulerAngles.x);
        Assert.Null(Objeto("Lengua"));
        Assert.Null(Objeto("Alicates(Clone)"));
        VistaDeVuelta();
        GameObject cabeza = NuevaCabeza();
        ControladorExtraibles.Instance.ActualizarExtraibles(cabeza);
        Assert.False(Hijo(cabeza, "lengua").activeSelf);
        Assert.True(Hijo(cabeza, "der").activeSelf && Hijo(cabeza, "izq").activeSelf);
    }

    /// <summary>A new body object with both eyes and the tongue, tagged as on a head piece.</summary>
    static GameObject NuevaCabeza()
    {
        var cabeza = new GameObject("cabeza");
        // Each child is tagged like an eye or the tongue. Hijo finds children through
        // GetComponentsInChildren with inactive objects included, so a hidden child can still be
        // read.
        foreach (var (nombre, tag) in new[] { ("der", "ojo_der"), ("izq", "ojo_izq"), ("lengua", "lengua") })
            new GameObject(nombre) { tag = tag }.transform.parent = cabeza.transform;
        return cabeza;
    }

    [Fact]
    public void Picadora_PicaHundeYPintaLaPiel()
    {
        Tortura("press Picadora", "wait 1", "tap Torso");
        HerramientaPuesta("Picadora");
        Jugar("tap Picadora", "wait 6");
        Assert.Contains("sound Picadora", Host.Lines);
        Oido("sound Carne_picando", "sound Picadora_final", "sound Dolor_inicio_", "Picando(Clone) placed");
        // The mincer must push at least one skin vertex below z = 0.15, paint flesh colour, and
        // cost 15 points.
        Assert.Contains(Escenas.Piel.vertices, v => v.z < 0.15f);
        Assert.True(Pintados(Carne) > 0);
        Assert.Equal(85, Integridad);
        Assert.Null(Objeto("Picadora(Clone)"));
        VistaDeVuelta();
    }

    [Fact]
    public void Pelador_SigueAlDedoYSeQuitaConOtraHerramienta()
    {
        Tortura("press Pelador", "wait 1", "drag Torso");
        // FindObjectsOfType without the inactive flag, so exactly one active peeler must exist,
        // and it must hang under the torso it was dragged on.
        GameObject pelador = Assert.Single(UnityEngine.Object.FindObjectsOfType<Transform>(), t => t.name == "Pelador(Clone)").gameObject;
        Assert.Equal("Torso", pelador.transform.parent.name);
        Assert.Equal(0.2f, pelador.transform.position.x, 3);   // where the finger ended
        Assert.True(Pintados(Musculo) > 1);
        Assert.True(Integridad < 95);
        // The peeling sound must still be playing after the drag.
        Assert.True(ControladorSonidos.Instance.DameSonido("Carne_pelando").isPlaying);   // not stopped as it starts
        // Pressing another tool is what removes the peeler, and the same holds for the pliers
        // below.
        Jugar("press Sierra");
        Assert.Null(Objeto("Pelador(Clone)"));
    }

    [Fact]
    public void Pinzas_ElectrocutanMientrasSeSujetanYSeQuitanConOtraHerramienta()
    {
        Tortura("press Pinzas", "wait 1", "tap Torso");
        GameObject pinzas = Objeto("Pinzas(Clone)");
        Vector3 origen = pinzas.transform.position;
        Jugar("hold Pinzas 1");
        Oido("sound Electricidad_inicio", "sound Electricidad_loop", "HuesoDolor jolts", "sound Electricidad_final");
        Assert.Contains("sound Electricidad_loop stops", Host.Lines);
        Assert.False(ControladorSonidos.Instance.DameSonido("Electricidad_inicio").isPlaying);   // played once, not restarted each frame held
        Assert.True(Pintados(Sangre) > 0);
        Assert.InRange(Integridad, 93f, 95f);   // 0.2 on each of the 31 frames held
        // Holding the pliers shocks without moving them from where the tap put them.
        Assert.Equal(origen, pinzas.transform.position);
        Jugar("press Cuchillo");
        Assert.Null(Objeto("Pinzas(Clone)"));
    }

    [Fact]
    public void Sierra_CortaLaParteYSuTrozoCaeSinLoYaCortado()
    {
        Tortura("press Sierra", "wait 1", "tap ManoDerecha");
        // A cut turns the saw off, so it has to be pressed again before the second cut.
        Assert.False(ControladorSierra.Instance.Activado);
        Jugar("press Sierra", "tap BrazoDerecho", "wait 0.1");
        Oido("sound Sierra", "sound Dolor_inicio_", "Sangre(Clone) placed");
        Assert.True(Pintados(Sangre) > 0);
        Assert.Equal(60, Integridad);
        Assert.False(Activo("BrazoDerecho"));
        Assert.Equal(1, Cuenta("CachoBrazoDerecho(Clone) placed"));
        // The arm piece holds a copy of the hand, but that copy is inactive because the hand was
        // already cut off.
        Assert.False(Hijo(Objeto("CachoBrazoDerecho(Clone)"), "ManoDerecha").activeSelf);
    }

    [Fact]
    public void Sierra_LaCabezaLoPrimeroYLuegoLosAlicatesSobreSuTrozo()
    {
        // Here the head is tapped with no wait after pressing, unlike the other tools. The jaw
        // turns 15 and back by -15 while the pain sound ends.
        Tortura("press Sierra", "tap Cabeza", "wait 3");
        Oido("Mandibula turns 15 degrees", "sound Dolor_final_", "Mandibula turns -15 degrees");
        Assert.Equal(0, Objeto("Mandibula").transform.eulerAngles.x);
        Jugar("press Alicates", "wait 1.5");
        // The tongue that the pliers target is the one on the head piece, found by Hijo under the
        // clone.
        GameObject lengua = Hijo(Objeto("CachoCabeza(Clone)"), "Lengua");
        Assert.True(lengua.GetComponent<Halo>().enabled);
        Jugar("tap Lengua");
        // Tapping the tongue on the cut head places no pliers and keeps the tool active, and
        // integrity stays at the 80 left by the head cut.
        Assert.Null(Objeto("Alicates(Clone)"));
        Assert.True(ControladorAlicates.Instance.Activado);
        Assert.Equal(80, Integridad);
    }

    [Fact]
    public void Veneno_VomitaNumeroVomitosVecesEspaciadasYPara()
    {
        Tortura("press Veneno", "wait 0.9");
        Assert.Equal(0, Cuenta("Vomito(Clone) placed"));
        Jugar("wait 1");
        // "wait 0.9" plays 27 frames with no vomit; the next 30 frames, up to 1.9 s, bring the
        // first. The position text depends on the en-US culture set in Base: a decimal-comma
        // culture would print "0,00".
        Assert.Equal(1, Cuenta("Vomito(Clone) placed at (0.00, 1.50, 0.05)"));
        Jugar("wait 30");
        // After another 30 s there are still only three vomits, with one sound and one pain sound
        // each, and 15 points lost in all. So the count stops at three rather than growing with
        // time.
        Assert.Equal(3, Cuenta("Vomito(Clone) placed at (0.00, 1.50, 0.05)"));
        Assert.Equal(3, Cuenta("sound Vomito"));
        Assert.Equal(3, Cuenta("sound Dolor_inicio_"));
        Assert.Equal(85, Integridad);
        Assert.Null(Objeto("Vomito(Clone)"));
    }

    [Fact]
    public void SegundoToqueDuranteUnaPunaladaOUnGolpeNoHaceNada()
    {
        Tortura("press Cuchillo", "wait 1", "tap Torso", "tap Cuchillo", "tap Cuchillo", "wait 2");
        // The second tap during a stab or a blow adds no second animation and no second loss of
        // integrity.
        Assert.Equal(1, Cuenta("Hoja plays apuñalar_avance"));
        Assert.Equal(90, Integridad);
        Jugar("press Cincel", "wait 1", "tap Torso", "tap Cincel", "tap Cincel", "wait 1");
        Assert.Equal(1, Cuenta("Cincel(Clone) plays cincelar"));
        Assert.Equal(82, Integridad);
    }

    [Fact]
    public void CreaCachos_UnTrozoPorNombreYNadaParaUnNombreDesconocido()
    {
        Jugador.Empezar("Tortura");
        // Cabeza is asked for twice and Torso once. Cuenta matches by prefix, so a count of 1 for
        // "Cacho" shows that the repeated name and the torso made no piece at all.
        foreach (string nombre in new[] { "Cabeza", "Cabeza", "Torso" })
            ControladorCachosCuerpo.Instance.CreaCachos(nombre, Vector3.zero, Quaternion.identity);
        Assert.Equal(1, Cuenta("CachoCabeza(Clone) placed"));
        Assert.Equal(1, Cuenta("Cacho"));
    }

    [Fact]
    public void OjoYLenguaSacadosSiguenFueraEnElTrozoDeCabeza()
    {
        Tortura("press Cuchara", "wait 1.5", "tap OjoIzquierdo", "tap Cuchara", "wait 1.5",
            "press Alicates", "wait 1.5", "tap Lengua", "tap Alicates", "wait 1.5",
            "press Sierra", "wait 1", "tap Cabeza");
        GameObject trozo = Objeto("CachoCabeza(Clone)");
        // The piece cut from the head must keep the left eye and the tongue, both taken earlier,
        // inactive, while the untouched right eye stays active.
        Assert.False(Hijo(trozo, "OjoIzquierdo").activeSelf);
        Assert.False(Hijo(trozo, "Lengua").activeSelf);
        Assert.True(Hijo(trozo, "OjoDerecho").activeSelf);
    }
}

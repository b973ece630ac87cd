// The Tortura scene around the tools, then the rules they rest on.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Anuncios = ZendeVel.Publicidad.ControladorPublicidadDinamico;

/// <summary>
/// Drives the Tortura scene with tool presses, taps on body parts and waits, then checks the pain
/// sounds, the jaw angle, the bone jolt, the strength, the heart monitor, the camera, particles and
/// the restart and exit paths. Dolor joins the logged pain sounds in order, so a single regex can
/// check a whole sequence: start, loop, loop stop, final. Backreferences in those regexes require
/// one variant digit throughout each pain. Strength tests write m_Integridad directly before
/// acting, so that one or two hits reach zero.
/// </summary>
public class TorturaTests : Base
{
    /// <summary>
    /// Keeps only host lines that begin with "sound Dolor_", joined in log order with "|", and
    /// gives an empty string when there are none.
    /// </summary>
    static string Dolor { get { return string.Join("|", Host.Lines.Where(l => l.StartsWith("sound Dolor_"))); } }

    [Fact]
    public void Inicio_TutorialYPielRestaurada()
    {
        Jugador.Empezar("Tortura");
        // The skin is dented and bloodied, then the scene starts again, so the asserts show that a
        // new start restores every vertex to z 0.15 and every colour to white.
        HumanDeform.Instance.DeformSkin(new Vector3(0, 1, 0.15f), new Vector3(0, 0, 1), 0.03f);
        HumanDeform.Instance.ColorizeSkin(new Vector3(0, 1, 0.15f), HumanDeform.ModoColor.Sangre, 0.1f);
        Jugador.Empezar("Tortura");
        Assert.Equal("Choose a tool from the panel.", Tutorial);
        Assert.All(Escenas.Piel.vertices, v => Assert.Equal(0.15f, v.z));
        Assert.All(Escenas.Piel.colors, c => Assert.Equal(Color.white, c));
        Jugar("press Sierra", "tap BrazoIzquierdo");   // the new scene paints the same mesh
        Assert.True(Pintados(Sangre) > 0);
    }

    [Fact]
    public void Dolor_InicioBucleYFinalConBocaYConvulsiones()
    {
        // One second into the saw's pain, the jaw is held open at 15 degrees.
        Tortura("press Sierra", "tap BrazoIzquierdo", "wait 1");
        Transform mandibula = Objeto("Mandibula").transform;
        Assert.Equal(15, mandibula.eulerAngles.x);
        Assert.DoesNotContain("final", Dolor);   // 2 s of pain
        Jugar("wait 3");
        // By 4 s the pain has run its course, and \1 ties the loop, the stop and the final to the
        // start's digit.
        Assert.Matches(@"^sound Dolor_inicio_(\d)\|sound Dolor_bucle_\1\|sound Dolor_bucle_\1 stops\|sound Dolor_final_\1$", Dolor);
        Assert.Equal(0, mandibula.eulerAngles.x);
        Oido("HuesoDolor jolts");
        // A positive z velocity on HuesoDolor shows the jolt logged at the end of the pain.
        Assert.True(Objeto("HuesoDolor").GetComponent<Rigidbody>().velocity.z > 0);
    }

    [Fact]
    public void Dolor_NuevoMientrasSuenaElFinalDelAnteriorSuenaEntero()
    {
        // Waiting 2.2 s passes the 2 s pain, so the first final sound is already playing when the
        // second cut lands.
        Tortura("press Sierra", "tap BrazoDerecho", "wait 2.2");
        Assert.Matches(@"\|sound Dolor_final_\d$", Dolor);   // the first pain's final sound plays
        Jugar("press Sierra", "tap BrazoIzquierdo", "wait 6");
        // The second pain gets its own group \2, so its digit may differ, and the first final is
        // logged once, in full, before the second start.
        Assert.Matches(@"^sound Dolor_inicio_(\d)\|sound Dolor_bucle_\1\|sound Dolor_bucle_\1 stops\|sound Dolor_final_\1\|" +
            @"sound Dolor_inicio_(\d)\|sound Dolor_bucle_\2\|sound Dolor_bucle_\2 stops\|sound Dolor_final_\2$", Dolor);
        Assert.Equal(0, Objeto("Mandibula").transform.eulerAngles.x);
    }

    [Fact]
    public void Resistencia_BajaHastaCeroYElMonitorLoMuestra()
    {
        Jugador.Empezar("Tortura");
        Assert.Equal("70 BPM", Escenas.Monitor.text);
        // Starting from 30, each saw hit takes 20 here: 30 to 10, then 0.
        Escenas.Resistencia.m_Integridad = 30;
        Jugar("press Sierra", "tap BrazoIzquierdo", "wait 0.1");
        Assert.Equal(10, Integridad);
        Assert.False(Escenas.Resistencia.Muerto);
        // With 20 lost of 30, the formula gives 143.3, and only the integer 143 is shown.
        Assert.Equal("143 BPM", Escenas.Monitor.text);   // 70 + 110 * 20 / 30
        Jugar("press Sierra", "tap BrazoDerecho", "wait 0.1");
        Assert.Equal(0, Integridad);
        Assert.True(Escenas.Resistencia.Muerto);
        // At zero strength the monitor shows 0 instead of following the formula, which would give
        // 180.
        Assert.Equal("0 BPM", Escenas.Monitor.text);
    }

    [Fact]
    public void Muerte_ParaElDolorEnElActo()
    {
        Tortura("press Cuchillo", "wait 1", "tap Torso");
        // Setting the strength to 5 makes the next knife tap fatal.
        Escenas.Resistencia.m_Integridad = 5;
        Jugar("tap Cuchillo", "wait 0.7");
        Assert.True(Escenas.Resistencia.Muerto);
        // Death stops the start sound as soon as it happens, and no loop follows.
        Assert.Matches(@"^sound Dolor_inicio_(\d)\|sound Dolor_inicio_\1 stops$", Dolor);
        Transform mandibula = Objeto("Mandibula").transform;
        Assert.Equal(0, mandibula.eulerAngles.x);
        // The velocity captured at death must be unchanged 3 s later, so no further jolt is
        // applied.
        Vector3 sacudida = Objeto("HuesoDolor").GetComponent<Rigidbody>().velocity;
        Jugar("wait 3");
        Assert.DoesNotContain("bucle", Dolor);
        Assert.DoesNotContain("final", Dolor);
        Assert.Equal(sacudida, Objeto("HuesoDolor").GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void Camara_LejosCercaYCercaDeLosOjos()
    {
        Jugador.Empezar("Tortura");
        // The camera starts at the far position. The knife moves it closer, the spoon moves it up
        // near the eyes, and tapping an eye brings it back after 1.5 s.
        Assert.Equal(new Vector3(0, 1, 4), Escenas.Camara.position);
        Jugar("press Cuchillo", "wait 1");
        Assert.Equal(new Vector3(0, 1, 2.5f), Escenas.Camara.position);
        Jugar("press Cuchara", "wait 1.5");
        Assert.Equal(new Vector3(0, 1.6f, 1.2f), Escenas.Camara.position);
        Jugar("tap OjoDerecho", "wait 1.5");
        Assert.Equal(new Vector3(0, 1, 4), Escenas.Camara.position);
    }

    [Fact]
    public void Particula_DejaDeEmitirTrasSuTiempoYSeQuita2sDespues()
    {
        Jugador.Empezar("Tortura");
        ControladorParticulas.Instance.InstanciaParticula("Sangre", Vector3.zero, Quaternion.identity);
        Jugar("wait 0.9");
        // Emission stops between 0.9 s and 1.1 s after the spawn, and the clone is removed between
        // 2.9 s and 3.1 s.
        Assert.Equal(0, Cuenta("Sangre(Clone) stops emitting"));
        Jugar("wait 0.2");
        Assert.Equal(1, Cuenta("Sangre(Clone) stops emitting"));
        Jugar("wait 1.8");
        Assert.NotNull(Objeto("Sangre(Clone)"));
        Jugar("wait 0.2");
        Assert.Null(Objeto("Sangre(Clone)"));
    }

    [Fact]
    public void Reiniciar_AnuncioYEscenaNueva()
    {
        Tortura("press Sierra", "tap BrazoIzquierdo", "press Reiniciar");
        Assert.Equal(1, Anuncios.AnunciosMostrados);
        // The count of 2 includes the scene's first load, and the reload restores strength to 100,
        // brings back the arm and clears the blood.
        Assert.Equal(2, Cuenta("scene Tortura loaded"));
        Assert.Equal(100, Integridad);
        Assert.True(Activo("BrazoIzquierdo"));
        Assert.Equal(0, Pintados(Sangre));
    }

    [Fact]
    public void Reiniciar_SinAnuncioConNoads1()
    {
        // With noads set to 1, restarting skips the ad but still reloads the scene.
        SecPlayerPrefs.SecurePlayerPrefs.SetInt("noads", 1);
        Tortura("press Reiniciar");
        Assert.Equal(0, Anuncios.AnunciosMostrados);
        Assert.Equal(2, Cuenta("scene Tortura loaded"));
    }

    [Fact]
    public void Salir_VuelveAlMenu()
    {
        Tortura("press Salir");
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
    }
}

// The Menu scene, then the store, language and light rules they rest on.
using System.Globalization;
using System.IO;
using SecPlayerPrefs;
using SmartLocalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Anuncios = ZendeVel.Publicidad.ControladorPublicidadDinamico;

/// <summary>
/// Drives the Menu scene by starting it through Jugador, feeding script steps to Jugar and then
/// checking buttons, saved preferences, the active scene and the lines the host logs. Before
/// Jugador.Empezar, several tests seed state so that the scene's startup reaction can be checked: a
/// preference, an owned store item, a culture, or static flags that are cleared. The light tests
/// skip the script and step frames with Host.Frame, reading the light controller's public fields
/// between frames.
/// </summary>
public class MenuTests : Base
{
    /// <summary>
    /// The name is read again on every access, so an assert made after a wait sees any scene
    /// change.
    /// </summary>
    static string Escena { get { return SceneManager.GetActiveScene().name; } }

    [Fact]
    public void Empezar_GuardaYCargaTorturaTrasLaEspera()
    {
        Jugador.Empezar("Menu");
        // With the file deleted first, finding noads=0 later shows that pressing Empezar wrote it,
        // not an earlier run.
        File.Delete("secure.prefs");
        Jugar("press Empezar");
        Assert.False(Boton("Empezar").interactable);
        Assert.False(Boton("Salir").interactable);
        Assert.Contains("noads=0", File.ReadAllLines("secure.prefs"));
        Assert.True(Activo("PantallaCarga"));
        // The two waits bracket the load: at 1.8 s the Menu is still active, and by 2.1 s Tortura
        // has replaced it.
        Jugar("wait 1.8");
        Assert.Equal("Menu", Escena);
        Jugar("wait 0.3");
        Assert.Equal("Tortura", Escena);
    }

    [Fact]
    public void SalirOAtras_PreguntaNoVuelveSiSale()
    {
        Jugador.Empezar("Menu");
        Jugar("press Salir");
        Assert.False(Boton("Empezar").interactable || Boton("Salir").interactable);
        Oido("dialog \"Exit\"");
        Jugar("answer no");
        Assert.True(Boton("Empezar").interactable && Boton("Salir").interactable);
        // Back opens the same question as Salir, and quit is requested only after a yes.
        Jugar("back");
        Assert.False(Boton("Empezar").interactable || Boton("Salir").interactable);
        Assert.False(Application.quitRequested);
        Jugar("answer yes");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void NoAds_SinPagoNadaCambiaPagadaOcultaYQuitaAnuncios()
    {
        SecurePlayerPrefs.SetInt("noads", 1);   // not owned in the store: back to 0
        Jugador.Empezar("Menu");
        Assert.True(Activo("NoAds"));
        Assert.Equal(0, SecurePlayerPrefs.GetInt("noads"));
        // No purchase is set to succeed, so this press leaves both the button and the preference
        // unchanged.
        Jugar("press NoAds");
        Assert.True(Activo("NoAds"));
        Assert.Equal(0, SecurePlayerPrefs.GetInt("noads"));
        // This arms only the next purchase, so the second press hides the button and stores 1.
        AndroidInAppPurchaseManager.TestSucceedNextPurchase();
        Jugar("press NoAds");
        Assert.False(Activo("NoAds"));
        Assert.Equal(1, SecurePlayerPrefs.GetInt("noads"));
    }

    [Fact]
    public void YaComprado_OcultaElBotonAlArrancar()
    {
        // The store item id is no_ads, while the preference key is noads.
        AndroidInAppPurchaseManager.TestMarkOwned("no_ads");
        Jugador.Empezar("Menu");
        Assert.False(Activo("NoAds"));
        Assert.Equal(1, SecurePlayerPrefs.GetInt("noads"));
    }

    [Fact]
    public void Arranque_ModoInmersivoAnunciosEIdiomaDelDispositivo()
    {
        // All three are cleared so that the asserts show the Menu's own startup sets them again.
        ImmersiveMode.Instance.IsEnabled = false;
        Anuncios.Inicializado = false;
        Anuncios.ADCOLONY_APP_ID = null;
        Cultura("es-ES");
        Jugador.Empezar("Menu");
        Assert.True(ImmersiveMode.Instance.IsEnabled);
        Assert.True(Anuncios.Inicializado);
        Assert.NotNull(Anuncios.ADCOLONY_APP_ID);
        Assert.Equal("Elige una herramienta del panel.", LanguageManager.Instance.GetTextValue("TutorialInicio"));
    }

    [Fact]
    public void Idioma_SinArchivoEsInglesEnMenuYEnTortura()
    {
        // Started directly in Tortura, the texts follow the culture: es-ES gives Spanish and fr-FR
        // gives English.
        Cultura("es-ES");
        Jugador.Empezar("Tortura");
        Assert.Equal("Elige una herramienta del panel.", Tutorial);
        Cultura("fr-FR");
        Jugador.Empezar("Tortura");
        Assert.Equal("Choose a tool from the panel.", Tutorial);
        // A second Menu start under fr-FR must replace the Spanish texts loaded by the first
        // start.
        Cultura("es-ES");
        Jugador.Empezar("Menu");
        Cultura("fr-FR");
        Jugador.Empezar("Menu");
        Assert.Equal("Choose a tool from the panel.", LanguageManager.Instance.GetTextValue("TutorialInicio"));
    }

    [Fact]
    public void Luz_RafagasDeParpadeosQueAcabanEn06()
    {
        Jugador.Empezar("Menu");
        ControladorLuzMenu luz = Object.FindObjectsOfType<ControladorLuzMenu>()[0];
        int rafagas = 0;
        // The loop runs at least 300 frames and keeps going while a burst is under way, so it
        // never stops mid-burst and every burst it counts has ended.
        for (int i = 0; i < 300 || luz.m_activadoparpadeo; i++)
        {
            bool parpadeaba = luz.m_activadoparpadeo;
            Host.Frame(Jugador.Fotograma);
            // A burst ends on the frame where m_activadoparpadeo goes from true to false, and the
            // intensity must be exactly 0.6 at that point.
            if (parpadeaba && !luz.m_activadoparpadeo)
            {
                rafagas++;
                Assert.Equal(0.6f, luz.m_luz.intensity);
            }
        }
        Assert.True(rafagas >= 4, rafagas + " bursts in 10 s");
        // m_vecesparpadeo (4) random steps, then back to 0.6, in every burst
        Assert.Equal(5 * rafagas, Cuenta("light Luz"));
    }

    // Regression for `< 0`: frames of 1/8 s bring the 1/4 s flicker timer to exactly 0.
    [Fact]
    public void Luz_SigueParpadeandoSiElTemporizadorLlegaJustoACero()
    {
        Jugador.Empezar("Menu");
        Object.FindObjectsOfType<ControladorLuzMenu>()[0].m_TiempoParpadeo = 0.25f;
        // Eighty frames of 0.125 s add up to 10 s, and the 0.25 s timer reaches exactly zero on
        // every second frame; ten or more changes show that the flicker goes on past those points.
        for (int i = 0; i < 80; i++) Host.Frame(0.125f);
        Assert.True(Cuenta("light Luz") >= 10, Cuenta("light Luz") + " light changes in 10 s");
    }
}

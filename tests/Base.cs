// Shared start for every test: plug-ins back to unpaid and empty, English culture, and helpers
// that read what the player would see and hear.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public abstract class Base : IDisposable
{
    public static readonly Color Sangre = new Color(0.5f, 0f, 0f), Musculo = new Color(0.7f, 0.2f, 0.2f), Carne = new Color(0.85f, 0.45f, 0.4f);
    readonly CultureInfo cultura = CultureInfo.CurrentCulture;

    protected Base()
    {
        AndroidInAppPurchaseManager.TestReset();
        SecPlayerPrefs.SecurePlayerPrefs.DeleteAll();
        ZendeVel.Publicidad.ControladorPublicidadDinamico.AnunciosMostrados = 0;
        Cultura("en-US");
    }

    public void Dispose() { CultureInfo.CurrentCulture = cultura; }

    protected static void Cultura(string nombre) { CultureInfo.CurrentCulture = new CultureInfo(nombre); }

    protected static void Jugar(params string[] ordenes) { foreach (string o in ordenes) Jugador.Ejecutar(o); }

    protected static void Tortura(params string[] ordenes) { Jugador.Empezar("Tortura"); Jugar(ordenes); }

    protected static int Cuenta(string inicio) { return Host.Lines.Count(l => l.StartsWith(inicio)); }

    protected static void Oido(params string[] inicios)
    {
        foreach (string i in inicios) Assert.Contains(Host.Lines, l => l.StartsWith(i));
    }

    /// <summary>The newest live object of that name in the scene, or null.</summary>
    protected static GameObject Objeto(string nombre)
    {
        return UnityEngine.Object.FindObjectsOfType<Transform>(true).Select(t => t.gameObject).LastOrDefault(g => g.name == nombre);
    }

    protected static GameObject Hijo(GameObject padre, string nombre)
    {
        return padre.GetComponentsInChildren<Transform>(true).First(t => t.name == nombre).gameObject;
    }

    protected static bool Activo(string nombre) { return Objeto(nombre).activeSelf; }

    protected static Button Boton(string nombre) { return Objeto(nombre).GetComponent<Button>(); }

    protected static float Integridad { get { return Escenas.Resistencia.m_Integridad; } }

    protected static string Tutorial { get { return ControladorGUI.Instance.m_labelTutorial.text; } }

    protected static int Pintados(Color c) { return Escenas.Piel.colors.Count(x => x.Equals(c)); }

    /// <summary>The main camera and the tool panel are back after a tool's work.</summary>
    protected static void VistaDeVuelta()
    {
        Assert.True(Activo("Main Camera"));
        Assert.True(Activo("PanelHerramientas"));
    }

    /// <summary>A tool was placed: its camera on, the main camera and the panel off.</summary>
    protected static void HerramientaPuesta(string herramienta)
    {
        Assert.NotNull(Objeto(herramienta + "(Clone)"));
        Camera camara = Objeto("Camara" + herramienta).GetComponent<Camera>();
        Assert.True(camara.enabled && camara.gameObject.activeInHierarchy);
        Assert.False(Activo("Main Camera"));
        Assert.False(Activo("PanelHerramientas"));
    }
}

// The host's part: feeds the game a player's commands as the phone's touches and keys, plays the
// frames between them, and prints a status line after each command.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Jugador
{
    public const float Fotograma = 1f / 30;

    /// <summary>Empties the engine and loads the named scene, as the game's start does with Menu.</summary>
    public static void Empezar(string escena)
    {
        Host.Reset();
        Escenas.Registrar();
        SceneManager.LoadSceneAsync(escena);
        Host.Frame(Fotograma);
    }

    public static void Ejecutar(string linea)
    {
        string[] partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (partes.Length == 0) return;
        Console.WriteLine("> " + linea.Trim());
        string arg = partes.Length > 1 ? partes[1] : "";
        float segundos;
        switch (partes[0])
        {
            case "press": Pulsar(arg); break;
            case "tap": Tocar(arg, 0); break;
            case "hold":
                if (partes.Length > 2 && float.TryParse(partes[2], NumberStyles.Float, CultureInfo.InvariantCulture, out segundos)) Tocar(arg, segundos);
                else Console.WriteLine("hold needs an object and seconds");
                break;
            case "drag": Arrastrar(arg); break;
            case "back":
                Input.PressBack();
                Host.Frame(Fotograma);
                break;
            case "answer":
                if (AndroidDialog.Current == null) Console.WriteLine("no dialog is open");
                else if (arg != "yes" && arg != "no") Console.WriteLine("answer yes or no");
                else AndroidDialog.Current.Answer(arg == "yes" ? AndroidDialogResult.YES : AndroidDialogResult.NO);
                Host.Frame(Fotograma);
                break;
            case "wait":
                if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out segundos)) Host.Play(segundos);
                else Console.WriteLine("wait needs seconds");
                break;
            default:
                Console.WriteLine("unknown command: " + partes[0]);
                break;
        }
        Console.WriteLine(Estado());
    }

    static void Pulsar(string nombre)
    {
        Button boton = UnityEngine.Object.FindObjectsOfType<Button>(true).LastOrDefault(b => b.name == nombre);
        if (boton == null) Console.WriteLine("no button " + nombre);
        else if (!boton.gameObject.activeInHierarchy) Console.WriteLine("button " + nombre + " is hidden");
        else if (!boton.interactable) Console.WriteLine("button " + nombre + " is disabled");
        else boton.onClick.Invoke();
        Host.Frame(Fotograma);
    }

    /// <summary>A finger on the object, for one frame or held for the given seconds, then lifted.</summary>
    static void Tocar(string nombre, float segundos)
    {
        BoxCollider caja = Buscar(nombre);
        if (caja == null) return;
        Vector2 punto = Camara().WorldToScreenPoint(caja.transform.position + caja.center);
        Input.SetTouch(TouchPhase.Began, punto);
        Host.Frame(Fotograma);
        for (int i = 0; i < Math.Round(segundos / Fotograma); i++)
        {
            Input.SetTouch(TouchPhase.Stationary, punto);
            Host.Frame(Fotograma);
        }
        if (segundos > 0) Host.Frame(Fotograma);
    }

    /// <summary>A finger drawn across the object, from one side of it to the other.</summary>
    static void Arrastrar(string nombre)
    {
        BoxCollider caja = Buscar(nombre);
        if (caja == null) return;
        Camera camara = Camara();
        Vector3 centro = caja.transform.position + caja.center;
        Input.SetTouch(TouchPhase.Began, camara.WorldToScreenPoint(centro));
        Host.Frame(Fotograma);
        for (int i = -4; i <= 4; i++)
        {
            Input.SetTouch(TouchPhase.Moved, camara.WorldToScreenPoint(centro + new Vector3(caja.size.x * i / 10, 0, 0)));
            Host.Frame(Fotograma);
        }
        Host.Frame(Fotograma);
    }

    /// <summary>The box the player can touch on the named object, or on one beneath it; the newest
    /// first, the object's own box before its children's.</summary>
    static BoxCollider Buscar(string nombre)
    {
        BoxCollider[] cajas = UnityEngine.Object.FindObjectsOfType<BoxCollider>().Where(c => c.enabled).ToArray();
        BoxCollider caja = cajas.LastOrDefault(c => EsLlamado(c.transform, nombre))
            ?? cajas.LastOrDefault(c => c.transform.parent != null && Ancestros(c.transform.parent).Any(t => EsLlamado(t, nombre)));
        if (caja == null) Console.WriteLine("nothing to touch called " + nombre);
        return caja;
    }

    static bool EsLlamado(Transform t, string nombre) { return t.name == nombre || t.name == nombre + "(Clone)"; }

    static System.Collections.Generic.IEnumerable<Transform> Ancestros(Transform t)
    {
        for (; t != null; t = t.parent) yield return t;
    }

    /// <summary>The view the player sees: a tool's camera when one is on, else the main camera.</summary>
    static Camera Camara()
    {
        Camera[] camaras = UnityEngine.Object.FindObjectsOfType<Camera>().Where(c => c.enabled).ToArray();
        return camaras.LastOrDefault(c => c.name != "Main Camera") ?? camaras.FirstOrDefault();
    }

    public static string Estado()
    {
        string escena = SceneManager.GetActiveScene().name;
        if (escena != "Tortura") return "[" + escena + "]";
        int pintados = Escenas.Piel.colors.Count(c => !c.Equals(Color.white));
        return $"[Tortura] integrity {Escenas.Resistencia.m_Integridad:0.#} | monitor {Escenas.Monitor.text} | skin painted {pintados} | camera at {Escenas.Camara.position}";
    }
}

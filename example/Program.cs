// The start: plays the game from a player's commands, one a line on standard input (see README).
using System;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        Jugador.Empezar("Menu");
        Console.WriteLine(Jugador.Estado());
        string linea;
        while (!Application.quitRequested && (linea = Console.ReadLine()) != null)
        {
            Jugador.Ejecutar(linea);
        }
    }
}

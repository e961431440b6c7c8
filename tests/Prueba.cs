using System;
using System.IO;
using UnityEngine.UI;
using Xunit;

// The state and the scene are static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the program as the README does, in a folder of its own, and drives it with the
/// start's own commands.
/// </summary>
public abstract class Prueba : IDisposable
{
    protected readonly string Carpeta = Path.Combine(Path.GetTempPath(), "chuki-" + Guid.NewGuid().ToString("N"));
    protected readonly StringWriter Salida = new StringWriter();
    protected Anfitrion Juego;

    protected string Iniciar()
    {
        Juego = new Anfitrion(Carpeta, Salida);
        return Salida.ToString();
    }

    /// <summary>
    /// A game of three players, rivals A and B, and five turns, set up through the setup screens;
    /// it stops at the start of the first turn.
    /// </summary>
    protected void Partida()
    {
        Iniciar();
        Ejecutar("CargarEscena Jugar", "txtNumJugadores=3", "GuardarNumJugadores", "CargarEscena Jugar2",
            "txtJug[0]=A", "GuardarInicialJugadores 0", "txtJug[1]=B", "GuardarInicialJugadores 1",
            "ClicColor 0", "CargarEscena FInicio");
    }

    protected string Ejecutar(params string[] aLineas)
    {
        Salida.GetStringBuilder().Clear();
        foreach (string sLinea in aLineas)
            Juego.Ejecutar(sLinea);
        return Salida.ToString();
    }

    protected T Campo<T>(string sNombre)
    {
        return (T)Juego.Campos[sNombre];
    }

    protected string Texto(string sNombre)
    {
        return Campo<Text>(sNombre).text;
    }

    public void Dispose()
    {
        Directory.Delete(Carpeta, true);
    }
}

/*
 * Tests the screens before a game: the prebuilt decks in Mazo, and the setup screens Jugar and
 * Jugar2. These store the name and initial, the numbers of players and turns, the rivals' initials
 * and the colors. Cuenta counts how many deck cards hold each value asked for.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PreparacionTest : Prueba
{
    /// <summary>
    /// Gives one count per value, in the order given: after MonoRojo, Cuenta(2, 7) is 28 and 12.
    /// </summary>
    int[] Cuenta(params int[] aTipos)
    {
        return aTipos.Select(t => EstadoChuki.E.Mazo.Count(c => c == t)).ToArray();
    }

    [Fact]
    public void CadaMazoPregeneradoLlenaLasCuarentaCartasYVuelveACargarMazo()
    {
        Iniciar();
        Ejecutar("CargarEscena Mazo", "Pregenerados");

        // Choosing a prebuilt deck reloads Mazo, seen in the "== Mazo" line Cargar prints.
        Assert.Contains("== Mazo", Ejecutar("MonoRojo"));
        Assert.Equal(new[] { 28, 12 }, Cuenta(2, 7));
        Assert.Equal("Carta_7", Campo<Button[]>("Cartas")[39].GetComponent<Image>().sprite.name);
        Ejecutar("BiBlancoAzul");
        Assert.Equal(new[] { 14, 14, 6, 6 }, Cuenta(0, 4, 5, 9));
        Ejecutar("NegroSplashVerde");
        Assert.Equal(new[] { 22, 6, 11, 1 }, Cuenta(1, 3, 6, 8));
    }

    [Fact]
    public void LaPrimeraPantallaGuardaLosDatosYPideDosJugadores()
    {
        Iniciar();
        // An empty name and initial are stored as "????" and "?".
        Ejecutar("CargarEscena Jugar", "txtNombre=", "GuardarNombre", "txtInicial=", "GuardarInicial");
        Assert.Equal(("????", "?"), (EstadoChuki.E.Nombre, EstadoChuki.E.Inicial));
        Ejecutar("txtInicial=Q", "GuardarInicial");
        Assert.Equal("Q", EstadoChuki.E.Inicial);

        Ejecutar("txtNumJugadores=1", "GuardarNumJugadores", "CargarEscena Jugar2");
        // One player is refused: Jugar2 isn't loaded, and lblError explains why.
        Assert.Equal("Jugar", Juego.Escena);
        Assert.Equal("MINIMO 2\nJUGADORES!", Texto("lblError"));

        Ejecutar("txtNumJugadores=3", "GuardarNumJugadores", "txtNumTurnos=4", "GuardarNumTurnos", "CargarEscena Jugar2");
        Assert.Equal("Jugar2", Juego.Escena);
        Assert.Equal(("Jugadores: 3", "Turnos: 4"), (Texto("lblNumJugadores"), Texto("lblNumTurnos")));
        // Three players show two txtJug fields, one fewer than the count.
        Assert.Equal(new[] { true, true, false, false }, Campo<InputField[]>("txtJug").Select(t => t.gameObject.activeSelf));
    }

    [Fact]
    public void LaSegundaPantallaGuardaLosRivalesYOfreceLosColoresDelMazo()
    {
        Iniciar();
        // txtJug[i] writes one element of the array, and an empty initial is stored as "?".
        Ejecutar("CargarEscena Jugar2", "txtJug[0]=A", "GuardarInicialJugadores 0", "txtJug[1]=", "GuardarInicialJugadores 1");
        Assert.Equal(new[] { "A", "?" }, EstadoChuki.E.IniJug.Take(2));
        Assert.All(Campo<Button[]>("cmdColor"), c => Assert.True(c.gameObject.activeSelf));
        // cmdOk starts hidden because it is in Ocultos, and it appears once a color is chosen.
        Assert.False(Campo<Button>("cmdOk").gameObject.activeSelf);

        // Choosing color 0 and then color 2 leaves only Colores[2] at 1 and disables button 2, so
        // the second pick replaces the first.
        Ejecutar("ClicColor 0", "ClicColor 2");
        Assert.Equal(new[] { 0, 0, 1, 0, 0 }, EstadoChuki.E.Colores);
        Assert.True(Campo<Button>("cmdOk").gameObject.activeSelf);
        Assert.Equal(new[] { true, true, false, true, true }, Campo<Button[]>("cmdColor").Select(c => c.interactable));

        Ejecutar("CargarEscena Menu", "CargarEscena Mazo", "MonoRojo", "CargarEscena Menu", "CargarEscena Jugar2");
        // After MonoRojo, only cmdColor[2] is offered, so the colors on offer follow the saved
        // deck.
        Assert.Equal(new[] { false, false, true, false, false }, Campo<Button[]>("cmdColor").Select(c => c.gameObject.activeSelf));
    }
}

/*
 * Tests combat in two parts. First the FCombate buttons that edit the rivals' entries, and the
 * confirm panel that stores them. Then the scoring done while FFinTurno loads. Fin sets lives to
 * 10, zeroes both captures, writes the cards, target and rival entries, loads FFinTurno and reads
 * the results back. Each case therefore starts clean whatever the previous call left.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CombateTest : Prueba
{
    /// <summary>
    /// Plays the end of turn with the player's cards shown (blue, black, red, green, white) against
    /// the chosen rival, and what the rivals entered at FCombate; gives back lives and captures.
    /// </summary>
    (int, int, int) Fin(int[] aAcciones, int iObjetivo = 1, int iNegroIzq = 0, int iRojoIzq = 0, int iNegroDer = 0, int iRojoDer = 0, int iVerde = 0)
    {
        EstadoChuki E = EstadoChuki.E;
        E.Vidas = 10;
        E.RobJug[0] = 0;
        E.RobJug[1] = 0;
        aAcciones.CopyTo(E.AccionesJugadas, 0);
        E.ObjetivoElegido = iObjetivo;
        E.CombateNegroIzq = iNegroIzq;
        E.CombateRojoIzq = iRojoIzq;
        E.CombateNegroDer = iNegroDer;
        E.CombateRojoDer = iRojoDer;
        E.CombateVerde = iVerde;
        // Scoring happens while the scene loads, so the values can be read as soon as Ejecutar
        // returns.
        Ejecutar("CargarEscena FFinTurno");
        return (E.Vidas, E.RobJug[0], E.RobJug[1]);
    }

    [Fact]
    public void ElCombateGuardaLoQueSeConfirmaYDeshacerVuelveACero()
    {
        Partida();
        EstadoChuki.E.AccionesJugadas[1] = 1;
        // Raises left red to 2 and leaves with clicRojoIzqSalir. The disabled button and
        // CombateRojoIzq still at 0 show that nothing is stored before confirming.
        Ejecutar("CargarEscena FCombate", "clicRojoIzq", "clicMasRojoIzq", "clicMasRojoIzq", "clicRojoIzqSalir");
        Assert.True(Campo<GameObject>("tabVerde").activeSelf);
        Assert.Equal("<SIZE=32>DEFENSA</SIZE>[A]", Texto("lblVerde"));
        Assert.Equal("2", Campo<Button>("cmdRojoIzq").GetComponentInChildren<Text>().text);
        Assert.False(Campo<Button>("cmdRojoIzq").interactable);
        Assert.Equal(0, EstadoChuki.E.CombateRojoIzq);

        // Undo puts the button back to 0.
        Ejecutar("Undo", "clicRojoIzqSalir");
        Assert.Equal("0", Campo<Button>("cmdRojoIzq").GetComponentInChildren<Text>().text);

        EstadoChuki.E.AccionesJugadas[1] = 0;
        // A fresh load starts from zero, and clicMenosRojoIzq at 0 is expected to leave left red
        // at 0, not below.
        Ejecutar("CargarEscena FCombate", "clicMasNegroDer", "clicMasVerde", "clicMasVerde", "clicMasAzul", "clicMenosRojoIzq", "clicOk");
        Assert.True(Campo<GameObject>("PanelFinCombate").activeSelf);
        Ejecutar("clicFinCombateSi");
        Assert.Equal("FFinTurno", Juego.Escena);
        EstadoChuki E = EstadoChuki.E;
        // Tuple order: left red, right red, left black, right black, green, blue.
        Assert.Equal(new[] { 0, 0, 0, 1, 2, 1 }, new[] { E.CombateRojoIzq, E.CombateRojoDer, E.CombateNegroIzq, E.CombateNegroDer, E.CombateVerde, E.CombateAzul });
    }

    [Fact]
    public void ElNegroQueEntraPorLaIzquierdaQuitaPuntosDeAmbosRivales()
    {
        Partida();
        Ejecutar("CargarEscena FCombate", "clicNegroIzq");
        Ejecutar(Enumerable.Repeat("clicMasNegroIzq", 20).ToArray());
        Ejecutar("clicNegroIzqSalir", "clicOk", "clicFinCombateSi");

        Assert.Equal("FFinTurno", Juego.Escena);
        // Twenty left-black points total -20, and both captures are negative, so black entering on
        // the left takes from both rivals.
        Assert.Equal(-20, EstadoChuki.E.RobJug[0] + EstadoChuki.E.RobJug[1]);
        Assert.True(EstadoChuki.E.RobJug[0] < 0 && EstadoChuki.E.RobJug[1] < 0);
    }

    [Fact]
    public void LasCartasDelJugadorDanVidasYAtacanAlRivalElegido()
    {
        Partida();
        // Two white cards take lives from 10 to 12 and leave both captures at 0.
        Assert.Equal((12, 0, 0), Fin(new[] { 0, 0, 0, 0, 2 }));
        Assert.True(Campo<GameObject>("TabBlanco").activeSelf);

        (int iVidas, int iRob0, int iRob1) = Fin(new[] { 3, 0, 0, 0, 0 });
        Assert.Equal((8, 3), (iVidas, iRob0 + iRob1));

        // Two black against rival green 1 at target 1: lives 9, RobJug[1] is 1, and the message is
        // WIN!.
        Assert.Equal((9, 0, 1), Fin(new[] { 0, 2, 0, 0, 0 }, iVerde: 1));
        Assert.Equal("WIN!", Texto("lblMsgNegro"));

        // Adding one red against green 2 keeps lives at 10, with black tied and red winning.
        Assert.Equal((10, 0, 1), Fin(new[] { 0, 2, 1, 0, 0 }, iVerde: 2));
        Assert.Equal(("TIE!", "WIN!"), (Texto("lblMsgNegro"), Texto("lblMsgRojo")));

        (iVidas, iRob0, iRob1) = Fin(new[] { 0, 1, 1, 0, 0 }, iVerde: 3);
        Assert.Equal((9, -2), (iVidas, iRob0 + iRob1));
        Assert.Equal(("LOSS!", "LOSS!"), (Texto("lblMsgNegro"), Texto("lblMsgRojo")));
    }

    [Fact]
    public void LosAtaquesDeLosRivalesCuestanVidasYPuntosOLosGanaLaDefensa()
    {
        Partida();
        (int iVidas, int iRob0, int iRob1) = Fin(new[] { 0, 0, 0, 1, 0 }, iNegroIzq: 3, iRojoIzq: 2);
        Assert.Equal((8, -2), (iVidas, iRob0 + iRob1));
        Assert.Equal("LOSS!", Texto("lblIzqMsg"));

        // Three green against 1 and 1: lives 9, left capture +2, WIN!; two green against 1 and 2
        // gives TIE!, lives 8, left +1.
        Assert.Equal((9, 2, 0), Fin(new[] { 0, 0, 0, 3, 0 }, iNegroIzq: 1, iRojoIzq: 1));
        Assert.Equal("WIN!", Texto("lblIzqMsg"));

        Assert.Equal((8, 1, 0), Fin(new[] { 0, 0, 0, 2, 0 }, iNegroIzq: 1, iRojoIzq: 2));
        Assert.Equal("TIE!", Texto("lblIzqMsg"));

        (iVidas, iRob0, iRob1) = Fin(new[] { 0, 0, 0, 0, 0 }, iRojoIzq: 1, iRojoDer: 1);
        Assert.Equal((8, 1), (iVidas, iRob0 + iRob1));
        Assert.True(Campo<GameObject>("Tab2Hit").activeSelf);

        Assert.Equal((11, 0, 0), Fin(new[] { 0, 0, 0, 1, 0 }));
        Assert.True(Campo<GameObject>("Tab0Hit").activeSelf);
    }

    [Fact]
    public void ElFinDePartidaApuntaLaPartidaYVuelveAlMenu()
    {
        Partida();
        // Aborting returns to Menu without counting the game or writing Registro.
        Ejecutar("clicFin", "Abortar");
        Assert.Equal("Menu", Juego.Escena);
        Assert.Equal((0, 0), (EstadoChuki.E.PartidasJugadas, EstadoChuki.E.PartidasGanadas));
        Assert.All(EstadoChuki.E.Registro, s => Assert.Equal("?", s));

        // The expected record starts with today's date in the current culture's month names.
        string sFecha = DateTime.Now.ToString("dd MMMM yyyy");
        // With 105 games played, the record is expected at Registro[5], and the next one at
        // Registro[6].
        EstadoChuki.E.PartidasJugadas = 105;
        Ejecutar("CargarEscena FInicio", "clicFin", "clicSi", "txtNombre=Bea", "clicNoGanador");
        Assert.Equal(sFecha + ": 3J Bea", EstadoChuki.E.Registro[5]);
        Assert.Equal((106, 0), (EstadoChuki.E.PartidasJugadas, EstadoChuki.E.PartidasGanadas));

        EstadoChuki.E.Vidas = 3;
        EstadoChuki.E.NumDescartes = 0;
        // The panels are checked as whole lines of the printed screen: clicSi replaces
        // PanelFinPartida with PanelGanador.
        Assert.Contains("PanelFinPartida", Ejecutar("CargarEscena FInicio", "clicFin").Split('\n'));
        string[] aPantalla = Ejecutar("clicSi").Split('\n');
        Assert.Contains("PanelGanador", aPantalla);
        Assert.DoesNotContain("PanelFinPartida", aPantalla);
        Ejecutar("txtNombre=Ana", "clicSiGanador");
        Assert.Equal("Menu", Juego.Escena);
        // Winning sends the game to Menu, with lives back at 10 and discards back at 5.
        Assert.Equal((10, 5), (EstadoChuki.E.Vidas, EstadoChuki.E.NumDescartes));

        // A new start reloads the file, so the win is recorded and both counters have risen.
        Iniciar();
        Assert.Equal(sFecha + ": 3J  WIN! Ana", EstadoChuki.E.Registro[6]);
        Assert.Equal((107, 1), (EstadoChuki.E.PartidasJugadas, EstadoChuki.E.PartidasGanadas));
    }
}

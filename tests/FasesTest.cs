/*
 * Tests each phase scene through the objects the start builds: turn start and game end, the status
 * bar, drawing and discarding, the single power use, choosing a target and hiding the hand, and
 * keeping or redrawing in the boost phase. Visible and Visibles read activeSelf of a field's
 * object, or of each array element, after a command has built the scene.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FasesTest : Prueba
{
    /// <summary>
    /// Reads only the object's own flag, the one Crear sets and the scripts change.
    /// </summary>
    bool Visible(string sNombre)
    {
        return Campo<Component>(sNombre).gameObject.activeSelf;
    }

    bool[] Visibles(string sNombre)
    {
        return Campo<Component[]>(sNombre).Select(c => c.gameObject.activeSelf).ToArray();
    }

    [Fact]
    public void ElInicioDeTurnoCuentaElTurnoOAcabaLaPartida()
    {
        Partida();
        // A fresh game shows turn 1 of 5 with five discards, and cmdOk is shown because Crear
        // shows it in FInicio.
        Assert.Equal("COMIENZA EL TURNO: 1 / 5", Texto("lblTurno"));
        Assert.Equal(5, EstadoChuki.E.NumDescartes);
        Assert.True(Visible("cmdOk"));

        // Zero lives loses the game and hides cmdOk.
        EstadoChuki.E.Vidas = 0;
        EstadoChuki.E.RobJug[0] = 16;
        Ejecutar("CargarEscena FInicio");
        Assert.StartsWith("HAS PERDIDO", Texto("lblTurno"));
        Assert.False(Visible("cmdOk"));

        EstadoChuki.E.Vidas = 10;
        // At turn 5 with lives restored and capture 16 still set, the game is won; once the
        // capture is reset to 0, the turns just run out.
        EstadoChuki.E.TurnoActual = 5;
        Ejecutar("CargarEscena FInicio");
        Assert.StartsWith("HAS GANADO", Texto("lblTurno"));
        Assert.False(Visible("cmdOk"));

        EstadoChuki.E.RobJug[0] = 0;
        Ejecutar("CargarEscena FInicio");
        Assert.StartsWith("SE ACABARON LOS TURNOS", Texto("lblTurno"));
        Assert.False(Visible("cmdOk"));
    }

    [Fact]
    public void LaBarraMuestraVidasCapturasPuntosDescartesYColores()
    {
        Partida();
        EstadoChuki.E.Vidas = 7;
        EstadoChuki.E.RobJug[0] = 2;
        EstadoChuki.E.RobJug[1] = 1;
        EstadoChuki.E.NumDescartes = 3;
        new[] { 1, 0, 2, 0, 0 }.CopyTo(EstadoChuki.E.Colores, 0);
        Ejecutar("CargarEscena FInicio");

        Assert.Equal("7", Texto("lblYoVidas"));
        Assert.Equal(new[] { true, true, false, false }, Visibles("cmdRob"));
        // Each rival label joins a letter and its capture count inside a size tag: A with 2, B
        // with 1.
        Assert.Equal(new[] { "A<SIZE=40>:2</SIZE>", "B<SIZE=40>:1</SIZE>" }, Campo<Text[]>("lblRob").Take(2).Select(t => t.text));
        Assert.Equal("<SIZE=32>PUNTOS</SIZE>\n6", Texto("lblTot"));
        // Loading FInicio again counts another turn, so the bar reads TURNO 2/5.
        Assert.Equal("<SIZE=32>DESCARTES </SIZE>3\n<SIZE=32>TURNO </SIZE>2/5", Texto("lblDescartes"));
        Assert.Equal(new[] { "1", "0", "2", "0", "0" }, Campo<Text[]>("lblColor").Select(t => t.text));
    }

    [Fact]
    public void ElRoboDaCincoCartasDelMazoYDescartaLasMarcadasMientrasQuedenDescartes()
    {
        Partida();
        // A deck of only 3s makes every draw known, wherever in the deck it comes from.
        Array.Fill(EstadoChuki.E.Mazo, 3);
        Ejecutar("CargarEscena FRobo");
        Assert.Equal(new[] { 3, 3, 3, 3, 3 }, EstadoChuki.E.Mano);
        Assert.Equal("Carta_3", Campo<Button[]>("cmdCartas")[4].GetComponent<Image>().sprite.name);

        // Refilling with 8s before discarding shows which slots were redrawn: 1 and 3 become 8,
        // discards go from 5 to 4, and every card is enabled again.
        Array.Fill(EstadoChuki.E.Mazo, 8);
        Ejecutar("ClicCarta 1", "ClicCarta 3", "clicDescartar");
        Assert.Equal(new[] { 3, 8, 3, 8, 3 }, EstadoChuki.E.Mano);
        Assert.Equal(4, EstadoChuki.E.NumDescartes);
        Assert.All(Campo<Button[]>("cmdCartas"), c => Assert.True(c.interactable));

        // With one discard left, discarding card 0 uses it up; the discard controls hide, and card
        // 2 stays enabled after a click.
        EstadoChuki.E.NumDescartes = 1;
        Ejecutar("ClicCarta 0", "clicDescartar", "ClicCarta 2");
        Assert.Equal(0, EstadoChuki.E.NumDescartes);
        Assert.False(Visible("cmdDescartar") || Visible("cmdCancel") || Visible("lblAyuda"));
        Assert.True(Campo<Button[]>("cmdCartas")[2].interactable);
    }

    [Fact]
    public void ElPoderSumaUnoASuColorUnaVezPorFase()
    {
        Partida();
        // Only slot 1, holding 7, is enabled, and cmdOk stays hidden until it is used.
        new[] { 0, 7, 1, 2, 3 }.CopyTo(EstadoChuki.E.Mano, 0);
        Ejecutar("CargarEscena FPoder");
        Assert.Equal(new[] { false, true, false, false, false }, Campo<Button[]>("cmdCartas").Select(c => c.interactable));
        Assert.False(Visible("cmdOk"));

        // A second click on the same card doesn't add again: Colores shows a single use, and
        // lblColor[2] reads 1.
        Ejecutar("ClicCarta 1", "ClicCarta 1");
        Assert.Equal(new[] { 1, 0, 1, 0, 0 }, EstadoChuki.E.Colores);
        Assert.Equal("1", Campo<Text[]>("lblColor")[2].text);
        Assert.Equal(new[] { false, true, false, false, false }, Visibles("cmdCartas"));
        Assert.True(Visible("cmdOk"));

        new[] { 0, 1, 2, 3, 4 }.CopyTo(EstadoChuki.E.Mano, 0);
        // A hand with no 7 gives the message and shows cmdOk at once.
        Ejecutar("CargarEscena FPoder");
        Assert.Equal("No tienes Poder!", Texto("lblAyuda"));
        Assert.True(Visible("cmdOk"));
    }

    [Fact]
    public void LaAccionEligeObjetivoOcultaLaManoYMuestraLoQueLosColoresPermiten()
    {
        Partida();
        new[] { 0, 0, 3, 7, 3 }.CopyTo(EstadoChuki.E.Mano, 0);
        new[] { 1, 0, 0, 2, 0 }.CopyTo(EstadoChuki.E.Colores, 0);
        // With this hand and these colors, only slot 3 starts hidden.
        Ejecutar("CargarEscena FAccion");
        Assert.Equal(new[] { true, true, true, false, true }, Visibles("cmdCartas"));

        Ejecutar("clicObjetivo");
        Assert.Equal(new[] { "A", "B" }, Campo<Text[]>("lblObjetivos").Select(t => t.text));
        // Choosing index 1 on the target panel sets lblObjetivo to B and ObjetivoElegido to 1.
        Ejecutar("ClicPanelObjetivos 1");
        Assert.Equal(("B", 1), (Texto("lblObjetivo"), EstadoChuki.E.ObjetivoElegido));

        // FraseAccion is an InputField, so the "=" form writes it before GuardarFraseAccion stores
        // it; hiding the hand hides all five buttons.
        Ejecutar("clicOcultar", "FraseAccion=Al ataque", "GuardarFraseAccion");
        Assert.DoesNotContain(true, Visibles("cmdCartas"));
        Assert.Equal("Al ataque", EstadoChuki.E.FraseAccion);

        Ejecutar("clicMostrar");
        // Showing the hand again brings back only slots 0, 2 and 4, and AccionesJugadas ends equal
        // to the colors set above.
        Assert.Equal(new[] { true, false, true, false, true }, Visibles("cmdCartas"));
        Assert.Equal(new[] { 1, 0, 0, 2, 0 }, EstadoChuki.E.AccionesJugadas);
        Assert.True(Visible("cmdOk"));
    }

    [Fact]
    public void ElAumentoGuardaLaManoORoboCincoPorUnDescarte()
    {
        Partida();
        new[] { 0, 7, 1, 2, 3 }.CopyTo(EstadoChuki.E.Mano, 0);
        EstadoChuki.E.ManoCartaPoderElegida = 1;
        // With the power card at slot 1, keeping the hand leaves that slot hidden, the hand
        // unchanged and discards at 5.
        Ejecutar("CargarEscena FAumento", "clicNoDescartar");
        Assert.Equal(new[] { 0, 7, 1, 2, 3 }, EstadoChuki.E.Mano);
        Assert.Equal(5, EstadoChuki.E.NumDescartes);
        Assert.Equal(new[] { true, false, true, true, true }, Visibles("cmdCartas"));
        Assert.True(Visible("cmdOcultar"));

        Array.Fill(EstadoChuki.E.Mazo, 4);
        // A discard here redraws all five cards from a deck of 4s and uses one discard.
        Ejecutar("CargarEscena FAumento", "clicDescartar");
        Assert.Equal(new[] { 4, 4, 4, 4, 4 }, EstadoChuki.E.Mano);
        Assert.Equal(4, EstadoChuki.E.NumDescartes);

        Ejecutar("clicAmarillo");
        // The yellow panel shows a number expected between 1 and 999.
        Assert.InRange(int.Parse(Texto("lblNumeroAmarillo")), 1, 999);
        Assert.True(Campo<GameObject>("PanelAmarillo").activeSelf);
    }

    [Fact]
    public void ElDescarteDeAumentoPuedeSacarLaUltimaCartaDelMazo()
    {
        Partida();
        // Only the last deck position holds 9, so finding it in the hand shows a draw can reach
        // index 39; up to 200 discards are tried, stopping at the first 9.
        Array.Fill(EstadoChuki.E.Mazo, 0);
        EstadoChuki.E.Mazo[39] = 9;
        Ejecutar("CargarEscena FAumento");

        for (int i = 0; i < 200 && Array.IndexOf(EstadoChuki.E.Mano, 9) < 0; i++)
            Ejecutar("clicDescartar");

        Assert.Contains(9, EstadoChuki.E.Mano);
    }
}

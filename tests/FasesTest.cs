using System;
using Xunit;

public class FasesTest : Prueba
{
    [Fact]
    public void ElDescarteDeAumentoPuedeSacarLaUltimaCartaDelMazo()
    {
        Partida();
        Array.Fill(EstadoChuki.E.Mazo, 0);
        EstadoChuki.E.Mazo[39] = 9;
        Ejecutar("CargarEscena FAumento");

        for (int i = 0; i < 200 && Array.IndexOf(EstadoChuki.E.Mano, 9) < 0; i++)
            Ejecutar("clicDescartar");

        Assert.Contains(9, EstadoChuki.E.Mano);
    }
}

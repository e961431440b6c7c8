using System.Linq;
using Xunit;

public class CombateTest : Prueba
{
    [Fact]
    public void ElNegroQueEntraPorLaIzquierdaQuitaPuntosDeAmbosRivales()
    {
        Partida();
        Ejecutar("CargarEscena FCombate", "clicNegroIzq");
        Ejecutar(Enumerable.Repeat("clicMasNegroIzq", 20).ToArray());
        Ejecutar("clicNegroIzqSalir", "clicOk", "clicFinCombateSi");

        Assert.Equal("FFinTurno", Juego.Escena);
        Assert.Equal(-20, EstadoChuki.E.RobJug[0] + EstadoChuki.E.RobJug[1]);
        Assert.True(EstadoChuki.E.RobJug[0] < 0 && EstadoChuki.E.RobJug[1] < 0);
    }
}

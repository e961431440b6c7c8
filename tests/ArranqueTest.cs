using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

public class ArranqueTest : Prueba
{
    [Fact]
    public void EmpiezaSinPerfilGuardaLosValoresPorDefectoYLosMuestraEnRegistro()
    {
        string sSalida = Iniciar();

        Assert.StartsWith("== Intro", sSalida);
        Assert.Equal("Menu", Juego.Escena);
        Assert.True(File.Exists(Path.Combine(Carpeta, "chukidatos.dat")));
        Assert.Equal(Enumerable.Range(0, 40).Select(i => i % 10), EstadoChuki.E.Mazo);
        Assert.All(EstadoChuki.E.Registro, s => Assert.Equal("?", s));

        Ejecutar("CargarEscena Registro");
        Assert.Equal(new[] { "Jugador", "J", "0", "0" },
            new[] { Texto("txtNombre"), Texto("txtInicial"), Texto("txtJugadas"), Texto("txtGanadas") });
    }

    [Fact]
    public void AlVolverAEmpezarCargaElPerfilGuardado()
    {
        Iniciar();
        Ejecutar("CargarEscena Mazo", "ElegirCarta 0", "NuevaCarta 7", "CargarEscena Menu", "CargarEscena Jugar", "txtNombre=Ana", "GuardarNombre");

        Iniciar();

        Assert.Equal("Ana", EstadoChuki.E.Nombre);
        Assert.Equal(7, EstadoChuki.E.Mazo[0]);
    }

    [Fact]
    public void RechazaUnArchivoConOtroTipo()
    {
        Directory.CreateDirectory(Carpeta);
        using (FileStream archivo = File.Create(Path.Combine(Carpeta, "chukidatos.dat")))
            new BinaryFormatter().Serialize(archivo, new Version(1, 0));

        Assert.Contains("SerializationException en EstadoChuki.Start: Tipo no permitido: System.Version", Iniciar());
    }
}

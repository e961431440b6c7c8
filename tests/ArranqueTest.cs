/*
 * Checks starting up and the saved file. Without a file, the default values are saved and then
 * shown in Registro. Edits to the name and to a card survive a second start in the same folder.
 * Salir ends the run. A file holding an unexpected serialized type is reported through the error
 * line that Llamar prints.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using UnityEngine.UI;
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
        // The expected deck is 0 to 9 repeated four times, so position 13 holds 3.
        Assert.Equal(Enumerable.Range(0, 40).Select(i => i % 10), EstadoChuki.E.Mazo);
        Assert.All(EstadoChuki.E.Registro, s => Assert.Equal("?", s));

        Ejecutar("CargarEscena Registro");
        Assert.Equal(new[] { "Jugador", "J", "0", "0" },
            new[] { Texto("txtNombre"), Texto("txtInicial"), Texto("txtJugadas"), Texto("txtGanadas") });
    }

    [Fact]
    public void LoQueSeEditaSeGuardaYSeCargaAlVolverAEmpezar()
    {
        Iniciar();
        Ejecutar("CargarEscena Jugar", "txtNombre=Ana", "GuardarNombre", "CargarEscena Menu");
        Ejecutar("CargarEscena Mazo", "ElegirCarta 5", "NuevaCarta 9");
        Assert.Equal("Carta_9", Campo<Button[]>("Cartas")[5].GetComponent<Image>().sprite.name);
        Assert.False(Campo<GameObject>("PanelEligeCarta").activeSelf);

        // A second start in the same folder reads what the first one saved, so the name and the
        // card changed at position 5 come back.
        Iniciar();

        Assert.Equal("Ana", EstadoChuki.E.Nombre);
        Assert.Equal(9, EstadoChuki.E.Mazo[5]);
    }

    [Fact]
    public void ElMenuCargaOtraPantallaYSalirTerminaElPrograma()
    {
        Iniciar();
        Assert.Contains("== Mazo", Ejecutar("CargarEscena Mazo"));
        Ejecutar("CargarEscena Menu", "Salir");
        Assert.True(Juego.Terminado);
    }

    [Fact]
    public void RechazaUnArchivoConOtroTipo()
    {
        Directory.CreateDirectory(Carpeta);
        using (FileStream archivo = File.Create(Path.Combine(Carpeta, "chukidatos.dat")))
            new BinaryFormatter().Serialize(archivo, new Version(1, 0));

        // The rejected file doesn't stop the start: the exception from EstadoChuki.Start is caught
        // and printed.
        Assert.Contains("SerializationException en EstadoChuki.Start: Tipo no permitido: System.Version", Iniciar());
    }
}

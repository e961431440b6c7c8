/*
 * Holds the game state that scenes share in a single persistent instance reached as EstadoChuki.E,
 * along with the card rules and sprites other screens use. Awake keeps the first instance and
 * destroys any later ones. Start loads preferences from a binary file, or builds defaults and
 * writes them when no file exists. Only the preference fields go through DatosChuki to disk; the
 * match fields stay in memory. Loading goes through DatosChukiBinder.
 */
using System;
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


public class EstadoChuki : MonoBehaviour
{
    public static EstadoChuki E;

    // CARTAS
    public Sprite Carta_0;
    public Sprite Carta_1;
    public Sprite Carta_2;
    public Sprite Carta_3;
    public Sprite Carta_4;
    public Sprite Carta_5;
    public Sprite Carta_6;
    public Sprite Carta_7;
    public Sprite Carta_8;
    public Sprite Carta_9;

    // PREFERENCIAS
    public int[] Mazo;

    public string Nombre;
    public string Inicial;
    public string FraseAccion;

    public int PartidasJugadas;
    public int PartidasGanadas;

    public string[] Registro;

    // PARTIDA
    public int NumJugadores;

    public int NumTurnos;
    public int NumDescartes;
    public int TurnoActual;

    public int Bote;
    public int ColorInicial;

    /// <summary>
    /// For each action code k (0–4), how many cards of that code the reveal screens may show.
    /// </summary>
    public int[] Colores;
    public int Vidas;

    public string[] IniJug;
    public int[] VidasJug;
    public int[] RobJug;
    public int[] Mano;

    public int CombateRojoDer;
    public int CombateRojoIzq;
    public int CombateNegroDer;
    public int CombateNegroIzq;
    public int CombateVerde;
    public int CombateAzul;


    // DATOS DE TODAS LAS PANTALLAS DEL SISTEMA A PLASMAR POR PANTALLA

    public int ManoCartaPoderElegida;

    /// <summary>
    /// -10 means no target, -1 the player, and 0 or more an index into IniJug.
    /// </summary>
    public int ObjetivoElegido;

    public bool[] ManoCartasElegidas;

    /// <summary>
    /// For each action code, how many cards EstadoAccion.clicMostrar revealed.
    /// </summary>
    public int[] AccionesJugadas;

    // GUARDAR
    string RutaArchivo;

    /// <summary>
    /// Codes 5–9 are power cards and 0–4 action cards; any other value is neither.
    /// </summary>
    public bool EsCartaDePoder(int iCarta)
    {
        if (iCarta >= 5 && iCarta <= 9)
            return true;
        else
            return false;
    }

    public bool EsCartaDeAccion(int iCarta)
    {
        if (iCarta == 0 || iCarta == 1 || iCarta == 2 || iCarta == 3 || iCarta == 4)
            return true;
        else
            return false;
    }

    /// <summary>
    /// Reads the sprites from E rather than from this instance, and returns null for codes outside
    /// 0–9.
    /// </summary>
    public Sprite ImagenCarta(int iTipoCarta)
    {
        switch (iTipoCarta)
        {
            case 0:
                return E.Carta_0;
            case 1:
                return E.Carta_1;
            case 2:
                return E.Carta_2;
            case 3:
                return E.Carta_3;
            case 4:
                return E.Carta_4;

            case 5:
                return E.Carta_5;
            case 6:
                return E.Carta_6;
            case 7:
                return E.Carta_7;
            case 8:
                return E.Carta_8;
            case 9:
                return E.Carta_9;
        }
        return null;
    }

    /// <summary>
    /// Sums the first NumJugadores-1 entries of RobJug and adds half of Vidas, rounded down. For
    /// example, 3 players with RobJug {2,1} and Vidas 5 give 3 + 2 = 5.
    /// </summary>
    public int CalcularPuntos()
    {
        int Rob = 0;
        for(int i=0;i<=E.NumJugadores-2;i++)
        {
            Rob = Rob + E.RobJug[i];
        }

        int iDiv = E.Vidas / 2;

        int Puntos = iDiv + Rob;
        return Puntos;
    }

    public void Cargar()
    {
        if (File.Exists(RutaArchivo))
        {
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new DatosChukiBinder();
            using FileStream file = File.Open(RutaArchivo, FileMode.Open);

            DatosChuki datos = (DatosChuki)bf.Deserialize(file);
            Mazo = datos.Mazo;

            Nombre = datos.Nombre;
            Inicial = datos.Inicial;
            FraseAccion = datos.FraseAccion;

            PartidasJugadas = datos.PartidasJugadas;
            PartidasGanadas = datos.PartidasGanadas;

            Registro = datos.Registro;

            file.Close();
        }
        else
        {
            // With no saved file, Mazo is filled with codes 0–9 repeated four times (Mazo[i] = i
            // mod 10). This needs Mazo and Registro already sized to at least 40 and 100. The
            // defaults are then saved so the next launch loads them.
            int iCarta = 0;
            for (int i = 0; i <= 39; i++)
            {
                Mazo[i] = iCarta;

                iCarta++;
                if (iCarta >= 10)
                    iCarta = 0;
            }

            for (int i = 0; i <= 99; i++)
            {
                Registro[i] = "?";
            }

            Nombre = "Jugador";
            Inicial = "J";

            Guardar();
        }
    }

    public void Guardar()
    {
        BinaryFormatter bf = new BinaryFormatter();
        // File.Create overwrites any existing file, so each save replaces the previous one whole.
        FileStream file = File.Create(RutaArchivo);

        DatosChuki datos = new DatosChuki();

        datos.Mazo = Mazo;

        datos.Nombre = Nombre;
        datos.Inicial = Inicial;
        datos.FraseAccion = FraseAccion;

        datos.PartidasJugadas = PartidasJugadas;
        datos.PartidasGanadas = PartidasGanadas;

        datos.Registro = Registro;

        bf.Serialize(file, datos);
        file.Close();
    }

    void Awake()
    {
        // The path is set in Awake so it is ready before Start calls Cargar.
        RutaArchivo = Application.persistentDataPath + "/chukidatos.dat";
        if (E == null)
        {
            E = this;
            // The surviving instance persists across scene loads, keeping E valid for each scene's
            // scripts.
            DontDestroyOnLoad(gameObject);
        }
        else
            Destroy(gameObject);
    }

    private void Start()
    {
        Cargar();
    }
}

/// <summary>
/// The on-disk snapshot: only these preference fields are saved and restored.
/// </summary>
[Serializable]
class DatosChuki
{
    public int[] Mazo;
    public string Nombre;

    public string Inicial;

    public string FraseAccion;

    public int PartidasJugadas;
    public int PartidasGanadas;

    public string[] Registro;
}

/// <summary>
/// Limits BinaryFormatter to the three types DatosChuki holds; any other type name makes
/// Deserialize throw SerializationException, so Cargar fails rather than build another type.
/// </summary>
sealed class DatosChukiBinder : SerializationBinder
{
    public override Type BindToType(string assemblyName, string typeName)
    {
        if (typeName == typeof(DatosChuki).FullName)
            return typeof(DatosChuki);
        if (typeName == typeof(int[]).FullName)
            return typeof(int[]);
        if (typeName == typeof(string[]).FullName)
            return typeof(string[]);

        throw new SerializationException("Tipo no permitido: " + typeName);
    }
}

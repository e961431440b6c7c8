// The start: plays the engine's part for the scripts in src/ and no more. It builds each scene's
// objects in code, runs Awake, Start and Invoke as the engine does, and takes typed commands as taps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Holds the scene table and plays the engine's part for one run: commands come in, a script method
/// runs, then Avanzar loads any scene asked for, runs due Invokes and prints the screen.
/// </summary>
public class Anfitrion
{
    /// <summary>
    /// Maps each scene name passed to LoadScene to the script types Cargar builds, in this order.
    /// That order is also the order in which Awake and Start run and in which Pulsar searches for a
    /// command's method. An unknown name makes Cargar print "No hay escena" and keep the previous
    /// scene's scripts.
    /// </summary>
    static readonly Dictionary<string, Type[]> Escenas = new Dictionary<string, Type[]>
    {
        { "Intro", new[] { typeof(EstadoChuki), typeof(EstadoIntro) } },
        { "Menu", new[] { typeof(EstadoMenu) } },
        { "Registro", new[] { typeof(EstadoRegistro) } },
        { "Mazo", new[] { typeof(EstadoMazo) } },
        { "Jugar", new[] { typeof(EstadoJugar) } },
        { "Jugar2", new[] { typeof(EstadoJugar2), typeof(GestorEscenas) } },
        { "FInicio", Fase(typeof(EstadoInicio)) },
        { "FRobo", Fase(typeof(EstadoRobo)) },
        { "FPoder", Fase(typeof(EstadoPoder)) },
        { "FAccion", Fase(typeof(EstadoAccion)) },
        { "FAumento", Fase(typeof(EstadoAumento)) },
        { "FCombate", new[] { typeof(EstadoCombate), typeof(GestorVidas), typeof(GestorFinPartida), typeof(GestorEscenas) } },
        { "FFinTurno", Fase(typeof(EstadoFin)) },
    };

    // Array lengths as the inspector holds them, by field name.
    static readonly Dictionary<string, int> Longitudes = new Dictionary<string, int>
    {
        { "Cartas", 40 }, { "Mazo", 40 }, { "Registro", 100 },
        { "cmdCartas", 5 }, { "cmdColor", 5 }, { "cmdColores", 5 }, { "lblColor", 5 },
        { "Colores", 5 }, { "Mano", 5 }, { "ManoCartasElegidas", 5 }, { "AccionesJugadas", 5 },
        { "cmdObjetivos", 2 }, { "lblObjetivos", 2 },
        { "txtJug", 4 }, { "cmdRob", 4 }, { "lblRob", 4 }, { "IniJug", 4 }, { "VidasJug", 4 }, { "RobJug", 4 },
    };

    // Objects that start hidden, besides Panel… and Tab…: the scripts show them.
    static readonly string[] Ocultos = { "tabVerde", "lblOrdenCombate", "cmdOcultar", "cmdMostrar", "txtJug", "cmdRob", "cmdObjetivos", "cmdOk" };

    /// <summary>
    /// Every message goes here: scene headers, errors thrown by scripts, unknown commands and the
    /// screen Mostrar prints after each command.
    /// </summary>
    readonly TextWriter Salida;
    /// <summary>
    /// Holds the current scene's scripts in Escenas order. Cargar clears it on each load, so a
    /// command only reaches the scene being shown.
    /// </summary>
    readonly List<MonoBehaviour> Scripts = new List<MonoBehaviour>();

    // The scene's objects by field name, shared by the scripts that name the same field.
    public readonly Dictionary<string, object> Campos = new Dictionary<string, object>();
    /// <summary>
    /// Set only when Cargar finds the scene name, so it keeps the last built scene after an unknown
    /// name. Crear reads it to decide whether cmdOk starts shown.
    /// </summary>
    public string Escena;

    /// <summary>
    /// Main's loop stops once Application.Quit has set the flag, even with input left.
    /// </summary>
    public bool Terminado
    {
        get { return Application.Salir; }
    }

    /// <summary>
    /// A fresh start in sCarpeta: loads Intro and goes on as far as its Invoke takes it.
    /// </summary>
    public Anfitrion(string sCarpeta, TextWriter salida)
    {
        // The folder is created first so the scripts' files under persistentDataPath have a place.
        // GetFullPath makes the path absolute, so a later change of working directory doesn't move
        // it.
        Directory.CreateDirectory(sCarpeta);
        Application.persistentDataPath = Path.GetFullPath(sCarpeta);
        // The quit flag and EstadoChuki.E are static and outlive an instance, so a second
        // Anfitrion in the same process resets them; otherwise it would end at once or keep the
        // previous run's value.
        Application.Salir = false;
        EstadoChuki.E = null;
        Salida = salida;

        // LoadScene only records the name, and Avanzar then builds Intro and runs its pending
        // Invokes. The constructor therefore returns with whatever scene those lead to already
        // loaded.
        SceneManager.LoadScene("Intro");
        Avanzar();
    }

    /// <summary>
    /// Each call returns a fresh array: the phase's own state script first, then the four shared
    /// managers.
    /// </summary>
    static Type[] Fase(Type tEstado)
    {
        return new[] { tEstado, typeof(GestorVidas), typeof(GestorRombos), typeof(GestorFinPartida), typeof(GestorEscenas) };
    }

    /// <summary>
    /// One command: "Metodo", "Metodo arg", "campo=texto" or "campo[i]=texto".
    /// </summary>
    public void Ejecutar(string sLinea)
    {
        // Blank lines and lines starting with "#" return before Avanzar, so they print nothing.
        sLinea = sLinea.Trim();
        if (sLinea.Length == 0 || sLinea.StartsWith("#"))
            return;

        int iIgual = sLinea.IndexOf('=');
        int iEspacio = sLinea.IndexOf(' ');
        bool bHecho;
        // An "=" before any space makes a field write, so "txtNombre=Ana Maria" sets all the text
        // after the "=". Otherwise the first space splits method from argument: "ClicCarta 3"
        // calls ClicCarta with "3". A line starting with "=" fails the iIgual > 0 test, goes to
        // Pulsar and finds nothing.
        if (iIgual > 0 && (iEspacio < 0 || iIgual < iEspacio))
            bHecho = Escribir(sLinea.Substring(0, iIgual), sLinea.Substring(iIgual + 1));
        else if (iEspacio > 0)
            bHecho = Pulsar(sLinea.Substring(0, iEspacio), sLinea.Substring(iEspacio + 1).Trim());
        else
            bHecho = Pulsar(sLinea, null);

        // Avanzar runs even when the called method threw, because Llamar catches the throw and the
        // command still counts as handled.
        if (bHecho)
            Avanzar();
        else
            Salida.WriteLine("No hay metodo ni campo: " + sLinea);
    }

    /// <summary>
    /// Splits "campo[i]": "txtJug[1]" gives txtJug and index 1. An index that doesn't parse leaves
    /// the brackets in the name, so no field matches. An out-of-range index, or no index on an
    /// array field, leaves the array itself, which is no InputField, so the write fails. Only
    /// InputField fields can be written.
    /// </summary>
    bool Escribir(string sCampo, string sTexto)
    {
        int iIndice = -1;
        int iCorchete = sCampo.IndexOf('[');
        if (iCorchete > 0 && int.TryParse(sCampo.Substring(iCorchete + 1).TrimEnd(']'), out iIndice))
            sCampo = sCampo.Substring(0, iCorchete);

        Campos.TryGetValue(sCampo, out object valor);
        if (valor is InputField[] aCampos && iIndice >= 0 && iIndice < aCampos.Length)
            valor = aCampos[iIndice];

        InputField txtCampo = valor as InputField;
        if (txtCampo == null)
            return false;
        txtCampo.text = sTexto;
        return true;
    }

    /// <summary>
    /// Searches the scripts in scene order and calls the first one with a public method of that
    /// name declared on its own type. Inherited members such as Invoke aren't reachable by command.
    /// A name found on no script returns false.
    /// </summary>
    bool Pulsar(string sMetodo, string sArg)
    {
        foreach (MonoBehaviour script in Scripts)
        {
            MethodInfo metodo = script.GetType().GetMethod(sMetodo, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
            if (metodo != null)
            {
                Llamar(script, metodo, sArg);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Calls a script's method; what it throws is printed and the start goes on, as the engine's
    /// console logs it.
    /// </summary>
    void Llamar(MonoBehaviour script, MethodInfo metodo, string sArg)
    {
        // Passes at most one argument: sArg converted to the first parameter's type, so "ClicCarta
        // 3" passes the int 3. A conversion that fails is caught below and printed like any other
        // error.
        try
        {
            ParameterInfo[] aParametros = metodo.GetParameters();
            object[] aArgs = aParametros.Length == 0 ? null : new[] { Convert.ChangeType(sArg, aParametros[0].ParameterType) };
            metodo.Invoke(script, aArgs);
        }
        catch (Exception e)
        {
            // Invoke wraps what the method throws, so the inner exception is printed; errors from
            // ChangeType are printed as they are. Output has the form "SerializationException en
            // EstadoChuki.Start: message".
            Exception error = e is TargetInvocationException ? e.InnerException : e;
            Salida.WriteLine(error.GetType().Name + " en " + script.GetType().Name + "." + metodo.Name + ": " + error.Message);
        }
    }

    /// <summary>
    /// Unlike Pulsar, this also finds private and inherited methods, as the engine calls a private
    /// Awake. A script without the method is skipped silently.
    /// </summary>
    void LlamarPorNombre(MonoBehaviour script, string sMetodo)
    {
        MethodInfo metodo = script.GetType().GetMethod(sMetodo, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        if (metodo != null)
            Llamar(script, metodo, null);
    }

    /// <summary>
    /// Loads each scene asked for and waits for each pending Invoke to fall due, then shows the
    /// screen.
    /// </summary>
    void Avanzar()
    {
        // Runs until nothing is pending. A requested scene is loaded first, because loading
        // replaces Scripts and so drops the old scene's Invokes. Otherwise the first Invoke of the
        // first script that has any runs. That order follows the scripts and then the order asked,
        // not due time. Called methods may request scenes or add Invokes, and the next pass picks
        // them up.
        while (true)
        {
            if (SceneManager.EscenaPedida != null)
            {
                Cargar(SceneManager.EscenaPedida);
                continue;
            }

            MonoBehaviour script = Scripts.FirstOrDefault(s => s.Invocaciones.Count > 0);
            if (script == null)
                break;

            (string sMetodo, DateTime dVence) = script.Invocaciones[0];
            script.Invocaciones.RemoveAt(0);
            // Sleeps only the rest of the delay in real time: an Invoke of 2 seconds asked 0.5
            // seconds ago sleeps 1.5 seconds, and an overdue one runs at once.
            TimeSpan tEspera = dVence - DateTime.Now;
            if (tEspera > TimeSpan.Zero)
                Thread.Sleep(tEspera);
            LlamarPorNombre(script, sMetodo);
        }
        // The screen is printed once, after everything pending has run.
        Mostrar();
    }

    /// <summary>
    /// Clearing the request first lets Awake or Start ask for another scene, which Avanzar loads on
    /// its next pass.
    /// </summary>
    void Cargar(string sNombre)
    {
        SceneManager.EscenaPedida = null;
        if (!Escenas.TryGetValue(sNombre, out Type[] aTipos))
        {
            Salida.WriteLine("No hay escena: " + sNombre);
            return;
        }

        Escena = sNombre;
        // Campos is cleared together with Scripts, so each scene gets fresh objects and nothing
        // from the previous scene's screen survives.
        Scripts.Clear();
        Campos.Clear();
        Salida.WriteLine("== " + sNombre);

        foreach (Type tipo in aTipos)
        {
            // Each script gets its own GameObject, with an AudioSource added first so the script's
            // GetComponent<AudioSource> finds one.
            GameObject obj = new GameObject(tipo.Name);
            obj.AddComponent<AudioSource>();
            MonoBehaviour script = (MonoBehaviour)obj.AddComponent(tipo);
            // Fills each public instance field through Valor. Two scripts with a field of the same
            // name get the same object, such as cmdOk in the phase scenes. Fields Valor can't
            // build keep their defaults.
            foreach (FieldInfo campo in tipo.GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object valor = Valor(campo.Name, campo.FieldType);
                if (valor != null)
                    campo.SetValue(script, valor);
            }
            Scripts.Add(script);
        }

        // All Awakes run before any Start, as in the engine, so a Start sees what every Awake set
        // up. Start is skipped for a script whose GameObject was passed to Destroy.
        foreach (MonoBehaviour script in Scripts)
            LlamarPorNombre(script, "Awake");
        foreach (MonoBehaviour script in Scripts)
        {
            if (!script.gameObject.Destruido)
                LlamarPorNombre(script, "Start");
        }
    }

    /// <summary>
    /// What the inspector holds for a field: the scene's objects, arrays of their lengths, blank
    /// strings, and blank sprites named after their fields (the art is missing).
    /// </summary>
    object Valor(string sNombre, Type tipo)
    {
        // A name already built returns the same object, which is how scripts share a field.
        if (Campos.TryGetValue(sNombre, out object valor))
            return valor;

        // Only names listed in Longitudes become arrays; an unlisted array field gets null from
        // Crear and stays unset. Each element is built by Crear under the array's name, so
        // cmdCartas gives five Buttons, each named cmdCartas. Elements of a type Crear can't build
        // keep their default.
        if (tipo.IsArray && Longitudes.TryGetValue(sNombre, out int iLongitud))
        {
            Array aValores = Array.CreateInstance(tipo.GetElementType(), iLongitud);
            for (int i = 0; i < iLongitud; i++)
            {
                object elemento = Crear(sNombre, tipo.GetElementType());
                if (elemento != null)
                    aValores.SetValue(elemento, i);
            }
            valor = aValores;
        }
        else
            valor = Crear(sNombre, tipo);

        // A null result isn't stored, so a later field with the same name is tried again.
        if (valor != null)
            Campos[sNombre] = valor;
        return valor;
    }

    /// <summary>
    /// Strings start empty, and sprites are blank but carry the field's name, which Mostrar prints
    /// as a button's image. Anything that is neither a GameObject nor a Component gives null.
    /// </summary>
    object Crear(string sNombre, Type tipo)
    {
        if (tipo == typeof(string))
            return "";
        if (tipo == typeof(Sprite))
            return new Sprite { name = sNombre };
        if (tipo != typeof(GameObject) && !typeof(Component).IsAssignableFrom(tipo))
            return null;

        GameObject obj = new GameObject(sNombre);
        // Names starting with Panel or Tab, and those in Ocultos, start inactive. The one
        // exception is cmdOk, shown in FInicio only, which relies on Cargar having set Escena
        // before the fields are filled.
        bool bOculto = sNombre.StartsWith("Panel") || sNombre.StartsWith("Tab") || Ocultos.Contains(sNombre);
        obj.SetActive(!bOculto || (sNombre == "cmdOk" && Escena == "FInicio"));
        if (tipo == typeof(GameObject))
            return obj;

        // A Button gets an Image for its sprite and a child holding the Text for its label. That
        // is the shape Mostrar reads through GetComponent<Image> and GetComponentInChildren<Text>.
        if (tipo == typeof(Button))
        {
            obj.AddComponent<Image>();
            GameObject hijo = new GameObject(sNombre);
            hijo.AddComponent<Text>();
            obj.Hijos.Add(hijo);
        }
        // The requested component goes on this same object, so its gameObject.activeSelf is the
        // visibility set above.
        return obj.AddComponent(tipo);
    }

    /// <summary>
    /// Each shown Text, InputField, Button and GameObject of the scene, one a line.
    /// </summary>
    void Mostrar()
    {
        // Arrays print as name[i] and single Components through MostrarCampo. Bare GameObjects
        // print only their name, and only when active, as in a line reading just
        // "PanelFinPartida". Strings and sprites print nothing.
        foreach (KeyValuePair<string, object> campo in Campos)
        {
            if (campo.Value is Component[] aObjetos)
            {
                for (int i = 0; i < aObjetos.Length; i++)
                    MostrarCampo(campo.Key + "[" + i + "]", aObjetos[i]);
            }
            else if (campo.Value is Component obj)
                MostrarCampo(campo.Key, obj);
            else if (campo.Value is GameObject panel && panel.activeSelf)
                Salida.WriteLine(campo.Key);
        }
    }

    void MostrarCampo(string sNombre, Component obj)
    {
        // Inactive objects are left out, so hidden array elements leave gaps in the indexes
        // printed.
        if (!obj.gameObject.activeSelf)
            return;

        // Texts print as "name: text", and input fields as "name=text", so that line can be typed
        // back as a command. Buttons print name, label in brackets, then the sprite name or "-",
        // plus " (inactivo)" when disabled, as in "cmdCartas[4] [] Carta_3". Other components
        // print nothing.
        if (obj is Text lbl)
            Salida.WriteLine(sNombre + ": " + Plano(lbl.text));
        else if (obj is InputField txt)
            Salida.WriteLine(sNombre + "=" + Plano(txt.text));
        else if (obj is Button cmd)
        {
            Sprite imagen = cmd.GetComponent<Image>().sprite;
            Salida.WriteLine(sNombre + " [" + Plano(cmd.GetComponentInChildren<Text>().text) + "] " +
                (imagen == null ? "-" : imagen.name) + (cmd.interactable ? "" : " (inactivo)"));
        }
    }

    static string Plano(string sTexto)
    {
        // Newlines become the two characters \n so each item stays on one output line, and null
        // prints as empty.
        return (sTexto ?? "").Replace("\n", "\\n");
    }

    public static void Main(string[] args)
    {
        // The first argument is the data folder; without one, the working directory is used.
        Anfitrion anfitrion = new Anfitrion(args.Length > 0 ? args[0] : Directory.GetCurrentDirectory(), Console.Out);
        string sLinea;
        // Reads one command per line until end of input or until the program quits.
        while (!anfitrion.Terminado && (sLinea = Console.ReadLine()) != null)
            anfitrion.Ejecutar(sLinea);
    }
}

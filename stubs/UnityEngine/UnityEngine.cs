// Stand-in for the Unity engine, not the engine itself: objects, components, Invoke, Application,
// and Random, with only the members that src/ and the start call. The start (anfitrion/)
// plays the engine's part: it builds the scenes, runs Awake, Start and Invoke, and loads scenes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("anfitrion")]

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // A destroyed object gets no Start from the start.
        internal bool Destruido;

        public static void Destroy(Object obj)
        {
            obj.Destruido = true;
        }

        /// <summary>
        /// The start keeps no scene graph: an object lives on while something holds it, as E does.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj)
        {
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> Componentes = new List<Component>();
        internal readonly List<GameObject> Hijos = new List<GameObject>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string sNombre)
        {
            name = sNombre;
        }

        public void SetActive(bool bActivo)
        {
            activeSelf = bActivo;
        }

        public T GetComponent<T>() where T : Component
        {
            return Componentes.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type tipo)
        {
            Component componente = (Component)Activator.CreateInstance(tipo);
            componente.gameObject = this;
            Componentes.Add(componente);
            return componente;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Looks in this object first, then in its children.
        /// </summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            return Buscar<T>(gameObject);
        }

        static T Buscar<T>(GameObject obj) where T : Component
        {
            T componente = obj.GetComponent<T>();
            foreach (GameObject hijo in obj.Hijos)
            {
                if (componente == null)
                    componente = Buscar<T>(hijo);
            }
            return componente;
        }
    }

    public class MonoBehaviour : Component
    {
        // Methods asked for with Invoke and when each falls due; the start calls them.
        internal readonly List<(string sMetodo, DateTime dVence)> Invocaciones = new List<(string, DateTime)>();

        public void Invoke(string sMetodo, float fSegundos)
        {
            Invocaciones.Add((sMetodo, DateTime.Now.AddSeconds(fSegundos)));
        }
    }

    public class Sprite : Object
    {
    }

    /// <summary>
    /// No sound: the device is not rebuilt.
    /// </summary>
    public class AudioSource : Component
    {
        public void Play()
        {
        }
    }

    public static class Application
    {
        public static string persistentDataPath { get; internal set; }

        // Set by Quit; the start ends when it is.
        internal static bool Salir;

        public static void Quit()
        {
            Salir = true;
        }
    }

    public static class Random
    {
        static readonly System.Random Generador = new System.Random();

        /// <summary>
        /// From iMin included to iMax excluded; iMin when the two are equal.
        /// </summary>
        public static int Range(int iMin, int iMax)
        {
            return Generador.Next(iMin, iMax);
        }
    }
}

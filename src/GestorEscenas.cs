/*
 * Generic scene switcher: it plays the AudioSource on this GameObject, then loads the named scene.
 */
using UnityEngine;


using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GestorEscenas : MonoBehaviour {

    AudioSource wavBoton;

    public void CargarEscena(string sNombre)
    {
        wavBoton = gameObject.GetComponent<AudioSource>();
        wavBoton.Play();

        SceneManager.LoadScene(sNombre);
    }

}

/*
 * Main menu actions: CargarEscena plays this GameObject's click sound and loads the named scene,
 * and Salir quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class EstadoMenu : MonoBehaviour
{

    AudioSource wavBoton;

    public void CargarEscena(string sNombre)
    {

        AudioSource wavBoton = gameObject.GetComponent<AudioSource>();
        wavBoton.Play();

        SceneManager.LoadScene(sNombre);
    }

    public void Salir()
    {
        Application.Quit();
    }




}

/*
 * Shows the stored player name, initial, and counts of games played and won when the screen
 * starts. CargarEscena plays the click sound and loads the named scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class EstadoRegistro : MonoBehaviour {

    public Text txtNombre, txtInicial, txtJugadas, txtGanadas;

    AudioSource wavBoton;

    void Start()
    {
        txtNombre.text = EstadoChuki.E.Nombre;
        txtInicial.text = EstadoChuki.E.Inicial;
        txtJugadas.text = EstadoChuki.E.PartidasJugadas.ToString();
        txtGanadas.text = EstadoChuki.E.PartidasGanadas.ToString();
    }

    public void CargarEscena(string sNombre)
    {

        AudioSource wavBoton = gameObject.GetComponent<AudioSource>();
        wavBoton.Play();

        SceneManager.LoadScene(sNombre);
    }
}

/*
 * Backs the new-game setup screen. Start fills the fields from shared state and defaults players
 * and turns to 5. The Guardar methods copy each edited field back into EstadoChuki.E, and
 * CargarEscena leaves the screen only when the player field isn't "0".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class EstadoJugar : MonoBehaviour {

    public InputField txtNombre, txtInicial, txtNumJugadores, txtNumTurnos;
    public Text lblError;

    void Start()
    {

        lblError.text = string.Empty;

        txtNombre.text = EstadoChuki.E.Nombre;
        txtInicial.text = EstadoChuki.E.Inicial;

        txtNumJugadores.text = "5";
        txtNumTurnos.text = "5";

        EstadoChuki.E.NumJugadores = int.Parse(txtNumJugadores.text.ToString());
        EstadoChuki.E.NumTurnos = int.Parse(txtNumTurnos.text.ToString());

    }

    public void GuardarNombre()
    {

        string sNombre = txtNombre.text;

        if (sNombre.Length > 0)
        {
            EstadoChuki.E.Nombre = sNombre;
        }
        else
        {
            // A blank name is stored as the placeholder "????" rather than as an empty string.
            EstadoChuki.E.Nombre = "????";
        }

        EstadoChuki.E.Guardar();
    }

    public void GuardarInicial()
    {

        string sInicial = txtInicial.text.ToString();

        if (sInicial.Length > 0)
        {
            EstadoChuki.E.Inicial = sInicial;
        }
        else
        {
            EstadoChuki.E.Inicial = "?";
        }

        EstadoChuki.E.Guardar();
    }

    public void GuardarNumJugadores()
    {

        // Blank input becomes "0" so that int.Parse gets a number.
        if (txtNumJugadores.text.ToString().Trim().Length == 0)
        {
            txtNumJugadores.text = "0";
        }

        int iNumJugadores = int.Parse(txtNumJugadores.text.ToString());

        // At least two players are required. For 1 or fewer, the field is set to "0" and
        // NumJugadores keeps its previous value.
        if (iNumJugadores > 1)
        {
                EstadoChuki.E.NumJugadores = iNumJugadores;
        }
        else
        {
            txtNumJugadores.text = "0";
        }
        
    }

    /// <summary>
    /// Fewer than 1 turn keeps the previous count.
    /// </summary>
    public void GuardarNumTurnos()
    {
        if (txtNumTurnos.text.ToString().Trim().Length == 0)
        {
            txtNumTurnos.text = "0";
        }

        int iNumTurnos = int.Parse(txtNumTurnos.text.ToString());

        if (iNumTurnos > 0)
            EstadoChuki.E.NumTurnos = iNumTurnos;
    }

    public void CargarEscena(string sNombre)
    {

        // This check depends on GuardarNumJugadores turning any count below 2 into "0". For
        // example, typing 1 shows the MINIMO 2 error and keeps the player on this screen.
        if (txtNumJugadores.text == "0")
        {
            lblError.text = "MINIMO 2" + "\n" + "JUGADORES!";
        }
        else
        {
            // The click sound plays from an AudioSource on this same GameObject before the scene
            // switch.
            AudioSource wavBoton = gameObject.GetComponent<AudioSource>();
            wavBoton.Play();

            SceneManager.LoadScene(sNombre);
        }
    }


}

/*
 * Drives the end-of-game dialogs. clicFin opens the end panel; Si moves to the winner question, No
 * closes the panel, and Abortar resets the match without recording it. Both winner answers write a
 * dated entry into the 100-slot Registro, raise the game counters, call Guardar, reset the match
 * and return to Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;


public class GestorFinPartida : MonoBehaviour {

    public GameObject PanelFinPartida, PanelGanador;
    public InputField txtNombre;

    #region mensajes no ganador

    public void clicSi()
    {
        PanelFinPartida.SetActive(false);
        PanelGanador.SetActive(true);
    }

    public void clicNo()
    {
        PanelFinPartida.SetActive(false);      
    }

    public void Abortar()
    {
        PanelFinPartida.SetActive(false);
        ReiniciarPartida();
        SceneManager.LoadScene("Menu");
    }

    #endregion


    //BOTON RESET
    public void clicFin()
    {
        PanelFinPartida.SetActive(true);
    }


    public void clicSiGanador()
    {
        PanelGanador.SetActive(false);


        //Obtener nombre cuando lo teclean
        string sNombre = txtNombre.text;

        //GUARDAR TITULO "StatGanador"
        string sStat = ObtenerFecha() + ": " + EstadoChuki.E.NumJugadores + "J  WIN! " + sNombre;

        // The slot is taken before the counter rises, so Registro works as a ring. With 123 games
        // played, this entry goes to slot 23 and replaces an older one.
        int iX = EstadoChuki.E.PartidasJugadas % 100;

        EstadoChuki.E.Registro[iX] = sStat; //Siempre I<100

        EstadoChuki.E.PartidasJugadas++;
        EstadoChuki.E.PartidasGanadas++;

        EstadoChuki.E.Guardar();


        //REIBICIAR
        ReiniciarPartida();

        //VOLVER A MENU
        SceneManager.LoadScene("Menu");

    }

    public void clicNoGanador()
    {
        PanelGanador.SetActive(false);


        //Obtener nombre cuando lo teclean
        string sNombre = txtNombre.text;
         

        //GUARDAR TITULO "StatNormal"
        string sStat = ObtenerFecha() + ": " + EstadoChuki.E.NumJugadores + "J " + sNombre;

        int iX = EstadoChuki.E.PartidasJugadas % 100;

        EstadoChuki.E.Registro[iX] = sStat; //Siempre I<100





        EstadoChuki.E.PartidasJugadas++;

        EstadoChuki.E.Guardar();


        //REIBICIAR
        ReiniciarPartida();

        //VOLVER A MENU
        SceneManager.LoadScene("Menu");


    }


    /// <summary>
    /// Restores 10 lives, sets the turn to 1, and sets the discard allowance equal to NumTurnos.
    /// </summary>
    public void ReiniciarPartida()
    {
        //INICIALIZAR VIDAS Y TURNO
        EstadoChuki.E.Vidas = 10;
        EstadoChuki.E.TurnoActual = 1;

        EstadoChuki.E.NumDescartes = EstadoChuki.E.NumTurnos;


    }

    /// <summary>
    /// Formats today's local date with the full month name, which follows the current culture.
    /// </summary>
    public string ObtenerFecha()
    {
        //FECHA
        string sFecha = System.DateTime.Now.ToString("dd MMMM yyyy");

        return sFecha;
    }
}

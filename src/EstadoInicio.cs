/*
 * Runs once when the turn screen wakes: it advances the shared turn counter, then shows either a
 * game-ending message or the new turn number, hiding the Ok button whenever the game is over.
 */
using UnityEngine;
using UnityEngine.UI;



public class EstadoInicio : MonoBehaviour {

    public Text lblTurno;
    public Button cmdOk;


    // Use this for initialization
    void Awake()
    {
        EstadoChuki.E.TurnoActual++;

        int iPuntos = EstadoChuki.E.CalcularPuntos();

        // The checks run in a fixed order, so running out of lives takes precedence over reaching
        // 16 points, and both take precedence over running out of turns.
        if (EstadoChuki.E.Vidas <= 0)
        {
            lblTurno.text = "HAS PERDIDO, NO TIENES MAS VIDAS" + "\n" +
             "EL GANADOR ES EL JUGADOR QUE TENGA" + "\n" +
            "MAS CAPTURAS TUYAS";

            cmdOk.gameObject.SetActive(false);
        }
        else if (iPuntos >= 16)
        {
            lblTurno.text = "HAS GANADO LA PARTIDA!"+ "\n" +
             "HAS OBTENIDO 16 PUNTOS O MAS!" + "\n" + "(SI HAY VARIOS CON 16 PUNTOS" + "\n" +
            "GANA EL QUE MAS PUNTOS TENGA)";

            cmdOk.gameObject.SetActive(false);
        }
        else if (EstadoChuki.E.TurnoActual > EstadoChuki.E.NumTurnos)
        {
            // With NumTurnos at 5, the sixth visit makes TurnoActual 6, which ends the game here.
            lblTurno.text = "SE ACABARON LOS TURNOS Y LA PARTIDA!" + "\n" +
             "EL GANADOR ES EL JUGADOR CON MAS" + "\n" +
             "PUNTOS!!!!";

            cmdOk.gameObject.SetActive(false);
        }
        else
        {
            lblTurno.text = "COMIENZA EL TURNO: " + EstadoChuki.E.TurnoActual + " / " + EstadoChuki.E.NumTurnos;
        }
        

        //reset descartes
        if (EstadoChuki.E.TurnoActual == 1)
        {
            // Turn 1 follows the match setup that sets TurnoActual to 0, so the discard allowance
            // is refilled to the turn count once per game.
            EstadoChuki.E.NumDescartes = EstadoChuki.E.NumTurnos;
        }

    }

}

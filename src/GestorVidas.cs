/*
 * Fills the lives, per-opponent, points and discards/turn labels once at start from the shared
 * EstadoChuki.E state.
 */
using UnityEngine;
using UnityEngine.UI;

public class GestorVidas : MonoBehaviour {

	public Text     lblYoVidas;
	public Button[] cmdRob;
	public Text[]   lblRob;
	public Text     lblTot;
	public Text     lblDescartes;

	void Start() {
		lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
		// Runs NumJugadores-1 times (4 players give slots 0 to 2), so cmdRob, lblRob, IniJug and
		// RobJug need that many entries.
		for (int n = 0; n <= EstadoChuki.E.NumJugadores - 2; n++) {
			cmdRob[n].gameObject.SetActive(true);
			// Shows the IniJug value at normal size, with the colon and RobJug value at size 40.
			lblRob[n].text =
				EstadoChuki.E.IniJug[n] + "<SIZE=40>:" +
				EstadoChuki.E.RobJug[n] + "</SIZE>";
		}
		lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" +
		              EstadoChuki.E.CalcularPuntos();
		lblDescartes.text =
			"<SIZE=32>DESCARTES </SIZE>" + EstadoChuki.E.NumDescartes +
			"\n<SIZE=32>TURNO </SIZE>"  + EstadoChuki.E.TurnoActual +
			"/"                         + EstadoChuki.E.NumTurnos;
	}
}

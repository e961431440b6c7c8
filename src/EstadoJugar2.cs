/*
 * Prepares a match after setup. Start resets lives and the turn counter, enables one initial field
 * per opponent, and offers only the colours whose card codes 5 to 9 appear in the deck. Picking a
 * colour stores it in Colores as a single 1 and reveals Ok, and GuardarInicialJugadores saves each
 * opponent's initial as it is edited.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class EstadoJugar2 : MonoBehaviour {

    public InputField txtYO;
    public Text lblNumJugadores,lblNumTurnos;
    public Button cmdOk;
    public InputField[] txtJug;
    public Button[] cmdColor;

    private bool ColorElegido;

    // Use this for initialization
    void Start()
    {
        txtYO.text = EstadoChuki.E.Inicial;
        EstadoChuki.E.Vidas = 10;
        lblNumJugadores.text = "Jugadores: " + EstadoChuki.E.NumJugadores;
        lblNumTurnos.text = "Turnos: " + EstadoChuki.E.NumTurnos;
        // Set to 0 so that the turn screen's increment starts the game at turn 1.
        EstadoChuki.E.TurnoActual = 0; //reseteo
        

        // Runs NumJugadores - 1 times, once per opponent. With 5 players, indices 0 to 3 get 10
        // lives and 0 in RobJug.
        for (int i = 0; i <= EstadoChuki.E.NumJugadores-2; i++)
        {
            txtJug[i].gameObject.SetActive(true);
            EstadoChuki.E.VidasJug[i] = 10;
            EstadoChuki.E.RobJug[i] = 0;
        }

        cmdColor[0].interactable = true;
        cmdColor[1].interactable = true;
        cmdColor[2].interactable = true;
        cmdColor[3].interactable = true;
        cmdColor[4].interactable = true;

        cmdOk.gameObject.SetActive(false); //aparecerá al eleger color

        ColorElegido = false;
        cmdColor[0].gameObject.SetActive(false);
        cmdColor[1].gameObject.SetActive(false);
        cmdColor[2].gameObject.SetActive(false);
        cmdColor[3].gameObject.SetActive(false);
        cmdColor[4].gameObject.SetActive(false);

        // Scans all 40 deck slots. Card code 5 reveals colour button 0, and so on up to code 9 for
        // button 4. A deck from the MonoRojo preset holds only code 7 in that range, so only
        // button 2 appears.
        for (int i = 0; i <= 39; i++)
        {
            if (EstadoChuki.E.Mazo[i] == 5)
            {
                cmdColor[0].gameObject.SetActive(true);
            }
            if (EstadoChuki.E.Mazo[i] == 6)
            {
                cmdColor[1].gameObject.SetActive(true);
            }
            if (EstadoChuki.E.Mazo[i] == 7)
            {
                cmdColor[2].gameObject.SetActive(true);
            }
            if (EstadoChuki.E.Mazo[i] == 8)
            {
                cmdColor[3].gameObject.SetActive(true);
            }
            if (EstadoChuki.E.Mazo[i] == 9)
            {
                cmdColor[4].gameObject.SetActive(true);
            }
        }
    }

    public void GuardarInicialJugadores(int iJug)
    {
        string sInicialJug = txtJug[iJug].text.ToString();

        if (sInicialJug.Length > 0)
        {
            EstadoChuki.E.IniJug[iJug] = sInicialJug;
        }
        else
        {
            EstadoChuki.E.IniJug[iJug] = "?";
        }

        EstadoChuki.E.Guardar();
    }

    public void ClicColor(int iColor)
    {
        // Only the first pick reveals Ok; later picks just move the selection.
        if(ColorElegido == false)
        {
            cmdOk.gameObject.SetActive(true);
            ColorElegido = true;
        }

        //habilitar todos y deshabilitar el elegido
        for (int i = 0; i <= 4; i++)
        {
            if(i != iColor)
            {
                cmdColor[i].interactable = true;
            }
        }

        // The chosen colour's button is disabled so it reads as selected, while the loop above
        // re-enables the others.
        cmdColor[iColor].interactable = false;

        // Colores is cleared and then set to a single 1, so choosing colour 2 leaves {0, 0, 1, 0,
        // 0}.
        EstadoChuki.E.Colores[0] = 0;
        EstadoChuki.E.Colores[1] = 0;
        EstadoChuki.E.Colores[2] = 0;
        EstadoChuki.E.Colores[3] = 0;
        EstadoChuki.E.Colores[4] = 0;

        EstadoChuki.E.Colores[iColor] = 1;

    }
}

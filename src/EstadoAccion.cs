/*
 * Drives the action-phase screen, working on the hand, colour caps and target held by the
 * persistent EstadoChuki singleton. Start shows the hand's action cards (codes 0–4) and clears the
 * target to -10. clicObjetivo opens a panel whose choice is stored by ClicPanelObjetivos.
 * clicOcultar then hides the hand, ends the phase and shows the phrase box. clicMostrar reveals,
 * for each card code k, at most Colores[k] cards and tallies them in AccionesJugadas.
 * GuardarFraseAccion copies the typed phrase to the singleton and saves it.
 */
using UnityEngine;
using UnityEngine.UI;

public class EstadoAccion : MonoBehaviour
{
    /// <summary>
    /// Five slots, indexed the same way as EstadoChuki.E.Mano; every loop here runs 0 to 4, so the
    /// array needs at least five buttons.
    /// </summary>
    public Button[] cmdCartas;
    public Button cmdObjetivo;
    public Text lblObjetivo;
    public Button cmdOcultar;
    public Button cmdMostrar;
    public GameObject PanelEligeObjetivo;
    public Button cmdObjetivoYO;
    public Text lblObjetivoYO;
    /// <summary>
    /// Target buttons for the other players: slot 0 is activated on each opening of the panel, slot
    /// 1 only when NumJugadores is above 2.
    /// </summary>
    public Button[] cmdObjetivos;
    public Text[] lblObjetivos;
    public Text lblAyuda;
    public InputField FraseAccion;
    public Button cmdOk;
    public Button[] cmdColor;
    public Text lblTot;
    public Text lblDescartes;

    /// <summary>
    /// Set by clicOcultar; once true, clicObjetivo does nothing, so the target can no longer
    /// change.
    /// </summary>
    bool bFinFaseAccion;

    AudioSource wavBoton;

    private void Start()
    {
        int iCarta;
        for (int i = 0; i <= 4; i++)
        {
            iCarta = EstadoChuki.E.Mano[i];
            // Non-action codes, such as the power cards 5–9, leave their slot hidden instead of
            // shown.
            if (EstadoChuki.E.EsCartaDeAccion(iCarta))
            {
                cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
                cmdCartas[i].interactable = true;
            }
            else
                cmdCartas[i].gameObject.SetActive(false);
        }

        cmdObjetivo.gameObject.SetActive(true);
        FraseAccion.text = EstadoChuki.E.FraseAccion;

        // -10 marks that no target has been picked yet; later -1 means the player and 0 or more an
        // index into IniJug.
        EstadoChuki.E.ObjetivoElegido = -10;

        bFinFaseAccion = false;
    }

    public void clicObjetivo()
    {
        if (!bFinFaseAccion)
        {
            // The own-choice button is labelled with the player's initial, matching what
            // ClicPanelObjetivos shows for -1.
            lblObjetivoYO.text = EstadoChuki.E.Inicial;
            cmdObjetivos[0].gameObject.SetActive(true);
            lblObjetivos[0].text = EstadoChuki.E.IniJug[0];
            if (EstadoChuki.E.NumJugadores > 2)
            {
                cmdObjetivos[1].gameObject.SetActive(true);
                lblObjetivos[1].text = EstadoChuki.E.IniJug[1];
            }
            PanelEligeObjetivo.SetActive(true);
        }
    }

    /// <summary>
    /// Called from the target panel: iObj -1 selects the player, and any other value must be a
    /// valid IniJug index. EstadoAumento.Start reads the stored value back the same way.
    /// </summary>
    public void ClicPanelObjetivos(int iObj)
    {
        if (iObj == -1)
            lblObjetivo.text = EstadoChuki.E.Inicial;
        else
            lblObjetivo.text = EstadoChuki.E.IniJug[iObj];

        EstadoChuki.E.ObjetivoElegido = iObj;

        PanelEligeObjetivo.SetActive(false);

        // The hide button appears only once a value above the -10 "none" marker has been stored.
        if (EstadoChuki.E.ObjetivoElegido > -10)
            cmdOcultar.gameObject.SetActive(true);
    }

    public void clicOcultar()
    {
        // Hides the whole hand and the target button before the phrase box appears; the cards come
        // back only through clicMostrar.
        cmdOcultar.gameObject.SetActive(false);

        cmdCartas[0].gameObject.SetActive(false);
        cmdCartas[1].gameObject.SetActive(false);
        cmdCartas[2].gameObject.SetActive(false);
        cmdCartas[3].gameObject.SetActive(false);
        cmdCartas[4].gameObject.SetActive(false);
        cmdObjetivo.gameObject.SetActive(false);
        lblAyuda.gameObject.SetActive(false);

        cmdMostrar.gameObject.SetActive(true);

        FraseAccion.gameObject.SetActive(true);
        bFinFaseAccion = true;
    }

    /// <summary>
    /// For each action code k, only the first Colores[k] cards of that code in slot order are shown
    /// and tallied in AccionesJugadas[k]. Power cards and surplus copies stay hidden.
    /// </summary>
    public void clicMostrar()
    {
        cmdMostrar.gameObject.SetActive(false);
        FraseAccion.gameObject.SetActive(false);


        int iCarta;
        int Azules = EstadoChuki.E.Colores[0];
        int Negros = EstadoChuki.E.Colores[1];
        int Rojos = EstadoChuki.E.Colores[2];
        int Verdes = EstadoChuki.E.Colores[3];
        int Blancos = EstadoChuki.E.Colores[4];

        int iAzules = 0;
        int iNegros = 0;
        int iRojos = 0;
        int iVerdes = 0;
        int iBlancos = 0;


        // Cleared first so that repeated calls do not add to an earlier tally.
        EstadoChuki.E.AccionesJugadas[0] = 0;
        EstadoChuki.E.AccionesJugadas[1] = 0;
        EstadoChuki.E.AccionesJugadas[2] = 0;
        EstadoChuki.E.AccionesJugadas[3] = 0;
        EstadoChuki.E.AccionesJugadas[4] = 0;


        for (int i = 0; i <= 4; i++)
        {
            iCarta = EstadoChuki.E.Mano[i];
            // Codes 5–9 are skipped entirely; the five ifs below each match one of the codes 0–4.
            if (!EstadoChuki.E.EsCartaDePoder(iCarta))
            {
                if (iCarta == 0)
                {
                    iAzules++;
                    // Example: with Colores[0] = 1 and two blue cards in slots 1 and 3, only slot 1
                    // is shown. Slot 3 stays hidden from clicOcultar, and AccionesJugadas[0] ends
                    // at 1.
                    if (iAzules <= Azules)
                    {
                        cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
                        cmdCartas[i].gameObject.SetActive(true);
                        cmdCartas[i].interactable = true;

                        EstadoChuki.E.AccionesJugadas[0]++;
                    }
                }
                if (iCarta == 1)
                {
                    iNegros++;
                    if (iNegros <= Negros)
                    {
                        cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
                        cmdCartas[i].gameObject.SetActive(true);
                        cmdCartas[i].interactable = true;

                        EstadoChuki.E.AccionesJugadas[1]++;
                    }
                }
                if (iCarta == 2)
                {
                    iRojos++;
                    if (iRojos <= Rojos)
                    {
                        cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
                        cmdCartas[i].gameObject.SetActive(true);
                        cmdCartas[i].interactable = true;

                        EstadoChuki.E.AccionesJugadas[2]++;
                    }
                }
                if (iCarta == 3)
                {
                    iVerdes++;
                    if (iVerdes <= Verdes)
                    {
                        cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
                        cmdCartas[i].gameObject.SetActive(true);
                        cmdCartas[i].interactable = true;

                        EstadoChuki.E.AccionesJugadas[3]++;
                    }
                }
                if (iCarta == 4)
                {
                    iBlancos++;
                    if (iBlancos <= Blancos)
                    {
                        cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
                        cmdCartas[i].gameObject.SetActive(true);
                        cmdCartas[i].interactable = true;

                        EstadoChuki.E.AccionesJugadas[4]++;
                    }
                }
            }
        }

        // The colour buttons and totals are hidden, and the target button is shown but disabled,
        // leaving Ok as the way forward.
        cmdColor[0].gameObject.SetActive(false);
        cmdColor[1].gameObject.SetActive(false);
        cmdColor[2].gameObject.SetActive(false);
        cmdColor[3].gameObject.SetActive(false);
        cmdColor[4].gameObject.SetActive(false);
        lblTot.gameObject.SetActive(false);
        lblDescartes.gameObject.SetActive(false);

        cmdObjetivo.gameObject.SetActive(true);
        cmdObjetivo.interactable = false;

        cmdOk.gameObject.SetActive(true);
    }

    /// <summary>
    /// Guardar writes every persisted preference, not just the phrase, so Nombre, Mazo and the rest
    /// are saved in their current state too.
    /// </summary>
    public void GuardarFraseAccion()
    {
        EstadoChuki.E.FraseAccion = FraseAccion.text;
        EstadoChuki.E.Guardar();
    }
}

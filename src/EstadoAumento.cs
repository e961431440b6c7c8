/*
 * Runs the raise phase that follows an earlier power-card choice, reading the hand, target and
 * colour caps from the EstadoChuki singleton. Start shows every hand slot except the one at
 * ManoCartaPoderElegida, clears selections and labels the target. The player either discards,
 * which redraws all five slots from Mazo and spends one discard, or keeps the hand. Both choices
 * end the phase, so ClicCarta stops marking cards. clicOcultar and clicMostrar then hide the hand
 * and reveal it again within the Colores caps, switching to the combat-order label.
 */
using UnityEngine;
using UnityEngine.UI;

public class EstadoAumento : MonoBehaviour
{
    public Button cmdCancel;

    public Button cmdDescartar;
    public Button cmdNoDescartar;
    public Button cmdOcultar;
    public Button cmdMostrar;

    public Button[] cmdCartas;
    public Button[] cmdColores;

    public Text lblAyuda;
    public Text lblObjetivo;
    public Button cmdOk;

    public GameObject PanelAmarillo;
    public Text lblNumeroAmarillo;
    public Text lblDescartes;

    public Text lblFases;
    public Text lblInicio;
    public Text lblRobo;
    public Text lblPoder;
    public Text lblAccion;
    public Text lblCombate;
    public Text lblOrdenCombate;

    /// <summary>
    /// Becomes true when the player discards or declines; ClicCarta checks it so no card can be
    /// marked afterwards.
    /// </summary>
    bool bFinFaseAumento = false;
    bool bRestaDescarte;

    private void Start()
    {
        bFinFaseAumento = false;
        int iCarta;
        for(int i=0;i<=4;i++)
        {
            // The slot holding the power card picked earlier is hidden; if ManoCartaPoderElegida
            // is outside 0–4, every slot is shown.
            if (i==EstadoChuki.E.ManoCartaPoderElegida)
                cmdCartas[i].gameObject.SetActive(false);
            else
            {
                iCarta = EstadoChuki.E.Mano[i];
                cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
            }
        }

        // Resets all five selections so that none carries over into this screen.
        ClicCancel();

        int iObjetivo = EstadoChuki.E.ObjetivoElegido;
        // -1 stands for the player, shown by their initial; any other value is used as an index
        // into IniJug.
        if (iObjetivo == -1)
            lblObjetivo.text = EstadoChuki.E.Inicial;
        else
            lblObjetivo.text = EstadoChuki.E.IniJug[iObjetivo];
    }



    /// <summary>
    /// Re-enables every card button and clears ManoCartasElegidas, undoing ClicCarta. Both
    /// end-of-phase handlers call it after setting bFinFaseAumento, which leaves the buttons
    /// clickable but inert.
    /// </summary>
    public void ClicCancel()
    {
        for(int i=0;i<=4;i++)
        {
            cmdCartas[i].interactable = true;
            EstadoChuki.E.ManoCartasElegidas[i] = false;
        }
    }


    public void clicOcultar()
    {
        cmdOcultar.gameObject.SetActive(false);

        cmdCartas[0].gameObject.SetActive(false);
        cmdCartas[1].gameObject.SetActive(false);
        cmdCartas[2].gameObject.SetActive(false);
        cmdCartas[3].gameObject.SetActive(false);
        cmdCartas[4].gameObject.SetActive(false);

        lblAyuda.gameObject.SetActive(false);

        cmdMostrar.gameObject.SetActive(true);
    }

    /// <summary>
    /// Uses the same reveal rule as EstadoAccion.clicMostrar: for action code k, only the first
    /// Colores[k] cards in slot order are shown. Unlike that method, it counts nothing into
    /// AccionesJugadas.
    /// </summary>
    public void clicMostrar()
    {
        cmdMostrar.gameObject.SetActive(false);

        // Of the phase labels, only the combat-order label stays visible.
        lblFases.gameObject.SetActive(false);
        lblInicio.gameObject.SetActive(false);
        lblPoder.gameObject.SetActive(false);
        lblAccion.gameObject.SetActive(false);
        lblRobo.gameObject.SetActive(false);
        lblCombate.gameObject.SetActive(false);
        lblOrdenCombate.gameObject.SetActive(true);

        for (int x=0;x<=4;x++)
        {
            cmdColores[x].interactable = true;
        }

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


        for (int i = 0; i <= 4; i++)
        {
            iCarta = EstadoChuki.E.Mano[i];
            if (!EstadoChuki.E.EsCartaDePoder(iCarta))
            {
                if (iCarta == 0)
                {
                    iAzules++;
                    if (iAzules <= Azules)
                    {
                        cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
                        cmdCartas[i].gameObject.SetActive(true);
                        cmdCartas[i].interactable = true;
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
                    }
                }
            }
        }

        cmdOk.gameObject.SetActive(true);
    }

    /// <summary>
    /// Declining ends the phase with the hand unchanged and NumDescartes untouched.
    /// </summary>
    public void clicNoDescartar()
    {
        cmdDescartar.gameObject.SetActive(false);
        cmdNoDescartar.gameObject.SetActive(false);
        lblAyuda.gameObject.SetActive(false);
        cmdCancel.gameObject.SetActive(false);
        cmdOcultar.gameObject.SetActive(true);

        bFinFaseAumento = true;
        ClicCancel();
    }

    public void clicDescartar()
    {
        bRestaDescarte = false;
        // Each of the five slots is redrawn independently from a random Mazo index in 0–39, since
        // Unity's integer Random.Range excludes the upper bound. Mazo therefore needs 40 entries,
        // and the same card can come up more than once.
        for (int i = 0; i <= 4; i++)
        {
            // The flag is set on every pass, so after the loop it is true and the block below
            // runs.
            bRestaDescarte = true;
            int iCarta;
            int iNuevaCarta = Random.Range(0, 40);
            iCarta = EstadoChuki.E.Mazo[iNuevaCarta];
            cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
            // The slot's button keeps its active state, so a slot hidden in Start gets a new card
            // that stays out of sight.
            EstadoChuki.E.Mano[i] = iCarta;
        }
        if (bRestaDescarte)
        {
            RestarDescarte();

            cmdDescartar.gameObject.SetActive(false);
            cmdNoDescartar.gameObject.SetActive(false);
            lblAyuda.gameObject.SetActive(false);
            cmdCancel.gameObject.SetActive(false);
            cmdOcultar.gameObject.SetActive(true);

            bFinFaseAumento = true;
            ClicCancel();
        }
    }

    /// <summary>
    /// iCarta is a slot index from 0 to 4, not a card code; disabling the button stops the slot
    /// from being marked twice until ClicCancel.
    /// </summary>
    public void ClicCarta(int iCarta)
    {
        if (!bFinFaseAumento)
        {
            cmdCartas[iCarta].interactable = false;
            EstadoChuki.E.ManoCartasElegidas[iCarta] = true;
        }
    }


    public void clicAmarillo()
    {
        // Integer Random.Range excludes the maximum, so this gives 1 to 999.
        int Alea = Random.Range(1, 1000);
        lblNumeroAmarillo.text = Alea.ToString();
        PanelAmarillo.SetActive(true);
    }

    public void clicAmarilloSalir()
    {
        PanelAmarillo.SetActive(false);
    }

    /// <summary>
    /// Decrements NumDescartes with no lower bound, then rebuilds the label. For example, 3
    /// discards on turn 4 of 10 become "DESCARTES  2" over "TURNO  4 / 10", with the captions in
    /// size-28 rich text.
    /// </summary>
    public void RestarDescarte()
    {
        EstadoChuki.E.NumDescartes--;
        lblDescartes.text = "<SIZE=28>DESCARTES  </SIZE>" + EstadoChuki.E.NumDescartes.ToString() + "\n" +
            "<SIZE=28>TURNO  </SIZE>" + EstadoChuki.E.TurnoActual.ToString() + " / " + EstadoChuki.E.NumTurnos.ToString();
    }
}

/*
 * Deals a random five-card hand from the 40-slot deck into EstadoChuki.E.Mano, then lets the
 * player mark cards and redraw them while discards remain. A marked card is one whose button is
 * disabled. ClicCancel unmarks them all, and clicDescartar redraws the marked ones and spends one
 * discard.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class EstadoRobo : MonoBehaviour {

    public Button[] cmdCartas;
    public Button cmdDescartar;
    public Button cmdCancel;
    public Button cmdOk;
    public Text lblAyuda;
    public Text lblDescartes;

    bool bDescartado = false;
    bool bAccion = false;
    bool bRestaDescarte = false;

    // Use this for initialization
    void Start () {

        bDescartado = false;

        // With no discards left, the discard controls are hidden and bDescartado blocks marking
        // for the rest of the screen.
        if(EstadoChuki.E.NumDescartes <= 0)
        {
            cmdCancel.gameObject.SetActive(false);
            cmdDescartar.gameObject.SetActive(false);
            lblAyuda.gameObject.SetActive(false);

            bDescartado = true;
        }

        for (int i = 0; i <= 4; i++)
        {
            // The int overload of Random.Range excludes the upper bound, so this gives slot 0 to
            // 39. Draws are made with replacement, so one slot can fill several hand positions.
            int iAle = Random.Range(0, 40);
            int iCarta = EstadoChuki.E.Mazo[iAle];
            cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
            EstadoChuki.E.Mano[i] = iCarta;
        }

        cmdOk.gameObject.SetActive(true);

    }

    public void ClicCarta(int iCarta)
    {
        if(bDescartado == false)
        {
            cmdCartas[iCarta].interactable = false;
        }
        
    }

    public void ClicCancel()
    {
        cmdCartas[0].interactable = true;
        cmdCartas[1].interactable = true;
        cmdCartas[2].interactable = true;
        cmdCartas[3].interactable = true;
        cmdCartas[4].interactable = true;
    }

    public void clicDescartar()
    {

        bRestaDescarte = false;

        for (int i = 0; i <= 4; i++)
        {
            if(cmdCartas[i].interactable == false)
            {
                bRestaDescarte = true;
                int iAle = Random.Range(0, 40);
                int iCarta = EstadoChuki.E.Mazo[iAle];
                cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
                EstadoChuki.E.Mano[i] = iCarta;
            }
        }

        // Only one discard is spent per action, however many cards were marked. For example,
        // redrawing three cards with 5 discards left leaves 4.
        if(bRestaDescarte == true)
        {
            RestarDescarte();
        }

        // Unmarks every card so the redrawn ones can be marked again.
        if(bRestaDescarte == true)
        {
            ClicCancel();
        }


    }

    public void RestarDescarte()
    {
        EstadoChuki.E.NumDescartes--;
        lblDescartes.text = "<SIZE=32>DESCARTES </SIZE>" + EstadoChuki.E.NumDescartes .ToString()+
            "\n<SIZE=32>TURNO </SIZE>" + EstadoChuki.E.TurnoActual.ToString() +
            "/" + EstadoChuki.E.NumTurnos.ToString();

        // Reaching 0 hides the discard controls and blocks any further marking.
        if (EstadoChuki.E.NumDescartes <= 0)
        {
            cmdCancel.gameObject.SetActive(false);
            cmdDescartar.gameObject.SetActive(false);
            lblAyuda.gameObject.SetActive(false);

            bDescartado = true;
        }
    }
}

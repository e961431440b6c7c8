/*
 * Runs the power phase of a turn on the five-card hand in EstadoChuki.E.Mano. Start shows every
 * card but leaves only power cards clickable. The first click on one of them records its hand
 * slot, adds one to that card's colour in Colores and reveals Ok.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class EstadoPoder : MonoBehaviour
{

    public Button[] cmdCartas;
    public Text lblAyuda;
    public Button cmdOk;
    public Text[] lblColor;

    bool bNoTienesPoder = false;
    bool bFinFasePoder = false;

    // Use this for initialization
    void Start()
    {
        // Starts as true and is cleared by any power card, so a hand with none shows the No tienes
        // Poder message and Ok at once.
        bNoTienesPoder = true;

        for (int i = 0; i <= 4; i++)
        {
            int iCarta = EstadoChuki.E.Mano[i];

            if (EstadoChuki.E.EsCartaDePoder(iCarta))
            {
                bNoTienesPoder = false;
               

                cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta);
            }
            else
            {
                cmdCartas[i].GetComponent<Image>().sprite = EstadoChuki.E.ImagenCarta(iCarta); 
                cmdCartas[i].interactable = false;
            }

        }

        if (bNoTienesPoder == true)
        {
            lblAyuda.text = "No tienes Poder!";
            cmdOk.gameObject.SetActive(true);
        }

        // -10 marks that no power card was chosen; ClicCarta replaces it with a slot from 0 to 4.
        EstadoChuki.E.ManoCartaPoderElegida = -10; //no eligió

    }

    public void ClicCarta(int i)
    {
        if(bFinFasePoder == false)
        {
            cmdCartas[0].gameObject.SetActive(false);
            cmdCartas[1].gameObject.SetActive(false);
            cmdCartas[2].gameObject.SetActive(false);
            cmdCartas[3].gameObject.SetActive(false);
            cmdCartas[4].gameObject.SetActive(false);

            cmdCartas[i].gameObject.SetActive(true);

            EstadoChuki.E.ManoCartaPoderElegida = i; //tiene poder, ha elegido poder

            //Sumar color
            int iCarta = EstadoChuki.E.Mano[i];
            // Card codes 5 to 9 map to colour indices 0 to 4, so a code 7 card adds one to
            // Colores[2].
            int iColor = iCarta - 5;

            EstadoChuki.E.Colores[iColor] ++;

            for (int z = 0; z <= 4; z++)
            {
                lblColor[z].text = EstadoChuki.E.Colores[z].ToString();
            }

            // Any later click is ignored once a card has been used.
            bFinFasePoder = true;
            cmdOk.gameObject.SetActive(true);


        }
        

    }

}

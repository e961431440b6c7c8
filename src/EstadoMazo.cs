/*
 * Edits the 40-card deck held in EstadoChuki.E.Mazo, where each slot stores a card code from 0 to
 * 9 that is drawn with the sprite Carta_0 to Carta_9. Start paints every button from the stored
 * codes. ElegirCarta opens the picker and remembers the clicked slot, and NuevaCarta writes the
 * chosen code into that slot. The three preset methods overwrite all 40 slots with fixed patterns,
 * call Guardar and reload this scene so that Start repaints the buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class EstadoMazo : MonoBehaviour
{

    /// <summary>
    /// One panel holds the single-card picker and the other holds the list of preset decks.
    /// </summary>
    public GameObject PanelEligeCarta, PanelPregenerados;
    public Button[] Cartas;
    /// <summary>
    /// Set by ElegirCarta and read by NuevaCarta. It keeps its last value between picks and is 0 if
    /// NuevaCarta runs before any ElegirCarta.
    /// </summary>
    private int NumCarta;


    void Start()
    {
        //LEEMOS de EstadoChuki.E.Mazo

        for (int i = 0; i <= 39; i++)
        {

            // Cartas needs at least 40 buttons, ordered to match the slots of Mazo.
            int iTipoCarta = EstadoChuki.E.Mazo[i];

            // A code outside 0 to 9 matches no case and leaves that button's current sprite in
            // place.
            switch (iTipoCarta)
            {

                case 0:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_0;
                    break;

                case 1:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_1;
                    break;

                case 2:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_2;
                    break;

                case 3:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_3;
                    break;

                case 4:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_4;
                    break;

                case 5:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_5;
                    break;

                case 6:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_6;
                    break;

                case 7:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_7;
                    break;

                case 8:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_8;
                    break;

                case 9:
                    Cartas[i].GetComponent<Image>().sprite = EstadoChuki.E.Carta_9;
                    break;
            }
        }
    }


    /// <summary>
    /// Only opens the preset list; each preset method below applies one pattern.
    /// </summary>
    public void Pregenerados()
    {
        PanelPregenerados.SetActive(true);
    }

    /// <summary>
    /// Each card button passes its own slot index here, and this call must come before NuevaCarta.
    /// </summary>
    public void ElegirCarta(int iNumCarta)
    {
        PanelEligeCarta.SetActive(true);
        NumCarta = iNumCarta;
    }

    /// <summary>
    /// Repaints the button and updates the deck slot saved by ElegirCarta, then calls Guardar and
    /// closes the picker. A code outside 0 to 9 still reaches Mazo even though no sprite changes.
    /// </summary>
    public void NuevaCarta(int iTipoCarta)
    {
        switch (iTipoCarta)
        {

            case 0:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_0;
                break;

            case 1:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_1;
                break;

            case 2:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_2;
                break;

            case 3:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_3;
                break;

            case 4:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_4;
                break;

            case 5:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_5;
                break;

            case 6:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_6;
                break;

            case 7:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_7;
                break;

            case 8:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_8;
                break;

            case 9:
                Cartas[NumCarta].GetComponent<Image>().sprite = EstadoChuki.E.Carta_9;
                break;
        }

        EstadoChuki.E.Mazo[NumCarta] = iTipoCarta;
        EstadoChuki.E.Guardar();

        PanelEligeCarta.SetActive(false);

    }


    /// <summary>
    /// Plays the click sound from this GameObject's AudioSource, then loads the named scene.
    /// </summary>
    public void CargarEscena(string sNombre)
    {
        AudioSource wavBoton = gameObject.GetComponent<AudioSource>();
        wavBoton.Play();

        SceneManager.LoadScene(sNombre);
    }

    /// <summary>
    /// Each ten-slot row holds seven code 2 cards and three code 7 cards, for 28 and 12 across the
    /// deck. On the setup screen this offers only colour button 2.
    /// </summary>
    public void MonoRojo()
    {
        EstadoChuki.E.Mazo[0] = 2;
        EstadoChuki.E.Mazo[1] = 2;
        EstadoChuki.E.Mazo[2] = 2;
        EstadoChuki.E.Mazo[3] = 2;
        EstadoChuki.E.Mazo[4] = 2;
        EstadoChuki.E.Mazo[5] = 2;
        EstadoChuki.E.Mazo[6] = 2;
        EstadoChuki.E.Mazo[7] = 7;
        EstadoChuki.E.Mazo[8] = 7;
        EstadoChuki.E.Mazo[9] = 7;

        EstadoChuki.E.Mazo[10] = 2;
        EstadoChuki.E.Mazo[11] = 2;
        EstadoChuki.E.Mazo[12] = 2;
        EstadoChuki.E.Mazo[13] = 2;
        EstadoChuki.E.Mazo[14] = 2;
        EstadoChuki.E.Mazo[15] = 2;
        EstadoChuki.E.Mazo[16] = 2;
        EstadoChuki.E.Mazo[17] = 7;
        EstadoChuki.E.Mazo[18] = 7;
        EstadoChuki.E.Mazo[19] = 7;

        EstadoChuki.E.Mazo[20] = 2;
        EstadoChuki.E.Mazo[21] = 2;
        EstadoChuki.E.Mazo[22] = 2;
        EstadoChuki.E.Mazo[23] = 2;
        EstadoChuki.E.Mazo[24] = 2;
        EstadoChuki.E.Mazo[25] = 2;
        EstadoChuki.E.Mazo[26] = 2;
        EstadoChuki.E.Mazo[27] = 7;
        EstadoChuki.E.Mazo[28] = 7;
        EstadoChuki.E.Mazo[29] = 7;

        EstadoChuki.E.Mazo[30] = 2;
        EstadoChuki.E.Mazo[31] = 2;
        EstadoChuki.E.Mazo[32] = 2;
        EstadoChuki.E.Mazo[33] = 2;
        EstadoChuki.E.Mazo[34] = 2;
        EstadoChuki.E.Mazo[35] = 2;
        EstadoChuki.E.Mazo[36] = 2;
        EstadoChuki.E.Mazo[37] = 7;
        EstadoChuki.E.Mazo[38] = 7;
        EstadoChuki.E.Mazo[39] = 7;

        EstadoChuki.E.Guardar();

        PanelPregenerados.SetActive(true);

        // Reloading the Mazo scene runs Start again, which repaints all 40 buttons from the new
        // codes.
        SceneManager.LoadScene("Mazo");
    }

    /// <summary>
    /// Rows one and two hold four code 0, three code 4, two code 5 and one code 9. Rows three and
    /// four hold three, four, one and two of the same codes. That totals 14, 14, 6 and 6, and codes
    /// 5 and 9 offer colour buttons 0 and 4 at setup.
    /// </summary>
    public void BiBlancoAzul()
    {
        EstadoChuki.E.Mazo[0] = 0;
        EstadoChuki.E.Mazo[1] = 0;
        EstadoChuki.E.Mazo[2] = 0;
        EstadoChuki.E.Mazo[3] = 0;
        EstadoChuki.E.Mazo[4] = 4;
        EstadoChuki.E.Mazo[5] = 4;
        EstadoChuki.E.Mazo[6] = 4;
        EstadoChuki.E.Mazo[7] = 5;
        EstadoChuki.E.Mazo[8] = 5;
        EstadoChuki.E.Mazo[9] = 9;

        EstadoChuki.E.Mazo[10] = 0;
        EstadoChuki.E.Mazo[11] = 0;
        EstadoChuki.E.Mazo[12] = 0;
        EstadoChuki.E.Mazo[13] = 0;
        EstadoChuki.E.Mazo[14] = 4;
        EstadoChuki.E.Mazo[15] = 4;
        EstadoChuki.E.Mazo[16] = 4;
        EstadoChuki.E.Mazo[17] = 5;
        EstadoChuki.E.Mazo[18] = 5;
        EstadoChuki.E.Mazo[19] = 9;

        EstadoChuki.E.Mazo[20] = 0;
        EstadoChuki.E.Mazo[21] = 0;
        EstadoChuki.E.Mazo[22] = 0;
        EstadoChuki.E.Mazo[23] = 4;
        EstadoChuki.E.Mazo[24] = 4;
        EstadoChuki.E.Mazo[25] = 4;
        EstadoChuki.E.Mazo[26] = 4;
        EstadoChuki.E.Mazo[27] = 5;
        EstadoChuki.E.Mazo[28] = 9;
        EstadoChuki.E.Mazo[29] = 9;

        EstadoChuki.E.Mazo[30] = 0;
        EstadoChuki.E.Mazo[31] = 0;
        EstadoChuki.E.Mazo[32] = 0;
        EstadoChuki.E.Mazo[33] = 4;
        EstadoChuki.E.Mazo[34] = 4;
        EstadoChuki.E.Mazo[35] = 4;
        EstadoChuki.E.Mazo[36] = 4;
        EstadoChuki.E.Mazo[37] = 5;
        EstadoChuki.E.Mazo[38] = 9;
        EstadoChuki.E.Mazo[39] = 9;

        EstadoChuki.E.Guardar();

        PanelPregenerados.SetActive(true);

        SceneManager.LoadScene("Mazo");
    }

    /// <summary>
    /// Rows one and two start with six code 1 and one code 3, then end with either two code 6 and
    /// one code 8, or three code 6. Rows three and four hold five code 1, two code 3 and three code
    /// 6. That totals 22, 6, 11 and 1, and codes 6 and 8 offer colour buttons 1 and 3 at setup.
    /// </summary>
    public void NegroSplashVerde()
    {
        EstadoChuki.E.Mazo[0] = 1;
        EstadoChuki.E.Mazo[1] = 1;
        EstadoChuki.E.Mazo[2] = 1;
        EstadoChuki.E.Mazo[3] = 1;
        EstadoChuki.E.Mazo[4] = 1;
        EstadoChuki.E.Mazo[5] = 1;
        EstadoChuki.E.Mazo[6] = 3;
        EstadoChuki.E.Mazo[7] = 6;
        EstadoChuki.E.Mazo[8] = 6;
        EstadoChuki.E.Mazo[9] = 8;

        EstadoChuki.E.Mazo[10] = 1;
        EstadoChuki.E.Mazo[11] = 1;
        EstadoChuki.E.Mazo[12] = 1;
        EstadoChuki.E.Mazo[13] = 1;
        EstadoChuki.E.Mazo[14] = 1;
        EstadoChuki.E.Mazo[15] = 1;
        EstadoChuki.E.Mazo[16] = 3;
        EstadoChuki.E.Mazo[17] = 6;
        EstadoChuki.E.Mazo[18] = 6;
        EstadoChuki.E.Mazo[19] = 6;

        EstadoChuki.E.Mazo[20] = 1;
        EstadoChuki.E.Mazo[21] = 1;
        EstadoChuki.E.Mazo[22] = 1;
        EstadoChuki.E.Mazo[23] = 1;
        EstadoChuki.E.Mazo[24] = 1;
        EstadoChuki.E.Mazo[25] = 3;
        EstadoChuki.E.Mazo[26] = 3;
        EstadoChuki.E.Mazo[27] = 6;
        EstadoChuki.E.Mazo[28] = 6;
        EstadoChuki.E.Mazo[29] = 6;

        EstadoChuki.E.Mazo[30] = 1;
        EstadoChuki.E.Mazo[31] = 1;
        EstadoChuki.E.Mazo[32] = 1;
        EstadoChuki.E.Mazo[33] = 1;
        EstadoChuki.E.Mazo[34] = 1;
        EstadoChuki.E.Mazo[35] = 3;
        EstadoChuki.E.Mazo[36] = 3;
        EstadoChuki.E.Mazo[37] = 6;
        EstadoChuki.E.Mazo[38] = 6;
        EstadoChuki.E.Mazo[39] = 6;

        EstadoChuki.E.Guardar();

        PanelPregenerados.SetActive(true);

        SceneManager.LoadScene("Mazo");
    }

}

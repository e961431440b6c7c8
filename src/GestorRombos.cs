/*
 * Shows the five Colores counts in their labels when the scene starts; lblColor needs at least
 * five entries.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class GestorRombos : MonoBehaviour
{

    public Text[] lblColor;

    // Use this for initialization
    void Start()
    {

        for (int i = 0; i <= 4; i++)
        {

            lblColor[i].text = EstadoChuki.E.Colores[i].ToString();

        }


    }


}

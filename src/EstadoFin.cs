/*
 * Settles a turn's results in one pass of Awake: it reads the AccionesJugadas counts and the
 * Combate values held in EstadoChuki.E, changes Vidas and the per-slot RobJug counters, and shows
 * each outcome in its own tab. The steps run in a fixed order that matters, because later steps
 * read values earlier ones change: the AccionesJugadas[4] and [0] tabs, then the
 * AccionesJugadas[1] combat, which can lower or clear CombateVerde, then the AccionesJugadas[2]
 * combat, which reads CombateVerde, then the left-side and, with more than two players, right-side
 * tables. Any change to Vidas or RobJug is followed by rewriting lblYoVidas, lblRob and lblTot,
 * the last from CalcularPuntos.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EstadoFin : MonoBehaviour {
    // Alta
    public Text lblYoVidas, lblTot;
    /// <summary>
    /// Indexed by RobJug slot, so it needs an element for every slot a random draw or
    /// ObjetivoElegido can select.
    /// </summary>
    public Text[] lblRob;
    // Blanco
    //    Etiquetas
    public GameObject TabBlanco;
    public Text lblBlanco, lblResulBlanco;
    // Azul
    //    Etiquetas
    public GameObject TabAzul;
    public Text lblAzul, lblResulAzul1, lblResulAzul2;
    // Negro+Verde
    //    Etiquetas
    public GameObject TabNegro;
    public Text lblNegro, lblObjDefNegro, lblObjDefVerde, lblMsgNegro, lblResulNegro1;
    public Button CapturaNegro;
    public Text lblResulNegro2;
    // Rojo+Verde
    //    Etiquetas
    public GameObject TabRojo;
    public Text lblRojo, lblObjDefVerde2, lblMsgRojo, lblResulRojo1;
    public Button CapturaRojo;
    public Text lblResulRojo2;
    // Verde
    //    Etiquetas
    public Text lblVerde;
    //    Objetivo
    public Text lblIzqNegro, lblIzqRojo, lblIzqMsg, lblResulIzq1, lblResulIzq2;
   //    Jugador           derecha
    public GameObject TabVerdeDer;
    public Text lblDerNegro, lblDerRojo, lblDerMsg, lblResulDer1, lblResulDer2;
    // Hits
    public GameObject Tab2Hit, Tab0Hit;
	
    /// <summary>
    /// Runs when the scene loads and relies on EstadoChuki.E already holding this turn's
    /// AccionesJugadas, ObjetivoElegido and Combate values.
    /// </summary>
    void Awake () {
		// Tabla->Alta
		if (EstadoChuki.E.AccionesJugadas[4] > 0){
			TabBlanco.SetActive(true);
		    lblBlanco.text = "TU " + EstadoChuki.E.AccionesJugadas[4].ToString() + "x";
		    lblResulBlanco.text = "+" + EstadoChuki.E.AccionesJugadas[4].ToString();
			// Distribuir puntos
			EstadoChuki.E.Vidas += EstadoChuki.E.AccionesJugadas[4];
			lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
			lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
		}
		// Tabla->Ataques	
		int iRob;
		// Each of the N AccionesJugadas[0] actions adds one to a random RobJug slot, then Vidas
		// drops by N - 1; e.g. N = 3 gives three random increments and Vidas -2, while N = 1 costs
		// nothing and shows -0.
		if (EstadoChuki.E.AccionesJugadas[0] > 0){
			TabAzul.SetActive(true);
		    lblAzul.text = "TU " + EstadoChuki.E.AccionesJugadas[0].ToString() + "x";
		    lblResulAzul1.text = "+" + EstadoChuki.E.AccionesJugadas[0].ToString();
		    lblResulAzul2.text = "-" + (EstadoChuki.E.AccionesJugadas[0] - 1).ToString() ;
		    for(int i=1;i<=EstadoChuki.E.AccionesJugadas[0];i++){
				// The integer Random.Range excludes its upper bound, so NumJugadores - 1 draws any
				// opponent slot from 0 to NumJugadores - 2.
				iRob = Random.Range(0,EstadoChuki.E.NumJugadores-1);
				EstadoChuki.E.RobJug[iRob] += 1;
				lblRob[iRob].text = EstadoChuki.E.IniJug[iRob].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[iRob] + "</SIZE>";
			}
			EstadoChuki.E.Vidas -= (EstadoChuki.E.AccionesJugadas[0] - 1);
			lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
			lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
		}
		// Combate 0:Negro
		int ResCombate0 = EstadoChuki.E.AccionesJugadas[1];

		// Skipped when no target was chosen (ObjetivoElegido -1), even if AccionesJugadas[1] is
		// positive.
		if (EstadoChuki.E.AccionesJugadas[1]  > 0 && EstadoChuki.E.ObjetivoElegido > -1){
			TabNegro.SetActive(true);

            int DifNegro;
            int DifVerde;
            //Etiquetas
            lblNegro.text = "TU " + ResCombate0 + "x";

            // Elegir carta para ataque
            if (EstadoChuki.E.ObjetivoElegido == 0)
            {
                DifNegro = EstadoChuki.E.CombateNegroIzq;
            }
            else if (EstadoChuki.E.ObjetivoElegido == 1)
            {
                DifNegro = EstadoChuki.E.CombateNegroDer;
            }
            else { DifNegro = 0; }

            lblObjDefNegro.text = "VS[" + EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido] + "] " + DifNegro +  "x";
            DifVerde = EstadoChuki.E.CombateVerde;
			lblObjDefVerde.text = DifVerde +  "x";
			

			// Calcular diferencia -> puntos del combate en tu contra
            int DifPenalizacion = ResCombate0 - (DifNegro + DifVerde);
			// The player's count is compared with DifNegro plus CombateVerde; e.g. against 1 + 1,
			// a count of 3 gives 1 and a win, 2 gives a tie, and 1 gives -1 and a loss.
			if (DifPenalizacion > 0){
				// WIN
                lblMsgNegro.text = "WIN!";
                lblResulNegro1.text = "+1";
                CapturaNegro.GetComponentInChildren<Text>().text = EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido].ToString();
				lblResulNegro2.text = "-1";
				// Clearing CombateVerde on a win or tie means the AccionesJugadas[2] combat below
				// compares against zero, so any positive count there wins.
				EstadoChuki.E.CombateVerde = 0;// anular carta verde
				// A win adds one to the target's RobJug slot and costs one Vidas.
				EstadoChuki.E.RobJug[EstadoChuki.E.ObjetivoElegido] += 1 ;
                lblRob[EstadoChuki.E.ObjetivoElegido].text = EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[EstadoChuki.E.ObjetivoElegido] + "</SIZE>";
				EstadoChuki.E.Vidas -= 1;
				lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
				lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
			}
			else if (DifPenalizacion == 0){
				// TIE
                lblMsgNegro.text = "TIE!";
                lblResulNegro1.text = " 0";
                CapturaNegro.GetComponentInChildren<Text>().text = EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido].ToString();
				lblResulNegro2.text = " 0";
				EstadoChuki.E.CombateVerde = 0;// anular carta verde
			}
			else{
				// LOSS
                lblMsgNegro.text = "LOSS!";
                lblResulNegro1.text = DifPenalizacion.ToString();
                CapturaNegro.GetComponentInChildren<Text>().text = "?";
                lblResulNegro2.text = " 0";

                // On a loss, CombateVerde is reduced by however much the count exceeded DifNegro,
                // before the combat below reads it; e.g. count 2, DifNegro 1 and CombateVerde 3
                // leave CombateVerde 2. It stays positive, because on a loss that excess is always
                // smaller than CombateVerde.
                if ((ResCombate0 > DifNegro) & EstadoChuki.E.CombateVerde > 0) EstadoChuki.E.CombateVerde -= (ResCombate0 - DifNegro);

				// Counts from 0 down to just above DifPenalizacion, so the loop runs
				// -DifPenalizacion times and each pass takes one from a random slot; e.g. -2
				// removes two. Vidas does not change on this path.
				for(int i=0;i>DifPenalizacion ;i--){
                    iRob = Random.Range(0, EstadoChuki.E.NumJugadores - 1);
					EstadoChuki.E.RobJug[iRob] -= 1;
                    lblRob[iRob].text = EstadoChuki.E.IniJug[iRob].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[iRob] + "</SIZE>";
        }
				lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
			}
		}
		// Combate 1:Rojo
		if (EstadoChuki.E.AccionesJugadas[2] > 0 && EstadoChuki.E.ObjetivoElegido > -1){
			TabRojo.SetActive(true);
			int ResCombate1 = EstadoChuki.E.AccionesJugadas[2];
			
			lblRojo.text = "TU " + ResCombate1.ToString() + "x";
			// Reads CombateVerde after the combat above may have cleared or reduced it, so moving
			// this block earlier changes its outcome.
			int DifVerde2 = EstadoChuki.E.CombateVerde;
			lblObjDefVerde2.text = "VS[" + EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido] + "] " + DifVerde2 + "x";

			int DifPenalizacion2 = ResCombate1 - DifVerde2;

			// A win adds one to the target's RobJug slot without touching Vidas, a tie changes
			// nothing, and a loss adds the negative difference to Vidas; e.g. a count of 1 against
			// 3 lowers Vidas by 2.
			if (DifPenalizacion2 > 0){
 						// WIN
						lblMsgRojo.text = "WIN!";
						lblResulRojo1.text = "+1";
                        CapturaRojo.GetComponentInChildren<Text>().text = EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido].ToString();
                        lblResulRojo2.text = " 0";
                        EstadoChuki.E.RobJug[EstadoChuki.E.ObjetivoElegido] += 1;
                        lblRob[EstadoChuki.E.ObjetivoElegido].text = EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[EstadoChuki.E.ObjetivoElegido] + "</SIZE>";
                        lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
			}
			else if (DifPenalizacion2 == 0){
 						// TIE
						lblMsgRojo.text = "TIE!";
						lblResulRojo1.text = " 0";
                        CapturaRojo.GetComponentInChildren<Text>().text = EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido].ToString();
                        lblResulRojo2.text = " 0";
			}
			else{
 						// LOSS
						lblMsgRojo.text = "LOSS!";
						lblResulRojo1.text = " 0";
                        CapturaRojo.GetComponentInChildren<Text>().text = EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido].ToString();
                        lblResulRojo2.text = DifPenalizacion2.ToString();
						EstadoChuki.E.Vidas += DifPenalizacion2;
						lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
						lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
            }
        }
		// Tabla->Verde	
		// Jugador           izquierda
		int ResVerde = EstadoChuki.E.AccionesJugadas[3];
		// ResVerde starts as AccionesJugadas[3] and is used up by the left side's comparisons; it
		// is reloaded from AccionesJugadas before the right side.
		ResCombate0 = EstadoChuki.E.AccionesJugadas[1];
		lblVerde.text = "TU " + ResVerde.ToString() + "x";
		
		// ResPenalizacion0 and 1 hold the signed amounts shown in the two result labels of each
		// side. ResPenalizacion2 accumulates over both sides and counts each side with no Negro or
		// Rojo value but a positive ResVerde.
		int ResPenalizacion0 = 0;
		int ResPenalizacion1 = 0;
		int ResPenalizacion2 = 0;
		// The comparisons run only when the left side has a positive CombateNegroIzq or
		// CombateRojoIzq; otherwise the labels show the values and '--'.
		if(EstadoChuki.E.CombateNegroIzq > 0 || EstadoChuki.E.CombateRojoIzq > 0)
		{

            lblIzqNegro.text = "VS[" + (EstadoChuki.E.IniJug[0]) + "] " + EstadoChuki.E.CombateNegroIzq + "x";
            lblIzqRojo.text = EstadoChuki.E.CombateRojoIzq + "x";
            
            int DifPenalizacion3 = 0;
			if (EstadoChuki.E.CombateNegroIzq > 0){
 						// The left Negro value is compared with ResVerde plus ResCombate0; e.g. 4
 						// against 1 + 1 gives 2, which removes one from a random RobJug slot twice
 						// and uses up all of ResVerde.
 						DifPenalizacion3 = EstadoChuki.E.CombateNegroIzq - (ResVerde + ResCombate0);
						if (DifPenalizacion3 > 0){
                            for (int i = 1; i <= DifPenalizacion3; i++)
                            {
                                iRob = Random.Range(0, EstadoChuki.E.NumJugadores - 1);
                                EstadoChuki.E.RobJug[iRob] -= 1;
                                lblRob[iRob].text = EstadoChuki.E.IniJug[iRob].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[iRob] + "</SIZE>";
                                
                            }
							lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
							ResPenalizacion0 -= DifPenalizacion3;
							ResVerde = 0;

                        }
						else if (DifPenalizacion3 < 0){
							// When the Negro value is lower, slot 0 gains one and Vidas loses one.
							EstadoChuki.E.RobJug[0] += 1;
                            lblRob[0].text = EstadoChuki.E.IniJug[0].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[0] + "</SIZE>";
                            
							EstadoChuki.E.Vidas -= 1;
							lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
							lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
							ResPenalizacion0 ++;
							ResPenalizacion1 --;
						}
						// If the Negro value exceeded ResCombate0 and some ResVerde is left,
						// ResVerde pays that excess before the Rojo comparison; this happens only
						// when the difference was not positive. E.g. Negro 3, ResCombate0 1 and
						// ResVerde 2 give a tie and leave ResVerde 0.
						if(ResCombate0 < EstadoChuki.E.CombateNegroIzq & ResVerde > 0) ResVerde -= (EstadoChuki.E.CombateNegroIzq - ResCombate0);
			}
 					
			int DifPenalizacion4 = 0;

            if (EstadoChuki.E.CombateRojoIzq > 0){
 						// The left Rojo value is compared with whatever ResVerde remains; a
 						// positive gap comes off Vidas in full, and a negative one adds one to
 						// RobJug slot 0.
 						DifPenalizacion4 = EstadoChuki.E.CombateRojoIzq - ResVerde ;
						if (DifPenalizacion4 > 0){
							EstadoChuki.E.Vidas = EstadoChuki.E.Vidas - DifPenalizacion4;
							lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
							lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
							ResPenalizacion1 -= DifPenalizacion4;
						}
						else if (DifPenalizacion4 < 0){
							EstadoChuki.E.RobJug[0] += 1;
                            lblRob[0].text = EstadoChuki.E.IniJug[0].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[0] + "</SIZE>";
							lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
							ResPenalizacion0 ++;
						}

            }

            // The message uses the raw differences, not the amounts shown, so e.g. a Negro
            // difference of -2 and a Rojo difference of +1 sum to -1 and show WIN.
            int ResPenalizacion4 = DifPenalizacion3 + DifPenalizacion4;
            if (ResPenalizacion4 > 0)
            {
                lblIzqMsg.text = "LOSS!";
            }
            else if (ResPenalizacion4 < 0)
            {
                lblIzqMsg.text = "WIN!";
            }
            else
            {
                lblIzqMsg.text = "TIE!";
            }


        }
        else if (ResVerde > 0 && EstadoChuki.E.CombateNegroIzq == 0 && EstadoChuki.E.CombateRojoIzq == 0)
        {
            // Neither left value is positive but ResVerde is, which counts toward the extra Vidas
            // granted when both sides end up in this branch.
            lblIzqNegro.text = "VS[" + EstadoChuki.E.IniJug[0] + "] " + EstadoChuki.E.CombateNegroIzq + "x";
            lblIzqRojo.text = EstadoChuki.E.CombateRojoIzq + "x";

            lblIzqMsg.text = "--";
            ResPenalizacion2++;
			
		}
        else if (ResVerde <= 0 && EstadoChuki.E.CombateNegroIzq == 0 && EstadoChuki.E.CombateRojoIzq == 0)
        {
            lblIzqNegro.text = "VS[" + EstadoChuki.E.IniJug[0] + "] " + EstadoChuki.E.CombateNegroIzq + "x";
            lblIzqRojo.text = EstadoChuki.E.CombateRojoIzq + "x";
            lblIzqMsg.text = "--";
		}
		// Positive amounts get a '+' prefix and zero gets a leading space; negatives already carry
		// their '-'.
		if (ResPenalizacion0 > 0)
			lblResulIzq1.text = "+" + ResPenalizacion0.ToString();
		else if (ResPenalizacion0 == 0)
			lblResulIzq1.text = " " + ResPenalizacion0.ToString();
		else
			lblResulIzq1.text = ResPenalizacion0.ToString();

		if (ResPenalizacion1 > 0)
			lblResulIzq2.text = "+" + ResPenalizacion1.ToString();
		else if (ResPenalizacion1 == 0)
			lblResulIzq2.text = " " + ResPenalizacion1.ToString();
		else
			lblResulIzq2.text = ResPenalizacion1.ToString();
		
		// Si hay tres jugadores
		
        if (EstadoChuki.E.NumJugadores > 2)
        {
            // Repeats the left-side rules for the right side, using IniJug[1] and RobJug slot 1.
            // It starts again from the full AccionesJugadas[3] with ResPenalizacion0 and 1 reset,
            // but keeps ResPenalizacion2 from the left side.
            TabVerdeDer.SetActive(true);

            // Jugador           derecha

            ResVerde = EstadoChuki.E.AccionesJugadas[3];
            ResCombate0 = EstadoChuki.E.AccionesJugadas[1];
            ResPenalizacion0 = 0;
            ResPenalizacion1 = 0;
            if (EstadoChuki.E.CombateNegroDer > 0 || EstadoChuki.E.CombateRojoDer > 0)
            {

                lblDerNegro.text = "VS[" + (EstadoChuki.E.IniJug[1]) + "] " + EstadoChuki.E.CombateNegroDer + "x";
                lblDerRojo.text = EstadoChuki.E.CombateRojoDer + "x";

                int DifPenalizacion3 = 0;
                if (EstadoChuki.E.CombateNegroDer > 0)
                {
                    DifPenalizacion3 = EstadoChuki.E.CombateNegroDer - (ResVerde + ResCombate0);
                    if (DifPenalizacion3 > 0)
                    {
                        for (int i = 1; i <= DifPenalizacion3; i++)
                        {
                            iRob = Random.Range(0, EstadoChuki.E.NumJugadores - 1);
                            EstadoChuki.E.RobJug[iRob] -= 1;
                            lblRob[iRob].text = EstadoChuki.E.IniJug[iRob].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[iRob] + "</SIZE>";
                        }
                        lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
                        ResPenalizacion0 -= DifPenalizacion3;
                        ResVerde = 0;
                    }
                    else if (DifPenalizacion3 < 0)
                    {
                        EstadoChuki.E.RobJug[1] += 1;
                        lblRob[1].text = EstadoChuki.E.IniJug[1].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[1] + "</SIZE>";
                        EstadoChuki.E.Vidas -= 1;
                        lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
                        lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
                        ResPenalizacion0++;
                        ResPenalizacion1--;
                    }
                    if (ResCombate0 < EstadoChuki.E.CombateNegroDer & ResVerde > 0) ResVerde -= (EstadoChuki.E.CombateNegroDer - ResCombate0);
                }

                int DifPenalizacion4 = 0;

                if (EstadoChuki.E.CombateRojoDer > 0)
                {
                    DifPenalizacion4 = EstadoChuki.E.CombateRojoDer - ResVerde;
                    if (DifPenalizacion4 > 0)
                    {
                        EstadoChuki.E.Vidas = EstadoChuki.E.Vidas - DifPenalizacion4;
                        lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
                        lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
                        ResPenalizacion1 -= DifPenalizacion4;
                    }
                    else if (DifPenalizacion4 < 0)
                    {
                        EstadoChuki.E.RobJug[1] += 1;
                        lblRob[1].text = EstadoChuki.E.IniJug[1].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[1] + "</SIZE>";
                        lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
                        ResPenalizacion0++;
                    }
                }

                int ResPenalizacion4 = DifPenalizacion3 + DifPenalizacion4;
                if (ResPenalizacion4 > 0)
                {
                    lblDerMsg.text = "LOSS!";
                }
                else if (ResPenalizacion4 < 0)
                {
                    lblDerMsg.text = "WIN!";
                }
                else
                {
                    lblDerMsg.text = "TIE!";
                }

            }
            else if (ResVerde > 0 && EstadoChuki.E.CombateNegroDer == 0 && EstadoChuki.E.CombateRojoDer == 0)
            {
                lblDerNegro.text = "VS[" + EstadoChuki.E.IniJug[1] + "] " + EstadoChuki.E.CombateNegroDer + "x";
                lblDerRojo.text = EstadoChuki.E.CombateRojoDer + "x";

                lblDerMsg.text = "--";
                ResPenalizacion2++;

            }
            else if (ResVerde <= 0 && EstadoChuki.E.CombateNegroDer == 0 && EstadoChuki.E.CombateRojoDer == 0)
            {
                lblDerNegro.text = "VS[" + EstadoChuki.E.IniJug[1] + "] " + EstadoChuki.E.CombateNegroDer + "x";
                lblDerRojo.text = EstadoChuki.E.CombateRojoDer + "x";
                lblDerMsg.text = "--";
            }
            if (ResPenalizacion0 > 0)
                lblResulDer1.text = "+" + ResPenalizacion0.ToString();
            else if (ResPenalizacion0 == 0)
                lblResulDer1.text = " " + ResPenalizacion0.ToString();
            else
                lblResulDer1.text = ResPenalizacion0.ToString();

            if (ResPenalizacion1 > 0)
                lblResulDer2.text = "+" + ResPenalizacion1.ToString();
            else if (ResPenalizacion1 == 0)
                lblResulDer2.text = " " + ResPenalizacion1.ToString();
            else
                lblResulDer2.text = ResPenalizacion1.ToString();

            // When both sides had a positive Negro or Rojo value, slot 0 or slot 1 gains one,
            // because the integer Random.Range never returns its upper bound 2.
            if ((EstadoChuki.E.CombateNegroDer > 0 || EstadoChuki.E.CombateRojoDer > 0) && (EstadoChuki.E.CombateNegroIzq > 0 || EstadoChuki.E.CombateRojoIzq > 0))
            {
                Tab2Hit.SetActive(true);
                int Ayuda = Random.Range(0, 2);
                EstadoChuki.E.RobJug[Ayuda] += 1;
                lblRob[Ayuda].text = EstadoChuki.E.IniJug[Ayuda].ToString() + "<SIZE=40>:" + EstadoChuki.E.RobJug[Ayuda] + "</SIZE>";
                lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
            }
            // ResPenalizacion2 reaches 2 only when both sides took the branch with a positive
            // ResVerde and no values, which grants one Vidas; this check is never reached with two
            // players or fewer.
            if (ResPenalizacion2 == 2)
            {
                Tab0Hit.SetActive(true);
                EstadoChuki.E.Vidas += 1;
                lblYoVidas.text = EstadoChuki.E.Vidas.ToString();
                lblTot.text = "<SIZE=32>PUNTOS</SIZE>\n" + EstadoChuki.E.CalcularPuntos().ToString();
            }
		}
    }
}

/*
 * Collects six counts on a combat screen, then stores them in the shared EstadoChuki.E state and
 * loads scene FFinTurno. Start fills the header labels from EstadoChuki.E and hides the right-hand
 * tabs when there are two players or fewer. Every category uses the same three handlers: its clic
 * method opens a panel, its Mas/Menos pair edits a private counter and echoes it, and its Salir
 * method closes the panel, freezes the count on the button and disables the button. A confirmation
 * panel sits between clicOk and storing the counts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement; 

public class EstadoCombate : MonoBehaviour {
	// Alta
	public Text[] lblColor;
    public Text lblRojoIzq, lblRojoDer, lblNegroIzq, lblNegroDer, lblVerde;
	public GameObject tabRojoDer, tabNegroDer, tabVerde;
    // Panel pulsado
    public GameObject PanelBotonRojoIzq, PanelBotonRojoDer, PanelBotonNegroIzq, PanelBotonNegroDer, PanelBotonVerde, PanelBotonAzul;
    public Text lblCalculoRojoIzq, lblCalculoRojoDer, lblCalculoNegroIzq, lblCalculoNegroDer, lblCalculoVerde, lblCalculoAzul;
    // Botones
    public Button cmdRojoIzq, cmdRojoDer, cmdNegroIzq, cmdNegroDer, cmdVerde, cmdAzul;
    // Fin combate
    public GameObject PanelFinCombate;
    // Argumentos
    int iRojoDer, iRojoIzq, iNegroDer, iNegroIzq, iVerde, iAzul;
    
    // Audio
    AudioSource wavBoton;

    // Use this for initialization
    void Start () {
		// Mirrors the first five entries of AccionesJugadas into lblColor, so both arrays need at
		// least five elements.
		lblColor[0].text = EstadoChuki.E.AccionesJugadas[0].ToString();
		lblColor[1].text = EstadoChuki.E.AccionesJugadas[1].ToString();
		lblColor[2].text = EstadoChuki.E.AccionesJugadas[2].ToString();
		lblColor[3].text = EstadoChuki.E.AccionesJugadas[3].ToString();
		lblColor[4].text = EstadoChuki.E.AccionesJugadas[4].ToString();
		// The Verde tab appears only when a target was chosen (ObjetivoElegido above -1) and
		// AccionesJugadas[1] or [2] is positive; the label shows that target's IniJug entry, e.g.
		// ObjetivoElegido 1 shows IniJug[1].
		if (EstadoChuki.E.ObjetivoElegido > -1){
			if (EstadoChuki.E.AccionesJugadas[1] > 0 || EstadoChuki.E.AccionesJugadas[2] > 0){
				tabVerde.SetActive(true);
				lblVerde.text = "<SIZE=32>DEFENSA</SIZE>["+EstadoChuki.E.IniJug[EstadoChuki.E.ObjetivoElegido].ToString()+"]";
			}
		}
		// With more than two players both sides are labelled, IniJug[0] on the left and IniJug[1]
		// on the right; otherwise only the left labels are set and the right Rojo and Negro tabs
		// are hidden.
		if (EstadoChuki.E.NumJugadores > 2){
			lblRojoIzq.text = ">>[" + EstadoChuki.E.IniJug[0].ToString() + "]";
			lblNegroIzq.text = ">>[" + EstadoChuki.E.IniJug[0].ToString() + "]";
			lblRojoDer.text = "[" + EstadoChuki.E.IniJug[1].ToString() + "]<<";
			lblNegroDer.text = "[" + EstadoChuki.E.IniJug[1].ToString() + "]<<";
		}else{
			lblRojoIzq.text = ">>[" + EstadoChuki.E.IniJug[0].ToString() + "]";
			lblNegroIzq.text = ">>[" + EstadoChuki.E.IniJug[0].ToString() + "]";
			tabRojoDer.SetActive(false);
			tabNegroDer.SetActive(false);
		}
    }

    /// <summary>
    /// Each clic handler only reveals its editing panel; the counter itself changes through the
    /// matching Mas/Menos pair.
    /// </summary>
    public void clicRojoIzq()
    {
        PanelBotonRojoIzq.SetActive(true);
    }

    public void clicRojoDer()
    {
        PanelBotonRojoDer.SetActive(true);
    }

    public void clicNegroIzq()
    {
        PanelBotonNegroIzq.SetActive(true);
    }

    public void clicNegroDer()
    {
        PanelBotonNegroDer.SetActive(true);
    }

    public void clicVerde()
    {
        PanelBotonVerde.SetActive(true);
    }

    public void clicAzul()
    {
        PanelBotonAzul.SetActive(true);
    }

    public void clicMasRojoIzq(){
        // Counters have no upper bound; minus stops at zero.
        iRojoIzq += 1;
        lblCalculoRojoIzq.text = "0 --- "+ iRojoIzq.ToString();
    }

    public void clicMenosRojoIzq()
    {
        if (iRojoIzq > 0)
            iRojoIzq -= 1;
        lblCalculoRojoIzq.text = "0 --- " + iRojoIzq.ToString();
    }
        
    public void clicMasRojoDer(){
        iRojoDer += 1;
        lblCalculoRojoDer.text = "0 --- " + iRojoDer.ToString();
    }

    public void clicMenosRojoDer()
    {
        if (iRojoDer > 0)
            iRojoDer -= 1;
        lblCalculoRojoDer.text = "0 --- " + iRojoDer.ToString();
    }

    public void clicMasNegroIzq()
    {
        iNegroIzq += 1;
        lblCalculoNegroIzq.text = "0 --- " + iNegroIzq.ToString();
    }

    public void clicMenosNegroIzq()
    {
        if (iNegroIzq > 0)
            iNegroIzq -= 1;
        lblCalculoNegroIzq.text = "0 --- " + iNegroIzq.ToString();
    }

    public void clicMasNegroDer()
    {
        iNegroDer += 1;
        lblCalculoNegroDer.text = "0 --- " + iNegroDer.ToString();
    }

    public void clicMenosNegroDer()
    {
        if (iNegroDer > 0)
            iNegroDer -= 1;
        lblCalculoNegroDer.text = "0 --- " + iNegroDer.ToString();
    }

    public void clicMasVerde()
    {
        iVerde += 1;
        lblCalculoVerde.text = "0 --- " + iVerde.ToString();
    }

    public void clicMenosVerde()
    {
        if (iVerde > 0)
            iVerde -= 1;
        lblCalculoVerde.text = "0 --- " + iVerde.ToString();
    }

    public void clicMasAzul()
    {
        iAzul += 1;
        lblCalculoAzul.text = "0 --- " + iAzul.ToString();
    }

    public void clicMenosAzul()
    {
        if (iAzul > 0)
            iAzul -= 1;
        lblCalculoAzul.text = "0 --- " + iAzul.ToString();
    }
    
   /// <summary>
   /// Freezes the current count onto the button text and disables the button, so the category
   /// cannot be reopened in this scene; the counter keeps its value for clicFinCombateSi.
   /// </summary>
   public void clicRojoIzqSalir()
    {
        PanelBotonRojoIzq.SetActive(false);
        cmdRojoIzq.GetComponentInChildren<Text>().text = iRojoIzq.ToString();
        cmdRojoIzq.interactable = false;
    }

    public void clicRojoDerSalir()
    {
        PanelBotonRojoDer.SetActive(false);
        cmdRojoDer.GetComponentInChildren<Text>().text = iRojoDer.ToString();
        cmdRojoDer.interactable = false;
    }

    public void clicNegroIzqSalir()
    {
        PanelBotonNegroIzq.SetActive(false);
        cmdNegroIzq.GetComponentInChildren<Text>().text = iNegroIzq.ToString();
        cmdNegroIzq.interactable = false;
    }

    public void clicNegroDerSalir()
    {
        PanelBotonNegroDer.SetActive(false);
        cmdNegroDer.GetComponentInChildren<Text>().text = iNegroDer.ToString();
        cmdNegroDer.interactable = false;
    }

    public void clicVerdeSalir()
    {
        PanelBotonVerde.SetActive(false);
        cmdVerde.GetComponentInChildren<Text>().text = iVerde.ToString();
        cmdVerde.interactable = false;
    }

    public void clicAzulSalir()
    {
        PanelBotonAzul.SetActive(false);
        cmdAzul.GetComponentInChildren<Text>().text = iAzul.ToString();
        cmdAzul.interactable = false;
    }

    /// <summary>
    /// Plays the AudioSource on this GameObject, then loads scene FCombate; this path writes none
    /// of the counters to EstadoChuki.E.
    /// </summary>
    public void Undo()
    {
        
        wavBoton = this.gameObject.GetComponent<AudioSource>();
        wavBoton.Play();
        SceneManager.LoadScene("FCombate");
    }


    /// <summary>
    /// Only opens the confirmation panel; clicFinCombateNo closes it with no other effect, and
    /// clicFinCombateSi commits.
    /// </summary>
    public void clicOk()
    {
        PanelFinCombate.SetActive(true);
    }

    public void clicFinCombateNo()
    {
        PanelFinCombate.SetActive(false);
    }

    /// <summary>
    /// All six counters are stored whether or not their Salir handler ran, since the buttons' state
    /// is not checked, and a category never edited is stored as zero; EstadoFin reads these Combate
    /// fields.
    /// </summary>
    public void clicFinCombateSi()
    {
        
        wavBoton = this.gameObject.GetComponent<AudioSource>();
        wavBoton.Play();

        PanelFinCombate.SetActive(false);
        EstadoChuki.E.CombateRojoDer = iRojoDer;
        EstadoChuki.E.CombateRojoIzq = iRojoIzq;
        EstadoChuki.E.CombateNegroDer = iNegroDer;
        EstadoChuki.E.CombateNegroIzq = iNegroIzq;
        EstadoChuki.E.CombateVerde = iVerde;
        EstadoChuki.E.CombateAzul = iAzul;
        SceneManager.LoadScene("FFinTurno");
    }
}

/*
 * Shows the intro for three seconds, then Invoke calls SaltarIntro by name to load Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EstadoIntro : MonoBehaviour {

    // Use this for initialization
    void Start () {

        Invoke("SaltarIntro", 3f);

    }

    void SaltarIntro()
    {
        SceneManager.LoadScene("Menu");
    }
	
}

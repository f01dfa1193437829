/*
 * Works out from trigger contacts which side of the coin lies down and shows the winner. While the
 * coin rests in a trigger named "red" or "blau", OnTriggerStay sets the matching flag, shows both
 * buttons and reports to Manager by SendMessage. Leaving a trigger clears both flags and hides the
 * buttons. Update calls sieger every frame to turn the flags into text.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class collide : MonoBehaviour {

    Vector3 startposi;
    public bool rotUnten;
    public bool gruenUnten;
    public GameObject Manager;
    public Button btn, exitButton;
    public Text txt;
    public bool inAir;

    public void Start()
    {
    }

    // Update is called once per frame
    public void Update ()
    {
        sieger();
	}
    void OnTriggerEnter(Collider other)
    {
        inAir = false;
    }
    void OnTriggerStay(Collider col)
    {
        if (col.gameObject.name == "red")
        {
            gruenUnten = false;
            rotUnten = true;
            Manager.SendMessage("rotUnten", true);
            btn.gameObject.SetActive(true);
            exitButton.gameObject.SetActive(true);
        }
        if (col.gameObject.name == "blau")
        {
            rotUnten = false;
            gruenUnten = true;
            Manager.SendMessage("gruenUnten", true);
            btn.gameObject.SetActive(true);
            exitButton.gameObject.SetActive(true);

        }
    }
    void OnTriggerExit(Collider other)
    {
        inAir = true;
        rotUnten = false;
        gruenUnten = false;
        if (other.gameObject.name == "red")
        {
            btn.gameObject.SetActive(false);
            exitButton.gameObject.SetActive(false);
        }
        if (other.gameObject.name == "blau")
        {
            btn.gameObject.SetActive(false);
            exitButton.gameObject.SetActive(false);
        }

    }
    public void sieger()
    {
        if (inAir == true)
        {
            txt.text = string.Empty;
        }
        // The side that lies down loses, so red down shows "Blue wins". The checks run in order,
        // so a true flag overwrites text that inAir has just cleared.
        if (rotUnten)
        {
            txt.text = "Blue wins";
        }
        if (gruenUnten)
        {
            txt.text = "Red wins";
        }
    }
}

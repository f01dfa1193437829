/*
 * Shows and edits a player profile stored in PlayerPrefs as strings. Start copies each stored
 * value into its label once. Each setter writes one input field under the key Start reads, so a
 * label shows the new value only after the scene loads again. The "name" key is the one the main
 * menu checks before it lets the player stay.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ManagerPersoBereich : MonoBehaviour {

    public Text NamenText, GebText,SpielQueueText,BreakQueueText, StraigtSerieText,NeunBallText;
    public InputField NamenEingabe,GebEingeben,SpielQueueEingeben,BreakQueueEingeben,StraigtSerieEingeben, NeunBallEingeben;
	void Start ()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        NamenText.text = PlayerPrefs.GetString("name");
        GebText.text = PlayerPrefs.GetString("geb");
        SpielQueueText.text = PlayerPrefs.GetString("spielerqueue");
        BreakQueueText.text = PlayerPrefs.GetString("breakqueue");
        StraigtSerieText.text = PlayerPrefs.GetString("StraigtSerie");
        NeunBallText.text = PlayerPrefs.GetString("NeunBall");
    }
	
    public void setSpielerName()
    {
        // Saving an empty field stores an empty name, which makes the main menu send the player
        // straight back here.
        PlayerPrefs.SetString("name", NamenEingabe.text);
    }
    public void setSpielerGeb()
    {
        PlayerPrefs.SetString("geb", GebEingeben.text);
    }
    public void setPlayerSpielQueue()
    {
        PlayerPrefs.SetString("spielerqueue", SpielQueueEingeben.text);
    }
    public void setPlayerBreakQueue()
    {
        PlayerPrefs.SetString("breakqueue", BreakQueueEingeben.text);
    }
    public void setPlayerStraight()
    {
        PlayerPrefs.SetString("StraigtSerie", StraigtSerieEingeben.text);
    }
    public void setPlayerNeunBall()
    {
        PlayerPrefs.SetString("NeunBall", NeunBallEingeben.text);
    }
    public void BackToMainMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }
}

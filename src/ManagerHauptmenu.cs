/*
 * Drives the main menu. It forces portrait, shows the stored player name and loads other scenes
 * from menu buttons, hiding the slide-out panel after most of them. Until a name is stored, Update
 * sends the player to the profile scene every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ManagerHauptmenu : MonoBehaviour {
    public Text Name;
    public Animator Ani;
    public GameObject MenuPanel;
    bool open;
    public static bool isRunning = false;

    public void Start()
    {
        isRunning = false;
        Screen.orientation = ScreenOrientation.Portrait;
        Name.text = PlayerPrefs.GetString("name");
    }

    public void Update()
    {
        // GetString returns an empty string for a missing key, so the very first start also lands
        // in the profile scene.
        if(PlayerPrefs.GetString("name") == string.Empty)
        {
            SceneManager.LoadScene("persoBereich");
        }
    }

    public void SetMenuePanel()
    {        
        // open tracks the panel state and drives the animator's "klick" bool; it starts false, so
        // the first tap opens the panel.
        open = !open;
        if(open == true)
        {
            Ani.SetBool("klick",true);
        }
        else
        {
            Ani.SetBool("klick",false);
        }
    }

    public void link2Shop()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=renvatra.studios.BillardManagerPro");
    }

    public void exitApp()
    {
        // Application.Quit does nothing in the editor, so there only the panel is hidden.
        Application.Quit();
        MenuPanel.SetActive(false);
    }

    public void klickScoreBoard()
    {
        // Scene names must match build settings, including parentheses; case does not matter.
        SceneManager.LoadScene("ScoreBoard(Hoch)");
        MenuPanel.SetActive(false);
    }

    public void klickPersoBereich()
    {
        // Loads "PersoBereich", while Update loads "persoBereich"; scene names are matched
        // without regard to case, so both open the profile.
        SceneManager.LoadScene("PersoBereich");
        MenuPanel.SetActive(false);
    }

    public void klickHausTurnier()
    {
        SceneManager.LoadScene("Hausturnier");
    }

    public void klickStraigt()
    {
        SceneManager.LoadScene("Straigt(Hoch)");
        MenuPanel.SetActive(false);
    }

    public void klickGps()
    {
        SceneManager.LoadScene("gps");
    }

    public void klickWuerfel()
    {
        SceneManager.LoadScene("wuerfel");
        MenuPanel.SetActive(false);
    }
    public void testing()
    {
        SceneManager.LoadScene("testing");
    }
}

/*
 * Runs a two-player portrait scoreboard. The plus and minus buttons change two scores, and every
 * change is shown and saved to PlayerPrefs under E1, E2 and Z. Each save also sets
 * ManagerHauptmenu.isRunning, so a later LoadGame restores the saved values instead of the
 * defaults. Every frame, Update enables each minus button only while its score is positive. While
 * aktive is true, it also checks whether either score equals the goal. A win fills the win panel
 * once and stops the check until back2Start resets everything.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class ManageScoreBoard : MonoBehaviour
{

    public Text ErgebnisTxt1;
    public Text ErgebnisTxt2;
    public Text ZielText;
    public Text SiegP1Text;
    public Text SiegP2Text;
    public Text SiegNameP1;
    public Text SiegNameP2;
    public GameObject SiegPanel;
    public GameObject Shotclcock;
    public AudioSource Audio;
    public AudioClip Sound;
    public Animator Ani;
    private int Ergebnis1;
    private int Ergebnis2;
    /// <summary>
    /// The goal score. checkSieg compares it with ==, and scores move by one per click, so a rising
    /// score meets it exactly.
    /// </summary>
    private int Ziel;
    /// <summary>
    /// Menu state flipped by SetMenuPanel; the animator's "klick" bool follows it.
    /// </summary>
    private bool open;
    public Button ButtonMinus;
    public Button ButtonMinus1;
    public InputField Spieler1;
    public InputField Spieler2;
    public InputField ZielInputField;

    /// <summary>
    /// Gates checkSieg so the win panel is filled only once; back2Start sets it back to true.
    /// </summary>
    private bool aktive;
   

        

    
    void Start()
    {
        Debug.Log(ManagerHauptmenu.isRunning);
        Screen.orientation = ScreenOrientation.Portrait;
        // Loading runs before aktive is set, so the first checkSieg in Update already sees the
        // restored scores.
        LoadGame();
        aktive = true;

    }
    void Update()
    {
       
        ButtonActive();
        if (aktive)
        {
            checkSieg();
        }
    }

    private void SaveGame()
    {
        PlayerPrefs.SetInt("E1", Ergebnis1);
        PlayerPrefs.SetInt("E2", Ergebnis2);
        PlayerPrefs.SetInt("Z", Ziel);

    }

    private void LoadGame()
    {
        // When the flag is set, the three saved values are restored; otherwise the board starts at
        // 0:0 with goal 5. Both paths call SetPunkte, which saves again and sets the flag.
        if (ManagerHauptmenu.isRunning)
        {
            Ergebnis1 = PlayerPrefs.GetInt("E1");
            Ergebnis2 = PlayerPrefs.GetInt("E2");
            Ziel = PlayerPrefs.GetInt("Z");
            ZielText.text = Ziel.ToString();
            SetPunkte();

        }
        else
        {
            Ergebnis1 = 0;
            Ergebnis2 = 0;
            Ziel = 5;
            ZielText.text = Ziel.ToString();
            SetPunkte();
        }
    }

    public void LandScape()
    {
        SceneManager.LoadScene("ScoreBoard(Quer)");
    }
    public void UseToggle()
    {
        if (Shotclcock.activeSelf)
        {
            Shotclcock.SetActive(false);
        }
        else
        {
            Shotclcock.SetActive(true);
        }
    }

    /// <summary>
    /// Both branches fill the panel the same way, so it makes no difference which player reached
    /// the goal.
    /// </summary>
    public void checkSieg()
    {
        if (Ergebnis1 == Ziel)
        {

            SiegPanel.SetActive(true);
            SiegP1Text.text = Ergebnis1.ToString();
            SiegP2Text.text = Ergebnis2.ToString();
            // An empty name field falls back to "Player1" or "Player2".
            if (Spieler1.text == string.Empty)
            {
                SiegNameP1.text = "Player1";
            }
            else
            {
                SiegNameP1.text = Spieler1.text;
            }
            if (Spieler2.text == string.Empty)
            {
                SiegNameP2.text = "Player2";
            }
            else
            {
                SiegNameP2.text = Spieler2.text;
            }
            aktive = false;


        }
        if (Ergebnis2 == Ziel)
        {
            SiegPanel.SetActive(true);
            SiegP1Text.text = Ergebnis1.ToString();
            SiegP2Text.text = Ergebnis2.ToString();
            if (Spieler1.text == string.Empty)
            {
                SiegNameP1.text = "Player1";
            }
            else
            {
                SiegNameP1.text = Spieler1.text;
            }
            if (Spieler2.text == string.Empty)
            {
                SiegNameP2.text = "Player2";
            }
            else
            {
                SiegNameP2.text = Spieler2.text;
            }
            aktive = false;
        }
       
    }
        

      
     
    
    public void back2Start()
    {
        Resett();
        aktive = true;
        SiegPanel.SetActive(false);

    }
    public void Zielgesetzt()
    {
        // An empty field keeps the old goal. Text that is not a number makes int.Parse throw, so
        // the menu toggle below is then not reached.
        if(ZielInputField.text != string.Empty){
            Ziel = int.Parse(ZielInputField.text);
            ZielText.text = ZielInputField.text;
            SaveGame();
        }
        SetMenuPanel();
    }




    public void SetPunkte()
    {

        ErgebnisTxt1.text = Ergebnis1.ToString();
        ErgebnisTxt2.text = Ergebnis2.ToString();
        // Saving on every change keeps PlayerPrefs in step with the screen, which LoadGame relies
        // on.
        SaveGame();
        ManagerHauptmenu.isRunning = true;

    }

    public void SetMenuPanel()
    {
        open = !open;
        if (open)
        {
            Ani.SetBool("klick", true);
        }
        else
        {
            Ani.SetBool("klick", false);
        }
    }

   

    public void Resett()
    {
        ManagerHauptmenu.isRunning = false;
        // Setting open to true here means the SetMenuPanel call at the end flips it to false, so
        // the menu always ends closed. isRunning is cleared first, but SetPunkte sets it again.
        open = true;
        Audio.PlayOneShot(Sound);
        Ergebnis1 = 0;
        Ergebnis2 = 0;
        Ziel = 5;
        SetPunkte();
        ZielText.text = Ziel.ToString();
        SetMenuPanel();
    }

    /// <summary>
    /// For an int, &gt; 0 and &lt; 1 are complementary, so exactly one branch sets each button. A
    /// score of 0 disables its minus button.
    /// </summary>
    public void ButtonActive()
    {
        if (Ergebnis1 > 0)
        {
            ButtonMinus.interactable = true;
        }
        if (Ergebnis1 < 1)
        {
            ButtonMinus.interactable = false;

        }
        if (Ergebnis2 > 0)
        {
            ButtonMinus1.interactable = true;
        }
        if (Ergebnis2 < 1)
        {
            ButtonMinus1.interactable = false;
        }
    }


    public void PlusButton()
    {
        Ergebnis1++;
        SetPunkte();
    }

    public void PlusButton1()
    {
        Ergebnis2++;
        SetPunkte();
    }
    public void MinusButton()
    {

        // There is no lower bound here; it relies on ButtonActive disabling this button at 0.
        Ergebnis1--;
        SetPunkte();
    }
    public void MinusButton1()
    {

        Ergebnis2--;
        SetPunkte();
    }

    public void werbung()
    {
        Advertisement.Show();
    }
    
    public void BackToMainMenue()
    {
        PlayerPrefs.DeleteKey("E1");

        PlayerPrefs.DeleteKey("E2");

        PlayerPrefs.DeleteKey("Z");
        SceneManager.LoadScene("MainMenu");
        // Random.Range with ints excludes the upper bound, giving 1 to 13. Values 6 to 9 load
        // "Werbung" and every other value loads MainMenu; 10 to 13 first show an ad when one is
        // ready.
        var rAd = Random.Range(1, 14);
        if (rAd >= 10)
        {
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                SceneManager.LoadScene("MainMenu");
            }

        }

        if (rAd < 10 && rAd > 5)
        {
            SceneManager.LoadScene("Werbung");
        }
        else
        {
            SceneManager.LoadScene("MainMenu");
        }

    }



  
}

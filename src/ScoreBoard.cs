using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
/// <summary>
/// Two-player score board. Scores and target are kept in PlayerPrefs so they survive a switch to
/// the portrait scene. The winner panel opens when a score equals the target.
/// </summary>
public class ScoreBoard : MonoBehaviour
{




    public Text ErgebnisTxt1, ErgebnisTxt2, ZielText, SiegP1Text, SiegP2Text, SiegNameP1, SiegNameP2, ShotClockTxt;
    bool open;

    public Slider ShotClockSlider;
    public GameObject SiegPanel;
    public GameObject Shotclcock;
    public Animator Ani;
    public AudioSource Audio;
    public AudioClip Sound;

    private int Ergebnis1, Ergebnis2, Ziel;
    public Button ButtonMinus, ButtonMinus1;
    public InputField Spieler1, Spieler2, ZielInputField;

    bool aktive;


    void Start()
    {
        Debug.Log(ManagerHauptmenu.isRunning);

        Screen.orientation = ScreenOrientation.LandscapeLeft;

        ZielInputField.text = "5"; //Ziel defaultmäßig

        // Restores the saved scores only while ManagerHauptmenu.isRunning is true. Otherwise it
        // starts at 0:0 with target 5.
        LoadGame(); // Spielstand laden

        aktive = true;


    }
    void Update()
    {
        ButtonActive(); //Ob der Button Minus aktiv oder nicht
        // aktive is cleared once a win is shown, so the panel texts are not rewritten every frame.
        // Back2Start sets it again for the next game.
        if (aktive == true)
        {
            CheckSieg();
        }
        // Ob der Sieg erreicht wurde
    }

    private void SaveGame()// Speichert den Spielstand ab
    {
        PlayerPrefs.SetInt("E1", Ergebnis1);
        PlayerPrefs.SetInt("E2", Ergebnis2);
        PlayerPrefs.SetInt("Z", Ziel);
    }
    private void LoadGame()// Lädt den Spielstand 
    {
        // SetPunkte sets isRunning true on every score change and Resett clears it. GetInt returns
        // 0 for keys that were never saved or were deleted.
        if (ManagerHauptmenu.isRunning == true)
        {
            Ergebnis1 = PlayerPrefs.GetInt("E1"); // Ladet Ergebnis 1,2 und Ziel aus den PlayerPrefs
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
            ZielText.text = Ziel.ToString(); //Zieltext wird auf das Ziel gesetzt
            SetPunkte();
        }
    }

    public void HochFormat()//Das Scoreboard wird im Hochformat geladen
    {
        // The scores come back in the other scene through LoadGame, because SetPunkte has already
        // saved them.
        SceneManager.LoadScene("ScoreBoard(Hoch)");
    }

    public void UseToggle()// Aktiviert oder Deaktiviert wenn gedrückt wird die Spielzeituhr
    {



        if (Shotclcock.activeSelf == true)
        {
            Shotclcock.SetActive(false);
        }
        else
        {
            Shotclcock.SetActive(true);
        }
    }


    public void CheckSieg()// Überprüft ob ein Spieler das Ziel erreicht hat und das dann Speil vorbei ist
    {

        // Only an exact match ends the game. With target 5 and score 6 no win is shown.
        if (Ergebnis1 == Ziel)
        {

            SiegPanel.SetActive(true);
            SiegP1Text.text = Ergebnis1.ToString();
            SiegP2Text.text = Ergebnis2.ToString();
            if (Spieler1.text == string.Empty)// Wenn der Name nicht eingegeben wurde wird der wert "Spieler 1" gseetzt
            {
                SiegNameP1.text = "Spieler 1";
            }
            else
            {
                SiegNameP1.text = Spieler1.text;
            }
            if (Spieler2.text == string.Empty)// Wenn der Name nicht eingegeben wurde wird der wert "Spieler 2" gseetzt
            {
                SiegNameP2.text = "Spieler 2";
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
            if (Spieler1.text == string.Empty)// Wenn der Name nicht eingegeben wurde wird der wert "Spieler 1" gseetzt
            {
                SiegNameP1.text = "Spieler 1";
            }
            else
            {
                SiegNameP1.text = Spieler1.text;
            }
            if (Spieler2.text == string.Empty)// Wenn der Name nicht eingegeben wurde wird der wert "Spieler 2" gseetzt
            {
                SiegNameP2.text = "Spieler 2";
            }
            else
            {
                SiegNameP2.text = Spieler2.text;
            }
            aktive = false;
        }

    }

    public void SetMenuPanel()// Fährt das Menü Animation mäßig hervor wenn gedrückt wird
    {
        // open mirrors the animator bool "klick". Each call flips the menu in or out.
        open = !open;
        if (open == true)
        {
            Ani.SetBool("klick", true);
        }
        else
        {
            Ani.SetBool("klick", false);
        }
    }






    public void Back2Start()// Wenn der Siegerpanel wird ein weiteres spiel gestartet auf dem Scoreboard Szene
    {

        Resett();
        aktive = true;

        SiegPanel.SetActive(false);
    }

    public void Zielgesetzt()//beim auf dem Menüpanel wird ein Ziel von Spieler 1 und Spieler 2 gesetzt
    {
        // Empty input keeps the previous target. The menu toggles either way.
        if (ZielInputField.text != string.Empty)
        {
            Ziel = int.Parse(ZielInputField.text);
            ZielText.text = ZielInputField.text;
            SaveGame();
        }



        SetMenuPanel();
    }


    public void SetPunkte()// Sorgt dafür das der Inhalt "Ergebnis1 und Ergebnis2 " auf den Text "ErgebnisTxt1 oder ErgebnisTxt2 " übergeben werden
    {
        ErgebnisTxt1.text = Ergebnis1.ToString();
        ErgebnisTxt2.text = Ergebnis2.ToString();
        SaveGame();


        // Marks a game as in progress so LoadGame restores these values after a scene load.
        ManagerHauptmenu.isRunning = true;




    }

    public void Resett()// Setzt den Studstand auf den Anfangs wert "0" zurück
    {
        // Cleared first, but SetPunkte below sets it true again, so the zeroed scores and the
        // target of 5 are what get saved.
        ManagerHauptmenu.isRunning = false;

        Audio.PlayOneShot(Sound);

        Ergebnis1 = 0;
        Ergebnis2 = 0;
        Ziel = 5;
        SetPunkte();
        ZielText.text = Ziel.ToString();
        // open is forced to true so the following toggle always ends with the menu closed ("klick"
        // false).
        open = true;
        SetMenuPanel();

    }

    public void ButtonActive()// Wenn der Wert "Ergebnis" kleiner ist als 1 wird der Button Minus deaktiviert
    {
        // Minus stays disabled at 0, so the buttons cannot take a score below zero.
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



    public void PlusButton()// Das Ergebnis von Spieler 1 nach oben zählen
    {
        Ergebnis1 = Ergebnis1 + 1;
        SetPunkte();

    }

    public void PlusButton1()// Das Ergebnis von Spieler 2 nach oben zählen
    {
        Ergebnis2 = Ergebnis2 + 1;
        SetPunkte();

    }

    public void MinusButton()// Das Ergebnis von Spieler 1 nach unten zählen
    {
        Ergebnis1 = Ergebnis1 - 1;
        SetPunkte();
    }

    public void MinusButton1()// Das Ergebnis von Spieler 2 nach unten zählen
    {
        Ergebnis2 = Ergebnis2 - 1;
        SetPunkte();
    }




    public void Werbung()
    {
        Advertisement.Show();
    }
    public void BackToMainMenue()
        
    {
        // After deleting these keys, a later GetInt returns 0.
        PlayerPrefs.DeleteKey("E1");// Löscht das Savegame von Ergebnis 1
        PlayerPrefs.DeleteKey("E2");// Löscht das Savegame von Ergebnis2 
        PlayerPrefs.DeleteKey("Z");// Löscht das Savegame von Ziel


        Screen.orientation = ScreenOrientation.Portrait;

        SceneManager.LoadScene("MainMenu");

        // The int overload of Random.Range excludes the upper bound, so rnd is 1..13. Values
        // 10..13 show an ad if one is ready. Values 6..9 load the "Werbung" scene. Everything else
        // loads MainMenu.
        int rnd = Random.Range(1, 14);

        if (rnd >= 10 && Advertisement.IsReady())
        {
            Advertisement.Show();
            SceneManager.LoadScene("MainMenu");

        }

        if (rnd < 10 && rnd > 5)
        {

            SceneManager.LoadScene("Werbung");

        }
        else
        {
            SceneManager.LoadScene("MainMenu");
        }

    }
}

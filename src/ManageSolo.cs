/*
 * Keeps score for a two-player ball game in which each turn ends by pressing the button for the
 * number of balls left on the table. The difference from the count before the turn is credited to
 * the active player. Turn buttons run SetKugeln, Berechnung and SpielerWechsel in that order. A
 * zero- or one-ball button credits the balls through NewRack and racks fifteen again without
 * changing player. The last run, foul counts and rest count are also stored in PlayerPrefs so that
 * SetKugelBtnBack can undo one step, and every scoring path ends in SetTexte, which refreshes the
 * labels and calls CheckFinish.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class ManageSolo : MonoBehaviour
{
    /// <summary>
    /// Filled by UpdateFisishTexte in a fixed order: indices 0 and 1 names, 2 and 3 points, 4
    /// innings, 5 and 6 highest runs, 7 and 8 averages; being static, it is reachable through the
    /// class without an instance.
    /// </summary>
    public static object[] finishTexte = new object[9];
    public InputField Spieler1;
    int Punkte;
    int HSerieP1;
    /// <summary>
    /// Points still needed to reach ziel; starts at ziel and drops by every ball credited to player
    /// 1.
    /// </summary>
    int rest1;
    int foul1;
    /// <summary>
    /// Points divided by innings, shown with one decimal; for example 30 points in 4 innings gives
    /// 7.5.
    /// </summary>
    float gd1;
    public Text PunkteTxt;
    public Text Foul1Txt;
    public Text HSerieP1Txt;
    public Text GD1Txt;
    public Text Rest1Txt;

    public InputField Spieler2;
    int Punkte2;
    int HSerieP2;
    int rest2;
    int foul2;
    float gd2;
    public Text PunkteP2Txt;
    public Text Foul2Txt;
    public Text HSerieP2Txt;
    public Text GD2txt;
    public Text Rest2Txt;

    /// <summary>
    /// Balls on the table after the current entry; the ball buttons set it before any scoring runs.
    /// </summary>
    public int Restkugeln;
    /// <summary>
    /// Balls on the table when the current turn began; the gap down to Restkugeln is what gets
    /// credited.
    /// </summary>
    public int GesamtKugeln;
    /// <summary>
    /// Balls credited by the latest scoring call; SetKugelBtnBack uses it to take that step back
    /// and then zeroes it.
    /// </summary>
    public int Gelocht;

    /// <summary>
    /// Inning counter, starting at 1 and raised only when the second player's turn is scored, so
    /// both players divide by the same inning count.
    /// </summary>
    int aufnahme;
    int ziel;
    /// <summary>
    /// Points taken off per foul; Start sets it to 1.
    /// </summary>
    int foul;
    /// <summary>
    /// True when the last scoring went through NewRack; it selects which branch SetKugelBtnBack
    /// takes.
    /// </summary>
    bool newRack;
    /// <summary>
    /// Mirror of the "klick" animator flag; each ZielMenue call flips it.
    /// </summary>
    bool open;
    bool anstossFoul;
    /// <summary>
    /// Set when a third foul cost the extra 15 points, so an undo can give them back.
    /// </summary>
    bool dreiFoul1;
    bool dreiFoul2;

    public Animator MenuAnimator;
    public GameObject[] Kugeln;
    public GameObject MenuePanel;
    public GameObject BackBtn;
    public GameObject SiegPanel;
    public GameObject FoulBtn;
    public GameObject AnstossFoulBtn;


    GameObject SaveManager;

    bool Spieler1Active;
    /// <summary>
    /// Balls of the run in progress; NewRack adds to it without clearing it, while Berechnung
    /// stores it in PlayerPrefs and then clears it.
    /// </summary>
    int Serie;
    public Text SerieTxt;
    public Text AufnahmeTxt;
    public Text ZielTxt;
    public InputField ZielInput;


    public AudioSource Audio;
    public AudioClip AnstossSound;

    public static bool IsRunning = true;
    // Start is called before the first frame update
    void Start()
    {
        SaveManager = GameObject.Find("SaveManager");
        Screen.orientation = ScreenOrientation.Portrait;
        anstossFoul = false;
        foul = 1;

        ziel = 100;
        rest1 = ziel;
        rest2 = ziel;
        ZielTxt.text = ziel.ToString();
        Rest1Txt.text = ziel.ToString();
        Rest2Txt.text = ziel.ToString();

        newRack = false;
        aufnahme = 1;
        AufnahmeTxt.text = "1";

        Spieler1Active = true;
        Spieler1.GetComponent<Image>().color = Color.green;
        Spieler2.GetComponent<Image>().color = Color.white;

        Punkte = 0;

        GesamtKugeln = 15;
        Restkugeln = 15;

        BackBtn.SetActive(false);

        // ResettAll repeats most of the setup above and also clears the stored keys, plays the
        // break sound and refreshes balls and labels.
        ResettAll();
    }
    //Sendet Werte/Textinhalte zum SiegPanel
    public void UpdateFisishTexte()
    {
        finishTexte[0] = Spieler1.text;
        finishTexte[1] = Spieler2.text;
        finishTexte[2] = Punkte;
        finishTexte[3] = Punkte2;
        finishTexte[4] = aufnahme;
        finishTexte[5] = HSerieP1;
        finishTexte[6] = HSerieP2;
        finishTexte[7] = gd1;
        finishTexte[8] = gd2;
    }
    //Setzt Spiel zurück
    public void ResettAll()
    {
        Audio.PlayOneShot(AnstossSound);

        // With these keys deleted, PlayerPrefs.GetInt returns 0 for them, so the first undo and
        // the first highest-run check start from zero.
        PlayerPrefs.DeleteKey("SerieP1");
        PlayerPrefs.DeleteKey("SerieP2");

        PlayerPrefs.DeleteKey("Rest");

        PlayerPrefs.DeleteKey("Foul");
        PlayerPrefs.DeleteKey("Foul2");

        AnstossFoulBtn.SetActive(true);
        BackBtn.SetActive(false);
        anstossFoul = false;

        foul1 = 0;

        // Set to true here so the ZielMenue call below flips it back to false and sets the "klick"
        // flag to false.
        open = true;

        foul2 = 0;

        Punkte = 0;
        HSerieP1 = 0;
        rest1 = 0;
        gd1 = 0;

        Punkte2 = 0;
        HSerieP2 = 0;
        rest2 = 0;
        gd2 = 0;


        ziel = 100;
        PlayerPrefs.SetInt("Ziel", ziel);
        rest1 = ziel;
        rest2 = ziel;
        Serie = 0;
        SerieTxt.text = Serie.ToString();
        ZielTxt.text = ziel.ToString();
        Rest1Txt.text = ziel.ToString();
        Rest2Txt.text = ziel.ToString();

        GD1Txt.text = gd1.ToString("0.0");
        GD2txt.text = gd2.ToString("0.0");
        PunkteTxt.text = Punkte.ToString();
        PunkteP2Txt.text = Punkte2.ToString();
        HSerieP1Txt.text = HSerieP1.ToString();
        HSerieP2Txt.text = HSerieP2.ToString();
       
        newRack = false;
        aufnahme = 1;
        AufnahmeTxt.text = "1";

        Spieler1Active = true;
        Spieler1.GetComponent<Image>().color = Color.green;
        Spieler2.GetComponent<Image>().color = Color.white;

        Punkte = 0;

        GesamtKugeln = 15;
        Restkugeln = 15;

        ZielMenue();
        SetKugeln();
        SetTexte();
    }

    //Set Ziel
    public void ZielMenue()
    {
        open = !open;
        if (open)
        {
            MenuAnimator.SetBool("klick", true);
        }
        else
        {
            MenuAnimator.SetBool("klick", false);
        }
    }
    //Überprüft ob Spieler 1 oder Spieler 2 das "ziel" erreicht hat und öfnet Siegpanel
    public void CheckFinish()
    {
        if (Punkte >= ziel || Punkte2 >= ziel)
        {
            // The static array is filled before the panel is activated and sent "setTexte", so the
            // values are in place when that message arrives.
            UpdateFisishTexte();
            SiegPanel.SetActive(true);
            SiegPanel.SendMessage("setTexte");
        }
    }
    /// <summary>
    /// A foul on the break always falls on player 1 and costs 2 points. After it, an undo before
    /// the next scored turn resets the game.
    /// </summary>
    public void AnstossFoul()
    {
        anstossFoul = true;
        BackBtn.SetActive(true);
        foul1++;
        Punkte -= 2;
        // Only the points label is refreshed here; the foul label shows the new count at the next
        // SetTexte.
        PunkteTxt.text = Punkte.ToString();
        AnstossFoulBtn.SetActive(false);
    }
    public void Foulspiel()
    {
        // The foul button stays hidden until SetTexte shows it again, so at most one foul is
        // entered per scored turn.
        FoulBtn.SetActive(false);
        if (Spieler1Active == true)
        {
            foul1++;
            Foul1Txt.text = foul1.ToString();
            Punkte -= foul;

            // The third foul in the count costs 15 more on top of its own point and restarts the
            // count: with foul at 1, three fouls cost 1 + 1 + 16 = 18 points.
            if (foul1 == 3)
            {
                Punkte -= 15;
                dreiFoul1 = true;
                foul1 = 0;
            }
        }
        // Spieler1Active is not changed in the block above, so only one of the two blocks runs.
        if (Spieler1Active == false)
        {
            foul2++;
            Foul2Txt.text = foul2.ToString();
            Punkte2 -= foul;

            if (foul2 == 3)
            {
                Punkte2 -= 15;
                dreiFoul2 = true;
                foul2 = 0;
            }
        }
    }
    /// <summary>
    /// Each preset sets the target and resets both remaining counts to it, without regard to points
    /// already scored, then toggles the menu.
    /// </summary>
    public void Button60()
    {
        ziel = 60;
        rest1 = ziel;
        rest2 = ziel;
        ZielTxt.text = ziel.ToString();
        Rest1Txt.text = ziel.ToString();
        Rest2Txt.text = ziel.ToString();
        ZielMenue();
    }
    public void Button75()
    {
        ziel = 75;
        rest1 = ziel;
        rest2 = ziel;
        ZielTxt.text = ziel.ToString();
        Rest1Txt.text = ziel.ToString();
        Rest2Txt.text = ziel.ToString();
        ZielMenue();
    }
    public void Button100()
    {
        ziel = 100;
        rest1 = ziel;
        rest2 = ziel;
        ZielTxt.text = ziel.ToString();
        Rest1Txt.text = ziel.ToString();
        Rest2Txt.text = ziel.ToString();
        ZielMenue();
    }
    public void Button125()
    {
        ziel = 125;
        rest1 = ziel;
        rest2 = ziel;
        ZielTxt.text = ziel.ToString();
        Rest1Txt.text = ziel.ToString();
        Rest2Txt.text = ziel.ToString();
        ZielMenue();
    }
    public void InputZiel()
    {
        // Empty text leaves the target unchanged; any other text goes through int.Parse, which
        // throws on text that is not an integer.
        if (ZielInput.text != string.Empty)
        {
            ziel = int.Parse(ZielInput.text);
            rest1 = ziel;
            rest2 = ziel;
            ZielTxt.text = ziel.ToString();
            Rest1Txt.text = ziel.ToString();
            Rest2Txt.text = ziel.ToString();
            PlayerPrefs.SetInt("Ziel", ziel);
            ZielMenue();
        }
    }
    public void SpielerWechsel()
    {
        // Green marks the active player; the stored 1 or 0 keeps that choice in PlayerPrefs as
        // well.
        Spieler1Active = !Spieler1Active;
        if (Spieler1Active == true)
        {
            Spieler1.GetComponent<Image>().color = Color.green;
            Spieler2.GetComponent<Image>().color = Color.white;
            PlayerPrefs.SetInt("Spieler1Active",1);
        }
        else
        {
            Spieler1.GetComponent<Image>().color = Color.white;
            Spieler2.GetComponent<Image>().color = Color.green;
            PlayerPrefs.SetInt("Spieler1Active", 0);
        }
    }
    /// <summary>
    /// Reverses the last scored step for the player who scored it, then hides the back button so
    /// only one step can be undone.
    /// </summary>
    public void SetKugelBtnBack()
    {
        if (anstossFoul == true)
        {
            ResettAll();
            return;
        }
        // Inning 1 with player 2 active means only player 1's first turn has been scored, so
        // undoing it starts the game over.
        if (aufnahme == 1 && Spieler1Active == false)
        {
            AnstossFoulBtn.SetActive(true);
            ResettAll();
            return;
        }
        if (newRack == false)
        {
            // The turn buttons switch player after scoring, so switching back first makes
            // Spieler1Active name the player whose turn is undone.
            SpielerWechsel();

            // Example: 10 balls before the turn and 6 after give Gelocht 4, so Restkugeln returns
            // to 10 and the next turn is measured from 10.
            Restkugeln += Gelocht;
            GesamtKugeln = Restkugeln;

            if (Spieler1Active == true)
            {
                Punkte -= Gelocht;
                // Only a run that is the highest run takes the undone balls off it.
                if (HSerieP1 == PlayerPrefs.GetInt("SerieP1"))
                {
                    HSerieP1 -= Gelocht;
                }
                rest1 += Gelocht;
                PunkteTxt.text = Punkte.ToString();

                // The stored run minus the undone balls is the run as it stood before that turn; a
                // stored run of 7 with Gelocht 4 leaves Serie at 3.
                Serie = PlayerPrefs.GetInt("SerieP1");
                Serie -= Gelocht;

                // Takes one foul off a count above zero and returns its point; the stored count is
                // rewritten so the next Berechnung compares against it.
                if (foul1 > 0)
                {
                    foul1--;
                    PlayerPrefs.SetInt("Foul", foul1);
                    Punkte++;
                }
                // After a third foul the count was reset to 0, so this restores 2 fouls and
                // returns the penalty plus the foul point: 15 + 1 = 16.
                if (dreiFoul1 == true)
                {
                    foul1 = 2;
                    PlayerPrefs.SetInt("Foul", foul1);
                    Punkte += 16;
                    dreiFoul1 = false;
                }
            }

            else
            {
                Punkte2 -= Gelocht;
                if (HSerieP2 == PlayerPrefs.GetInt("SerieP2"))
                {
                    HSerieP2 -= Gelocht;
                }
                rest2 += Gelocht;
                PunkteP2Txt.text = Punkte2.ToString();

                Serie = PlayerPrefs.GetInt("SerieP2");
                Serie -= Gelocht;

                if (foul2 > 0)
                {
                    foul2--;
                    PlayerPrefs.SetInt("Foul2", foul2);
                    Punkte2++;
                }
                if (dreiFoul2 == true)
                {
                    foul2 = 2;
                    PlayerPrefs.SetInt("Foul2", foul2);
                    Punkte2 += 16;
                    dreiFoul2 = false;
                }
                // Only a scored turn of the second player raised aufnahme, so only this branch
                // lowers it.
                aufnahme--;
            }
            // Reactivates the first Restkugeln ball objects to show the restored table.
            for (int x = 0; x < Restkugeln; x++)
            {
                Kugeln[x].SetActive(true);
            }
            Gelocht = 0;
            SetTexte();
        }
        else
        {
            // NewRack changes no player, so no switch is made here; the count comes back from the
            // "Rest" value stored just before the rack was reset.
            Restkugeln = PlayerPrefs.GetInt("Rest");
            GesamtKugeln = Restkugeln;
            // NewRack left the run open, so the balls come straight off Serie.
            Serie -= Gelocht;

            if (Spieler1Active == true)
            {
                Punkte -= Gelocht;
                if (HSerieP1 == PlayerPrefs.GetInt("SerieP1"))
                {
                    HSerieP1 -= Gelocht;
                }
                rest1 += Gelocht;
                PunkteTxt.text = Punkte.ToString();
            }
            else
            {
                Punkte2 -= Gelocht;
                if (HSerieP2 == PlayerPrefs.GetInt("SerieP2"))
                {
                    HSerieP2 -= Gelocht;
                }
                rest2 += Gelocht;
                PunkteP2Txt.text = Punkte2.ToString();
            }
            for (int x = Restkugeln; x < Kugeln.Length; x++)
            {
                Kugeln[x].SetActive(false);
            }
            Gelocht = 0;
            SetTexte();
        }
        BackBtn.SetActive(false);
    }
    /// <summary>
    /// Credits the balls of a finished rack without ending the turn: Serie keeps growing and is
    /// stored, and no player switch or inning change follows. Example: 8 balls before and Kugel1
    /// pressed give Gelocht 7, so points and run rise by 7 and the caller racks 15 again.
    /// </summary>
    private void NewRack()
    {
        if (Spieler1Active == true)
        {
            AnstossFoulBtn.SetActive(false);
            anstossFoul = false;
            Gelocht = GesamtKugeln - Restkugeln;
            Punkte += Gelocht;
            SaveManager.SendMessage("SavePkt1", Punkte, SendMessageOptions.DontRequireReceiver);
            Serie += Gelocht;
            rest1 -= Gelocht;
            gd1 = (float)Punkte / aufnahme;
            PunkteTxt.text = Punkte.ToString();
            BackBtn.SetActive(true);
            PlayerPrefs.SetInt("SerieP1", Serie);
            SetTexte();
        }
        else
        {
            Gelocht = GesamtKugeln - Restkugeln;
            Punkte2 += Gelocht;
            SaveManager.SendMessage("SavePkt2", Punkte2, SendMessageOptions.DontRequireReceiver);
            Serie += Gelocht;
            rest2 -= Gelocht;
            gd2 = (float)Punkte2 / aufnahme;
            PunkteP2Txt.text = Punkte2.ToString();
            BackBtn.SetActive(true);
            PlayerPrefs.SetInt("SerieP2", Serie);
            SetTexte();
        }
    }
    public void SetTexte()
    {
        FoulBtn.SetActive(true);
        SerieTxt.text = Serie.ToString();
        PlayerPrefs.SetInt("Serie", Serie);
        AufnahmeTxt.text = aufnahme.ToString();
        Rest1Txt.text = rest1.ToString();
        Rest2Txt.text = rest2.ToString();
        Foul1Txt.text = foul1.ToString();
        Foul2Txt.text = foul2.ToString();
        PunkteTxt.text = Punkte.ToString();
        PunkteP2Txt.text = Punkte2.ToString();
        if(Spieler1Active == true)
        {
            // SetTexte runs inside Berechnung before the player switch, so this checks the player
            // who just scored; the stored run replaces the highest run only when it is at least as
            // large.
            if(PlayerPrefs.GetInt("SerieP1") >= HSerieP1)
            {
                HSerieP1 = PlayerPrefs.GetInt("SerieP1");
                PlayerPrefs.SetInt("HSerie1", HSerieP1);
                HSerieP1Txt.text = HSerieP1.ToString();
            }
            GD1Txt.text = gd1.ToString("0.0");
        }
        else
        {
            if(PlayerPrefs.GetInt("SerieP2") >= HSerieP2)
            {
                HSerieP2 = PlayerPrefs.GetInt("SerieP2");
                PlayerPrefs.SetInt("HSerie2", HSerieP2);
                HSerieP2Txt.text = HSerieP2.ToString();
            }
            GD2txt.text = gd2.ToString("0.0");
        }
        // Every scoring path passes here, so the target check follows every score.
        CheckFinish();
    }
    public void Berechnung()
    {
        newRack = false;
        if (Spieler1Active == true)
        {
            // Stored "Foul" holds the count at the end of the player's previous turn; a higher
            // count means a foul was entered this turn and the count carries on, otherwise it
            // drops to 0.
            if(foul1 > PlayerPrefs.GetInt("Foul"))
            {
                PlayerPrefs.SetInt("Foul", foul1);
            }
            else
            {
                foul1 = 0;
                PlayerPrefs.SetInt("Foul", 0);
            }

            AnstossFoulBtn.SetActive(false);
            anstossFoul = false;
            dreiFoul2 = false;
            // Example: GesamtKugeln 15 and Kugel10 pressed give Gelocht 5, so points rise by 5,
            // rest1 falls by 5 and the next turn is measured from 10.
            Gelocht = GesamtKugeln - Restkugeln;
            GesamtKugeln = Restkugeln;
            Punkte += Gelocht;
            SaveManager.SendMessage("SavePkt1", Punkte, SendMessageOptions.DontRequireReceiver);
            rest1 -= Gelocht;
            gd1 = (float)Punkte / aufnahme;
            PunkteTxt.text = Punkte.ToString();
            BackBtn.SetActive(true);
            Serie += Gelocht;
            PlayerPrefs.SetInt("SerieP1", Serie);
            // The run is stored for SetTexte and for the undo before Serie is cleared for the next
            // player.
            Serie = 0;
            SetTexte();
        }
        else
        {
            if (foul2 > PlayerPrefs.GetInt("Foul2"))
            {
                PlayerPrefs.SetInt("Foul2", foul2);
            }
            else
            {
                foul2 = 0;
                PlayerPrefs.SetInt("Foul2", 0);
            }
            dreiFoul1 = false;

            Gelocht = GesamtKugeln - Restkugeln;
            GesamtKugeln = Restkugeln;
            Punkte2 += Gelocht;
            SaveManager.SendMessage("SavePkt2", Punkte2, SendMessageOptions.DontRequireReceiver);
            rest2 -= Gelocht;
            gd2 = (float)Punkte2 / aufnahme;
            PunkteP2Txt.text = Punkte2.ToString();
            BackBtn.SetActive(true);
            Serie += Gelocht;
            PlayerPrefs.SetInt("SerieP2", Serie);
            // The inning ends with the second player's turn; the average above still divides by
            // the inning being finished.
            aufnahme += 1;
            SaveManager.SendMessage("SaveAufname", aufnahme);
            Serie = 0;
            SetTexte();
        }

    }

    public void AlleGelocht()
    {
        // Stores the count before the rack for the undo, credits all balls through NewRack with
        // Restkugeln at 0, then racks 15 again; Kugel1 does the same with one ball left.
        newRack = true;
        PlayerPrefs.SetInt("Rest", Restkugeln);
        Restkugeln = 0;
        NewRack();
        Restkugeln = 15;
        GesamtKugeln = 15;
        SetKugeln();
        ZielMenue();
    }
    public void Kugel1()
    {
        newRack = true;
        PlayerPrefs.SetInt("Rest", Restkugeln);
        Restkugeln = 1;
        NewRack();
        Restkugeln = 15;
        GesamtKugeln = 15;
        SetKugeln();
    }
    public void Kugel2()
    {
        // Restkugeln must be set before Berechnung measures the turn, and SpielerWechsel must
        // follow it so the points go to the player who shot.
        Restkugeln = 2;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel3()
    {
        Restkugeln = 3;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel4()
    {
        Restkugeln = 4;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel5()
    {
        Restkugeln = 5;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel6()
    {
        Restkugeln = 6;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel7()
    {
        Restkugeln = 7;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel8()
    {
        Restkugeln = 8;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel9()
    {
        Restkugeln = 9;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel10()
    {
        Restkugeln = 10;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel11()
    {
        Restkugeln = 11;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel12()
    {
        Restkugeln = 12;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel13()
    {
        Restkugeln = 13;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel14()
    {
        Restkugeln = 14;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void Kugel15()
    {
        // If the table already held 15, Gelocht is 0 and the turn passes with no points.
        Restkugeln = 15;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }
    public void SetKugeln()
    {
        // Below 15, only objects from index Restkugeln on are hidden and lower ones keep their
        // state; at 15 or more every object is shown. Example: Restkugeln 4 hides Kugeln[4]
        // onward.
        if(Restkugeln < 15)
        {
            for (int x = Restkugeln; x < Kugeln.Length; x++)
            {
                Kugeln[x].SetActive(false);
            }
        }
        else
        {
            for (int x = 0; x < Kugeln.Length; x++)
            {
                Kugeln[x].SetActive(true);
            }
        }
    }
    public void LoadQuerFormat()
    {
        SceneManager.LoadScene("Straigt(Quer)");
    }
    /// <summary>
    /// Range with int arguments leaves out the upper bound, so rAd is between 1 and 13. From 6 to 9
    /// the scene "Werbung" is loaded. From 10 to 13 an ad is shown if one is ready.
    /// </summary>
    public void Back2Main()
    {
        int rAd = UnityEngine.Random.Range(1, 14);

        if (rAd >= 10 && Advertisement.IsReady())
        {
            Advertisement.Show();
            SceneManager.LoadScene("MainMenu");
        }
        // For rAd of 10 or more, the else branch below loads "MainMenu" as well.
        if(rAd < 10 && rAd > 5)
        {
            SceneManager.LoadScene("Werbung"); 
        }
        else
        {
            SceneManager.LoadScene("MainMenu");
        } 
    }
}

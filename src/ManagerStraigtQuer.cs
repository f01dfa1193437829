using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

/// <summary>
/// Scores straight pool for two players by counting balls still on the table after each turn; the
/// difference from the last count is what was potted. Per-turn state is mirrored into PlayerPrefs
/// so undo and resume can read it back.
/// </summary>
public class ManagerStraigtQuer : MonoBehaviour
{
    
    //Spieler 1 (SpielerMenü)
    public InputField Spieler1;
    private int Punkte;
    private int HSerieP1;
    private int rest1;
    private int foul1;
    private float gd1;
    public Text PunkteTxt;
    public Text Foul1Txt;
    public Text HSerieP1Txt;
    public Text GD1Txt;
    public Text Rest1Txt;

    //Spieler 2 (SpielerMenü) alle vars darüber global
    public InputField Spieler2;
    private int Punkte2;
    private int HSerieP2;
    private int rest2;
    private int foul2;
    private float gd2;
    public Text PunkteP2Txt; //Punkte von Spieler 2
    public Text Foul2Txt; // Spieler2
    public Text HSerieP2Txt;
    public Text GD2txt;
    public Text Rest2Txt; 


    public Animator MenuAnimator; // Zielmenü animation

    /// <summary>
    /// Number of balls left on the table as entered by the player; 15 means a full rack and 0 means
    /// every ball was potted.
    /// </summary>
    public int Restkugeln; //Anzahl Kugeln Es gibt anzahl + 1 (1-15 bis 12 sind halbe Bälle) 
    /// <summary>
    /// Ball count at the start of the current turn. Potted balls are always GesamtKugeln minus
    /// Restkugeln, so this must be updated after each scoring step or the same balls are counted
    /// twice.
    /// </summary>
    public int GesamtKugeln;
    /// <summary>
    /// Last amount scored, kept only so that SetKugelBtnBack can subtract it again. It is reset to
    /// 0 after an undo, so a second undo in a row takes nothing off.
    /// </summary>
    public int Gelocht; // Anzahl der kugeln die in diesem Rack gelocht worden sind
    private int aufnahme;
    private int ziel;
    private int foul;
    private bool open;
    private bool newRack;
    private bool anstossFoul;
    private bool dreiFoul1;
    private bool dreiFoul2;

    public GameObject[] Kugeln;
    public GameObject MenuePanel;
    public GameObject BackBtn;
    public GameObject SiegPanel;
    public GameObject FoulBtn;
    public GameObject AnstossFoulBtn;
    
    private bool Spieler1Active;

    private int Serie; //Serie wird hier als "Ziel" verstanden das man schafft, wie schwer die Stöße sind, etc.


    public Text SerieTxt;
    public Text AufnahmeTxt;
    public Text ZielTxt;
    public InputField ZielInput;

    public AudioSource Audio;
    public AudioClip AnstossSound;

    void Start()
    {
        Screen.orientation = ScreenOrientation.LandscapeLeft; // Orientation
        anstossFoul = false;
        // Points deducted for an ordinary foul; Foulspiel subtracts this value on each call.
        foul = 1;
        //einige Controll-Texte auf 100 bzw. der ziel-wert
        ziel = 100;
        rest1 = ziel;
        rest2 = ziel;
        ZielTxt.text = ziel.ToString();
        Rest1Txt.text = ziel.ToString();
        Rest2Txt.text = ziel.ToString();
        // While true, SetKugelBtnBack takes the rack-end branch, which restores the ball count
        // from the "Rest" key instead of adding Gelocht back.
        newRack = false; //wenn nur noch kugel 1 am Tisch liegt wird kurzzeitig auf true gesetzt und dannach sofort wieder auf false (verhindert das die aufnahme wert steigt bzw gd weil die "neue" aufnahme erst dann erst los geht)
        aufnahme = 1;
        AufnahmeTxt.text = "1";
        Spieler1Active = true; // Spieler1 Aktiv bzw der Spieler der an der Reihe ist, wird bei jeder Aktion gewechselt
        Spieler1.GetComponent<Image>().color = Color.green; //Bei Start Farbe "Grüner Rand" sozusagen "Aktiv", das selbe beim Spieler2

        Spieler2.GetComponent<Image>().color = Color.white;

        //Punkte auf 0
        Punkte = 0; 

        GesamtKugeln = 15;  // beim Start 15 Kugeln
        Restkugeln = 15;

        // ResettAll resets every counter again, plays the break sound and toggles the target menu,
        // so the assignments above mostly set up state for the first frame.
        ResettAll();// ganze aufnahme resetten
    }

    /// <summary>
    /// Restores a saved game from PlayerPrefs. Missing keys read as 0, so a player with no saved
    /// data resumes with zero points and a target of 0.
    /// </summary>
    public void GameIsRunning() // alles resetten
    {
        //Lade Daten
        Spieler1.text = PlayerPrefs.GetString("SNameS1");
        Spieler2.text = PlayerPrefs.GetString("SNameS2");
       
        Punkte = PlayerPrefs.GetInt("SPunkte1");
        PunkteTxt.text = Punkte.ToString();

      
        Punkte2 = PlayerPrefs.GetInt("SPunkte2");
        PunkteP2Txt.text = Punkte2.ToString();

        aufnahme = PlayerPrefs.GetInt("SAufnahme");
        AufnahmeTxt.text = aufnahme.ToString();

        HSerieP1 = PlayerPrefs.GetInt("HSerie1");
        HSerieP1Txt.text = HSerieP1.ToString();

        HSerieP2 = PlayerPrefs.GetInt("HSerie2");
        HSerieP2Txt.text = HSerieP2.ToString();
        
        ziel = PlayerPrefs.GetInt("Ziel");
        ZielTxt.text = ziel.ToString();

        Serie = PlayerPrefs.GetInt("Serie");
        SerieTxt.text = Serie.ToString();

    if(PlayerPrefs.GetInt("Spieler1Active") == 1)
    {
        Spieler1Active = true; // Spieler1 Aktiv bzw der Spieler der an der Reihe ist, wird bei jeder Aktion gewechselt
        Spieler1.GetComponent<Image>().color = Color.green; //Bei Start Farbe "Grüner Rand" sozusagen "Aktiv", das selbe beim Spieler2

        Spieler2.GetComponent<Image>().color = Color.white;

    }else
    {
        Spieler1Active = false; // Spieler1 Aktiv bzw der Spieler der an der Reihe ist, wird bei jeder Aktion gewechselt
        Spieler2.GetComponent<Image>().color = Color.green; //Bei Start Farbe "Grüner Rand" sozusagen "Aktiv", das selbe beim Spieler2

        Spieler1.GetComponent<Image>().color = Color.white;

    }

        
    }
    
    // Gibt die Daten an die enthaltenen Texte im SiegPanel weiter
    public static object[] finishTexte = new object[9];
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

    public void ResettAll()
    {
       
        Audio.PlayOneShot(AnstossSound);

        // Clears the saved per-turn run and foul keys so that undo and the high-run check in
        // SetTexte cannot pick up values from a previous game.
        PlayerPrefs.DeleteKey("SerieP1");
        PlayerPrefs.DeleteKey("SerieP2");
        PlayerPrefs.DeleteKey("Rest");
        PlayerPrefs.DeleteKey("Foul");
        PlayerPrefs.DeleteKey("Foul2");


        AnstossFoulBtn.SetActive(true);
        BackBtn.SetActive(false);
        anstossFoul = false;
        // Set to true because ZielMenue at the end flips it, leaving the target menu closed after
        // a reset.
        open = true;
        foul1 = 0;
        foul2 = 0;
        Punkte = 0;
        HSerieP1 = 0;
        rest1 = 0;
        gd1 = 0;

        Punkte2 = 0;
        HSerieP2 = 0;
        rest2 = 0;
        gd2 = 0;
        aufnahme = 1;
        ziel = 100;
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
        SetKugeln();
        SetTexte();
        ZielMenue();

    }

    public void ZielMenue() // ZielMenü Animation
    {
        // The open state lives only in this field, so any extra call flips the animator the other
        // way. Callers rely on exactly one toggle per action.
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

    public void CheckFinish() // checkt ob der jeweilige Spieler sein Ziel erreicht hat. Wenn ja SiegPanel bzw das Ergebnis-Bild wird aktiv, die Daten werden "verschickt" an den Manager des Panels, diese werden dann umgewandelt damit der (Benutzer)Text passt
    {
        // Either player reaching or passing the target ends the game; a score above the target
        // also counts.
        if (Punkte >= ziel || Punkte2 >= ziel)
        {
            UpdateFisishTexte();
            SiegPanel.SetActive(true);
            // Fills finishTexte first because the panel's setTexte reads those static values when
            // it receives the message.
            SiegPanel.SendMessage("setTexte");
            
        }
    }
    /// <summary>
    /// Takes 2 points from player 1 only, since only the opening shot counts as a break foul. The
    /// flag makes an undo before the next scored turn a full reset.
    /// </summary>
    public void AnstossFoul() // Anstossfoul -2 Punkte. Sollte der Spieler die 2 Punkte nicht erreichen dann wurde der Angestossene Ball von einem Anderen durch "normale" weise Angespielt (ODER AngestoßFoul -2 Punkte)
    {
        anstossFoul = true;
        BackBtn.SetActive(true);
        foul1++;
        Punkte -= 2;
        PunkteTxt.text = Punkte.ToString();
        AnstossFoulBtn.SetActive(false);
    }
    public void Foulspiel() // Foulspiel -1 Punkt "normal", bei dreimal Foulspiel in Folge plus die  für den Spieler nicht "angestossenen Ball " wird "-15" "aktiv" das Ziel ist dann noch weiter entfernt.
    {
        // The foul button stays hidden until SetTexte runs again, which allows at most one foul
        // per turn.
        FoulBtn.SetActive(false);

        if (Spieler1Active)
        {
            foul1++;
            Foul1Txt.text = foul1.ToString();
            Punkte -= foul;
            // On the third foul the player loses 16 points in total (1 + 15), and the counter
            // starts again at 0. For example, a player with 10 points drops to -6.
            if (foul1 == 3)
            {
                Punkte -= 15;
                dreiFoul1 = true;
                foul1 = 0;
            }
        }
        if (!Spieler1Active)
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
    /// Each preset sets the target and both remaining-to-target counters to the same value. Points
    /// already scored are not subtracted from these counters.
    /// </summary>
    public void Button60() //alle Ziel Buttons 60-125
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

    public void InputZiel() // Das Ziel kann vom Spieler auch direkt zu einem beliebigen "Ziel" gesetzt werden
    {

        if (ZielInput.text != string.Empty)
        {
            // int.Parse throws a FormatException if the text is not a whole number, for example
            // "abc" or a number too large for int, and nothing catches it here.
            ziel = int.Parse(ZielInput.text);
            rest1 = ziel;
            rest2 = ziel;
            ZielTxt.text = ziel.ToString();
            Rest1Txt.text = ziel.ToString();
            Rest2Txt.text = ziel.ToString();
            ZielMenue();
        }
    }

    /// <summary>
    /// Besides swapping the highlight, this saves the turn under "Spieler1Active" so that
    /// GameIsRunning can restore whose turn it is.
    /// </summary>
    public void SpielerWechsel() // bei jeder Aktion/jedem Button klick wird dies benutzt
    {
        Spieler1Active = !Spieler1Active;
        if (Spieler1Active)
        {
            Spieler1.GetComponent<Image>().color = Color.green;
            Spieler2.GetComponent<Image>().color = Color.white;
            PlayerPrefs.SetInt("Spieler1Active", 1);
        }
        else
        {
            Spieler1.GetComponent<Image>().color = Color.white;
            Spieler2.GetComponent<Image>().color = Color.green;
            PlayerPrefs.SetInt("Spieler1Active", 0);
        }
    }

    /* Nummernverteilung
     * 1 - alle gelocht gespeichert mit SetKugelBtnBack()
     * 2-15 - 1x manuell die Kugel eingeben wieviele am Tisch noch liegen. für 2x bzw danach Zurück Button bitte speichern mit AlleGelocht / SetKugelBtnBack() bzw ResettAll() 
     */


    public void SetKugelBtnBack()// Rückgängig-Button für Kugel n 
    {
        
        if (anstossFoul)
        {
            ResettAll();
            return;
        }

        // An undo during player 2's first inning has no earlier turn to return to, so it resets
        // the whole game.
        if(aufnahme == 1 && !Spieler1Active)
        {
            AnstossFoulBtn.SetActive(true);
            ResettAll();
            return;
        }

        if (!newRack)// angeben welche kugeln gerade am Tisch liegen "ungewünscht"
        {

            // The turn is switched back first so that the branch below takes points from the
            // player who actually scored.
            SpielerWechsel();
            // Example: 10 balls were left and 3 were potted, so the count is set back to 13 and
            // GesamtKugeln matches it again.
            Restkugeln += Gelocht; //Kugeln wieder auf die zuletzt gespeicherten Kugeln "zurückstellen" 
            GesamtKugeln = Restkugeln;

            if (Spieler1Active)
            {
                Punkte -= Gelocht;
                // Only a run that is the highest run takes the undone balls off it.
                if (HSerieP1 == PlayerPrefs.GetInt("SerieP1"))
                {
                    HSerieP1 -= Gelocht;
                }
                rest1 += Gelocht;
                PunkteTxt.text = Punkte.ToString();
                // The run is read from PlayerPrefs because Berechnung sets the in-memory Serie to
                // 0 after saving it.
                Serie = PlayerPrefs.GetInt("SerieP1");
                Serie -= Gelocht;

                if (foul1 > 0)
                {
                    foul1--;
                    PlayerPrefs.SetInt("Foul", foul1);
                    Punkte++;
                }
                if (dreiFoul1)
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
                if (dreiFoul2)
                {

                    foul2 = 2;
                    PlayerPrefs.SetInt("Foul2", foul2);
                    Punkte2 += 16;
                    dreiFoul2 = false;

                }
                aufnahme--;
            }

            for (int c = 0; c < Restkugeln; c++)
            {
                Kugeln[c].SetActive(true);
            }

            Gelocht = 0;
            SetTexte();
        }
        else // angeben welche kugeln gerade am Tisch liegen "gewünscht"
        {
            // After a rack end the count is restored from the value saved before the rack was set
            // up again at 15.
            Restkugeln = PlayerPrefs.GetInt("Rest");
            GesamtKugeln = Restkugeln;
            Serie -= Gelocht;
            if (Spieler1Active)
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

            for (int c = Restkugeln; c < Kugeln.Length; c++)
            {
                Kugeln[c].SetActive(false);
            }

            Gelocht = 0;
            SetTexte();
        }
        BackBtn.SetActive(false);

    }

    void NewRack() //rackereignis 
    {
        if (Spieler1Active) // new rack True wenn rest "1" stecken geblieben ist am Tisch
        {
            AnstossFoulBtn.SetActive(false);
            anstossFoul = false;
            // Example: 15 balls at the start of the turn and 0 left means 15 were potted; with
            // Kugel1 1 ball is left, so 14 were potted.
            Gelocht = GesamtKugeln - Restkugeln;    // GesamtKugeln = 15,16,anstossfoul 
                                                    // zurezt am Tisch - 15 am tisch = Kugeln nach Abzug vom gesamtwert maximal wenn alle Kugeln gelocht wurden bleibt 0 nach der Rechnung 15 - 0 = 15 übrig was "gelocht" wurde
            Punkte += Gelocht;
            Serie += Gelocht;
            rest1 -= Gelocht; // anzahl liegen bis ziel
            // The average is points per inning. aufnahme starts at 1 and does not go down to 0 in
            // normal play, so this never divides by zero.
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
            Serie += Gelocht;
            rest2 -= Gelocht; // anzahl bis liegen ziel
            gd2 = (float)Punkte2 / aufnahme;

            PunkteP2Txt.text = Punkte2.ToString();
            BackBtn.SetActive(true);
            PlayerPrefs.SetInt("SerieP2", Serie);
            SetTexte();
        }
    }

    public void SetTexte()
    {

        //Texte Updaten/Berechnen --> Ausgabe/Show
        FoulBtn.SetActive(true);
        SerieTxt.text = Serie.ToString();
        AufnahmeTxt.text = aufnahme.ToString();
        Rest1Txt.text = rest1.ToString();
        Rest2Txt.text = rest2.ToString();
        Foul1Txt.text = foul1.ToString();
        Foul2Txt.text = foul2.ToString();

        PunkteTxt.text = Punkte.ToString();
        PunkteP2Txt.text = Punkte2.ToString();
        if (Spieler1Active)
        {
            // The high run is updated from the saved run and not from Serie, because Serie has
            // already been set to 0 when this runs.
            if (PlayerPrefs.GetInt("SerieP1") >= HSerieP1)
            {
                HSerieP1 = PlayerPrefs.GetInt("SerieP1");
                HSerieP1Txt.text = HSerieP1.ToString();

            }
            GD1Txt.text = gd1.ToString("0.0");
        }
        else
        {
            if (PlayerPrefs.GetInt("SerieP2") >= HSerieP2)
            {
                HSerieP2 = PlayerPrefs.GetInt("SerieP2");
                HSerieP2Txt.text = HSerieP2.ToString();
            }

            GD2txt.text = gd2.ToString("0.0");

        }

        CheckFinish();
    }

    //für alle kugeln

    public void Berechnung()
    {
        newRack = false;
        if (Spieler1Active)
        {

            // The foul counter only carries over if the player fouled again this turn. A turn
            // without a new foul clears it, so the three-foul rule only counts fouls in a row.
            if(foul1 > PlayerPrefs.GetInt("Foul"))
            {
                PlayerPrefs.SetInt("Foul", foul1);
            }else{
                foul1 = 0;
                PlayerPrefs.SetInt("Foul", 0);
            }

            AnstossFoulBtn.SetActive(false);
            anstossFoul = false;
            dreiFoul2 = false;
             
            Gelocht = GesamtKugeln - Restkugeln;
            GesamtKugeln = Restkugeln;
            Punkte += Gelocht;
            rest1 -= Gelocht;
            gd1 = (float)Punkte / aufnahme;

            PunkteTxt.text = Punkte.ToString();
            
            BackBtn.SetActive(true);

            Serie += Gelocht;
            PlayerPrefs.SetInt("SerieP1", Serie);
            // The run is set to 0 after being saved because the turn ends with SpielerWechsel.
            Serie = 0;
            SetTexte();
        }
        else
        {

            if(foul2 > PlayerPrefs.GetInt("Foul2"))
            {
                PlayerPrefs.SetInt("Foul2",foul2);
            }else{
                foul2 = 0;
                 PlayerPrefs.SetInt("Foul2",0);
            }
            dreiFoul1 = false;

            Gelocht = GesamtKugeln - Restkugeln;
            GesamtKugeln = Restkugeln;
            Punkte2 += Gelocht;
            rest2 -= Gelocht;
            gd2 = (float)Punkte2 / aufnahme;
            
            PunkteP2Txt.text = Punkte2.ToString();
            
            BackBtn.SetActive(true);

            Serie += Gelocht;
            PlayerPrefs.SetInt("SerieP2", Serie);
            
            // The inning count goes up only after player 2's turn, so a single inning covers one
            // turn of each player.
            aufnahme++;
            Serie = 0;
            SetTexte();

        }
    }


    public void AlleGelocht() // Alle Kugeln gelocht -1 oder 15  vorher auf 0 bzw. der jeweilige Tischwert/gelegte Kugeln am Tisch - Kugeln wurden gelocht
    {
       
        newRack = true;
        // The count before the rack end is saved so that an undo can restore it.
        PlayerPrefs.SetInt("Rest", Restkugeln);
        Restkugeln = 0;
        NewRack();

        
        // A new full rack is set up after scoring, and the turn does not change, since the same
        // player keeps shooting after a rack end.
        Restkugeln = 15;
        GesamtKugeln = 15;
        SetKugeln();
        ZielMenue();
    }


    public void Kugel1() // Wenn zuletzt noch 1x auf einen Sieg innerhalb der Aufnahme gespielt wird und man nur Kugel 1 übrig hat 
    {
        newRack = true;

        PlayerPrefs.SetInt("Rest", Restkugeln);
        Restkugeln = 1;
        NewRack();

       
        Restkugeln = 15;
        GesamtKugeln = 15;
        SetKugeln();
    }
    /// <summary>
    /// Kugel2 to Kugel15 follow the same order: set the count, show the balls, score the
    /// difference, then switch players. Berechnung needs the old GesamtKugeln, so the assignment
    /// must come after it.
    /// </summary>
    public void Kugel2() // kugel n liegt am Tisch
    {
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
       
        Restkugeln = 15;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
        SpielerWechsel();
    }



    /*   Nochmals für alle Wertigen  zwischen 0-15 bzw. 2-15
   *   Kugelbilder aktivieren/deaktivieren. für 15 erstellen */
    public void SetKugeln()
    {
        // Hides the ball images from index Restkugeln onward, so the first Restkugeln images stay
        // as they were.
        if (Restkugeln < 15)
        {
            for (int c = Restkugeln; c < Kugeln.Length; c++)
            {
                Kugeln[c].SetActive(false);
            }
        }

        else
        {


            for (int c = 0; c < Kugeln.Length; c++)
            {
                Kugeln[c].SetActive(true);
            }
        }
    }

    public void LoadHochFormat()
    {

        SceneManager.LoadScene("Straigt(Hoch)");
    }
    
    public void Back2Main() // Back to main menü
    {
        // Random.Range with int arguments excludes the upper bound, so rAd is between 1 and 13.
        var rAd = Random.Range(1, 14);
        if (rAd >= 10)
        {
            // If rAd is 10 or more, the last else also loads MainMenu, so the scene loads there
            // whether or not an ad was shown.
            if (Advertisement.IsReady())
            {
                Advertisement.Show();
                SceneManager.LoadScene("MainMenu");
            }

        }

        // Values 6 to 9 open the countdown screen for the paid version, which is 4 out of 13
        // cases.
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

/*
 * Keeps score for a two-player straight pool game in which each turn is entered by tapping how
 * many balls are left on the table. A ball button sets Restkugeln, hides the extra ball buttons
 * and calls Berechnung. Berechnung turns the drop from GesamtKugeln into points, average,
 * remaining target and high series, saves a PlayerPrefs snapshot and passes the turn. Kugel1
 * instead credits a finished rack through NewRack and refills it to 15, and Undo reads the
 * previous snapshot back. Every frame, Update checks for a winner and fills the static finishTexte
 * array for the win panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManageNew : MonoBehaviour {
    GameObject MenuePanel;
    public GameObject SiegPanel;
    /// <summary>
    /// SetKugeln and SetKugelBtnBack keep the entries below index Restkugeln active and hide the
    /// rest, so a full rack needs at least 15 entries.
    /// </summary>
    public GameObject[] Kugeln;
    public InputField Spieler1, Spieler2, ZielInput;
    public Text PunkteSp1TxT, PunkteSp2TxT;
    public Text HochstSerieS1, HochstSerieS2;
    public Text GDSp1, GDSp2;
    public Text AufnahmeTxt;
    public Text ZielTxt, RestTxt;
    public Text RestS2Txt, SerieTxt, SerieS2Txt;
    float GdS1, GdS2;

    /// <summary>
    /// True while player 1 is at the table; Berechnung and NewRack credit the player it names, and
    /// SpielerWechsel flips it.
    /// </summary>
    bool Spieler1Active;
    int ruckZahl, ruckZahl2, undoZahl;
    /// <summary>
    /// Aufname is the inning both players share; it starts at 1 and rises only when player 2
    /// finishes a turn.
    /// </summary>
    int Aufname, Ziel, Rest, Rest2;
    /// <summary>
    /// Serie is the running series of the player at the table; Berechnung resets it after each turn
    /// but NewRack does not, so a run carries into the next rack.
    /// </summary>
    int Serie, HSerieS1, HSerieS2;
    /// <summary>
    /// Restkugeln is the ball count after the last tap, and GesamtKugeln is the count before the
    /// current turn; their difference is what the player potted.
    /// </summary>
    public int Restkugeln, PunkteSp1;
    int PunkteSp2;
    public int GelochtS1;
    int GelochtS2;
    const string Pkt1 = "Pkt1", Hs1 = "Hs1", Gd1 = "Gd1", Rest1 = "Rest1";
    const string Aufn1 = "Aufn1", RestK1 = "RestK1", Geloch1 = "Geloch1", GesamtK = "GesamtK";
    int GesamtKugeln = 15;



    /// <summary>
    /// UpdateFisishTexte fills this for the win panel in a fixed order: the two names, the two
    /// point totals, the inning, the two high series and the two averages, with player 1 first in
    /// each pair.
    /// </summary>
    public static object[] finishTexte = new object[9];

    public void SaveAllSp1()
    {
        // Keys are a fixed prefix followed by ruckZahl, e.g. the points of turn 4 go under key
        // "Pkt14"; Undo rebuilds them from the same prefixes.
        PlayerPrefs.SetInt(Pkt1 + ruckZahl.ToString(), PunkteSp1);
        PlayerPrefs.SetInt(Hs1 + ruckZahl.ToString(), HSerieS1);
        PlayerPrefs.SetFloat(Gd1 + ruckZahl.ToString(), GdS1);
        PlayerPrefs.SetInt(Rest1 + ruckZahl.ToString(), Rest);
        PlayerPrefs.SetInt(Aufn1 + ruckZahl.ToString(), Aufname);
        PlayerPrefs.SetInt(RestK1 + ruckZahl.ToString(), Restkugeln);
        PlayerPrefs.SetInt(Geloch1 + ruckZahl.ToString(), GelochtS1);
        PlayerPrefs.SetInt(GesamtK + ruckZahl.ToString(), GesamtKugeln);
    }
    public void SaveAllSp2()
    {
        // Player 2 keys use fixed prefixes plus ruckZahl2, which counts player 2's turns as
        // ruckZahl counts player 1's.
        PlayerPrefs.SetInt("Pkt2inAufn" + ruckZahl2.ToString(), PunkteSp2);
        PlayerPrefs.SetInt("HSerieS2" + ruckZahl2.ToString(), HSerieS2);
        PlayerPrefs.SetFloat("GdS2" + ruckZahl2.ToString(), GdS2);
        PlayerPrefs.SetInt("RestSp2" + ruckZahl2.ToString(), Rest2);
        PlayerPrefs.SetInt("Aufnahme" + ruckZahl2.ToString(), Aufname);
        PlayerPrefs.SetInt("Restkugeln" + ruckZahl2.ToString(), Restkugeln);
        PlayerPrefs.SetInt("GelochtS2" + ruckZahl2.ToString(), GelochtS2);
        PlayerPrefs.SetInt("GesamtKugeln" + ruckZahl2.ToString(), GesamtKugeln);
    }

    public void Undo()
    {
        // With ruckZahl at 0 player 1 has no turn saved, so there is nothing to undo.
        if (ruckZahl > 0)
        {
            // A false Spieler1Active means player 1 made the last entry, so player 1's turn is
            // rolled back and SpielerWechsel hands the turn back.
            if (Spieler1Active == false)
            {
                ruckZahl--;
                // Adding back the potted balls restores the count before the turn: 10 left after
                // potting 5 gives 15 again, and GesamtKugeln is then set to match so the turn can
                // be retaken from there.
                Restkugeln += GelochtS1;
                if (Aufname > 1)
                {
                    Aufname--;
                }
                // Reads the snapshot from one turn earlier. No snapshot is ever saved under suffix
                // 0, so GetInt returns 0 and undoing the first turn brings the points back to 0.
                PunkteSp1 = PlayerPrefs.GetInt(Pkt1 + ruckZahl.ToString());
                PunkteSp1TxT.text = PunkteSp1.ToString();
                HSerieS1 = PlayerPrefs.GetInt(Hs1 + ruckZahl.ToString());
                HochstSerieS1.text = HSerieS1.ToString();
                GdS1 = PlayerPrefs.GetFloat(Gd1 + ruckZahl.ToString());
                GDSp1.text = GdS1.ToString("0.00");
                Rest = PlayerPrefs.GetInt(Rest1 + ruckZahl.ToString());
                RestTxt.text = Rest.ToString();
                // The inning comes from the snapshot being undone (ruckZahl + 1) and replaces the
                // decrement above.
                Aufname = PlayerPrefs.GetInt(Aufn1 + (ruckZahl + 1).ToString());
                AufnahmeTxt.text = Aufname.ToString();
                GelochtS1 = PlayerPrefs.GetInt(Geloch1 + ruckZahl.ToString());
                GesamtKugeln = Restkugeln;
                // Shows the buttons again up to the restored count; buttons above it keep their
                // state.
                SetKugelBtnBack();
                SpielerWechsel();
            }
            else
            {
                ruckZahl2--;
                Restkugeln += GelochtS2;
                if (Aufname > 1)
                {
                    Aufname--;
                }
                PunkteSp2 = PlayerPrefs.GetInt("Pkt2inAufn" + ruckZahl2.ToString());
                PunkteSp2TxT.text = PunkteSp2.ToString();
                HSerieS2 = PlayerPrefs.GetInt("HSerieS2" + ruckZahl2.ToString());
                HochstSerieS2.text = HSerieS2.ToString();
                GdS2 = PlayerPrefs.GetFloat("GdS2" + ruckZahl2.ToString());
                GDSp2.text = GdS2.ToString("0.00");
                Rest2 = PlayerPrefs.GetInt("RestSp2" + ruckZahl2.ToString());
                RestS2Txt.text = Rest2.ToString();
                // The inning is the one player 1's last turn was saved with.
                Aufname = PlayerPrefs.GetInt(Aufn1 + ruckZahl.ToString());
                AufnahmeTxt.text = Aufname.ToString();
                GelochtS2 = PlayerPrefs.GetInt("GelochtS2" + ruckZahl2.ToString());
                GesamtKugeln = Restkugeln;
                SetKugelBtnBack();
                SpielerWechsel();
            }
        }
    }
    public void SetKugelBtnBack()
    {
        for (int i = 0; i < Restkugeln; i++)
        {
            Kugeln[i].SetActive(true);
        }
    }
    /// <summary>
    /// Flips the active player and colours the active player's name field green and the other
    /// white.
    /// </summary>
    public void SpielerWechsel()
    {
        if(Spieler1Active == false)
        {
            Spieler1.GetComponent<Image>().color = Color.green;
            Spieler2.GetComponent<Image>().color = Color.white;
            Spieler1Active = true;
        }
        else
        {
            Spieler1.GetComponent<Image>().color = Color.white;
            Spieler2.GetComponent<Image>().color = Color.green;
            Spieler1Active = false;
        }
    }

    // Use this for initialization
    void Start () {
        // GameObject.Find returns only active objects, so the panel is found while it is still
        // shown and then hidden. ZielMenue and the target buttons use this stored reference.
        MenuePanel = GameObject.Find("MenuePanel");
        MenuePanel.SetActive(false);
        Ziel = 100;
        ZielTxt.text = Ziel.ToString();
        RestTxt.text = Ziel.ToString();
        Aufname = 1;
        AufnahmeTxt.text = Aufname.ToString();
        Spieler1Active = true;
        Spieler1.GetComponent<Image>().color = Color.green;
        Restkugeln = 15;
        // DeleteAll clears every PlayerPrefs key, so Undo can never read a snapshot from an
        // earlier game.
        PlayerPrefs.DeleteAll();

    }
	
	// Update is called once per frame
	void Update () {
        Ende();
        Debug.Log(PlayerPrefs.GetInt(Pkt1 + ruckZahl.ToString()));
    }
    public void UpdateFisishTexte()
    { 
        finishTexte[0] = Spieler1.text;
        finishTexte[1] = Spieler2.text;
        finishTexte[2] = PunkteSp1;
        finishTexte[3] = PunkteSp2;
        finishTexte[4] = Aufname;
        finishTexte[5] = HSerieS1;
        finishTexte[6] = HSerieS2;
        finishTexte[7] = GdS1;
        finishTexte[8] = GdS2;
    }
    public void Berechnung()
    {
        if (Spieler1Active == true)
        {
            // The counter is raised before saving, so the first snapshot uses suffix 1.
            ruckZahl++;
            // For example, GesamtKugeln 15 and a tap on 10 gives 5 potted; with PunkteSp1 at 0 in
            // inning 1, that is 5 points and an average of 5/1 = 5.0.
            GelochtS1 = GesamtKugeln - Restkugeln;
            PunkteSp1 += GelochtS1;
            Serie += GelochtS1;
            GdS1 = (float)PunkteSp1 / Aufname;
            Rest = Ziel - PunkteSp1;
            if (Serie > HSerieS1)
            {
                HSerieS1 = Serie;
                HochstSerieS1.text = Serie.ToString();
            }
            SaveAllSp1();
            SetTexte();
            Serie = 0;
            SpielerWechsel();
        }
        else
        {
            ruckZahl2++;
            // The inning rises at the start of player 2's count, so the average divides by Aufname
            // - 1: after inning 1, Aufname is 2 and 8 points give 8/1.
            Aufname++;
            GelochtS2 = GesamtKugeln - Restkugeln;
            PunkteSp2 += GelochtS2;
            Serie += GelochtS2;
            GdS2 = (float)PunkteSp2 / (Aufname - 1);
            Rest2 = Ziel - PunkteSp2;
            if (Serie > HSerieS2)
            {
                HSerieS2 = Serie;
                HochstSerieS2.text = Serie.ToString();
            }
            SaveAllSp2();
            SetTexte();
            Serie = 0;
            SpielerWechsel();
        }
    }
    void NewRack()
    {
        if (Spieler1Active == true)
        {
            ruckZahl++;
            // The rack is refilled, so player 2's last potted count no longer goes back on it.
            GelochtS2 = 0;
            // Kugel1 calls this before refilling, so Restkugeln still holds the last count: from 8
            // on the table, 7 points are added and one ball stays uncounted. No SpielerWechsel
            // happens here, so the same player keeps the table.
            PunkteSp1 += Restkugeln - 1;
            Serie += Restkugeln - 1;
            if (Serie > HSerieS1)
            {
                HSerieS1 = Serie;
                HochstSerieS1.text = Serie.ToString();
            }
            Rest = Ziel - PunkteSp1;
            GdS1 = (float)PunkteSp1 / Aufname;
            SaveAllSp1();
            SetTexte();
        }
        else
        {
            GelochtS1 = 0;
            PunkteSp2 += Restkugeln - 1;
            Serie += Restkugeln - 1;
            if (Serie > HSerieS2)
            {
                HSerieS2 = Serie;
                HochstSerieS2.text = Serie.ToString();
            }
            Rest2 = Ziel - PunkteSp2;
            GdS2 = (float)PunkteSp2 / Aufname;
            SaveAllSp2();
            SetTexte();
        }
    }
    void Ende()
    {
        // Both checks run every frame. UpdateFisishTexte copies the scores into finishTexte before
        // SendMessage asks the panel's components to run setTexte.
        if (PunkteSp1 >= Ziel)
        {
            UpdateFisishTexte();
            SiegPanel.SetActive(true);
            SiegPanel.SendMessage("setTexte");
            // Zeroing the points stops the next frame from showing the panel again.
            PunkteSp1 = 0;
        }
        if (PunkteSp2 >= Ziel)
        {
            UpdateFisishTexte();
            SiegPanel.SetActive(true);
            SiegPanel.SendMessage("setTexte");
            PunkteSp2 = 0;
        }
    }
    void SetTexte()
    {
        // Only the active player's labels are refreshed, so callers run this before
        // SpielerWechsel. The average is shown with one decimal here and with two after Undo.
        if (Spieler1Active == true)
        {
            PunkteSp1TxT.text = PunkteSp1.ToString();
            SerieTxt.text = Serie.ToString();
            GDSp1.text = GdS1.ToString("0.0");
            AufnahmeTxt.text = Aufname.ToString();
            RestTxt.text = Rest.ToString();
        }
        else
        {
            PunkteSp2TxT.text = PunkteSp2.ToString();
            SerieS2Txt.text = Serie.ToString();
            GDSp2.text = GdS2.ToString("0.0");
            AufnahmeTxt.text = Aufname.ToString();
            RestS2Txt.text = Rest2.ToString();
        }
    }
    public void ZielMenue()
    {
        if (MenuePanel.activeSelf == true)
        {
            MenuePanel.SetActive(false);
        }
        else
        {
            MenuePanel.SetActive(true);
        }
    }

    public void ResettAll()
    {
        Restkugeln = 15;
        GesamtKugeln = 15;
        ruckZahl = 0;
        ruckZahl2 = 0;
        Spieler1Active = true;
        PunkteSp1 = 0;
        PunkteSp2 = 0;
        Serie = 0;
        GdS1 = 0;
        GdS2 = 0;
        HSerieS1 = 0;
        HochstSerieS1.text = Serie.ToString();
        HSerieS2 = 0;
        HochstSerieS2.text = Serie.ToString();
        Ziel = 100;
        ZielTxt.text = Ziel.ToString();
        Aufname = 1;
        // SetTexte runs once for each player by flipping Spieler1Active, which ends with player 1
        // active. Rest and Rest2 keep their old values, so the rest labels are overwritten with
        // the target afterwards.
        SetTexte();
        Spieler1Active = false;
        SetTexte();
        Spieler1Active = true;
        RestTxt.text = Ziel.ToString();
        RestS2Txt.text = Ziel.ToString();
        Spieler1.GetComponent<Image>().color = Color.green;
        Spieler2.GetComponent<Image>().color = Color.white;
        SetKugeln();
    }

    public void Button60()
    {
        // Each preset sets the target, shows it as both players' rest and closes the menu. The
        // rest labels ignore points already scored until the next turn recomputes Rest.
        Ziel = 60;
        ZielTxt.text = Ziel.ToString();
        RestTxt.text = Ziel.ToString();
        RestS2Txt.text = Ziel.ToString();
        MenuePanel.SetActive(false);
    }

    public void Button75()
    {
        Ziel = 75;
        ZielTxt.text = Ziel.ToString();
        RestTxt.text = Ziel.ToString();
        RestS2Txt.text = Ziel.ToString();
        MenuePanel.SetActive(false);
    }

    public void Button100()
    {
        Ziel = 100;
        ZielTxt.text = Ziel.ToString();
        RestTxt.text = Ziel.ToString();
        RestS2Txt.text = Ziel.ToString();
        MenuePanel.SetActive(false);
    }

    public void Button125()
    {
        Ziel = 125;
        ZielTxt.text = Ziel.ToString();
        RestTxt.text = Ziel.ToString();
        RestS2Txt.text = Ziel.ToString();
        MenuePanel.SetActive(false);
    }

    public void InputZiel()
    {
        if (ZielInput.text != string.Empty)
        {
            // int.Parse throws on text that is not a whole number, such as "7a", which leaves Ziel
            // and the open menu unchanged; the check above skips empty text.
            Ziel = int.Parse(ZielInput.text);
            ZielTxt.text = Ziel.ToString();
            RestTxt.text = Ziel.ToString();
            RestS2Txt.text = Ziel.ToString();
            MenuePanel.SetActive(false);
        }
    }
    public void SetKugeln()
    {
        // This only hides buttons: with 6 left, Kugeln[6] to Kugeln[14] turn off and the lower
        // ones keep their state. A full rack of 15 turns them all back on.
        if (Restkugeln < 15)
        {
            for (int i = Restkugeln; i < Kugeln.Length; i++)
            {
                Kugeln[i].SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < Kugeln.Length; i++)
            {
                Kugeln[i].SetActive(true);
            }
        }
    }

    public void Kugel1()
    {
        // One ball left ends the rack. NewRack credits the rack while Restkugeln still holds the
        // previous count, and then both counts return to 15.
        NewRack();
        Restkugeln = 15;        
        GesamtKugeln = 15;
        SetKugeln();
    }
    public void Kugel2()
    {        
        // Each KugelN button sets N balls left, scores the turn and only then moves GesamtKugeln
        // to N, because Berechnung needs the old GesamtKugeln.
        Restkugeln = 2;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel3()
    {
        Restkugeln = 3;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel4()
    {
        Restkugeln = 4;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel5()
    {
        Restkugeln = 5;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel6()
    {
        Restkugeln = 6;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel7()
    {
        Restkugeln = 7;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel8()
    {
        Restkugeln = 8;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel9()
    {
        Restkugeln = 9;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel10()
    {
        Restkugeln = 10;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel11()
    {
        Restkugeln = 11;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel12()
    {
        Restkugeln = 12;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel13()
    {
        Restkugeln = 13;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel14()
    {
        Restkugeln = 14;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
    public void Kugel15()
    {
        // From a full rack this scores 0 potted balls, which records a miss and passes the turn.
        Restkugeln = 15;
        SetKugeln();
        Berechnung();
        GesamtKugeln = Restkugeln;
    }
}

/*
 * A portrait result panel copies names, points and stats from ManageSolo.finishTexte into its text
 * fields when setTexte is called. Its back button asks the manager object to reset all scores,
 * then hides itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class SiegerPanelHoch : MonoBehaviour
{
    public Text Spieler1, Spieler2, PunkteS1, PunkteS2, AufnahmeS1, AufnahmeS2, SerieS1, Series2, SchnittS1, SchnittS2;
    public GameObject Manager;

    public void Start()
    {
        Screen.orientation = ScreenOrientation.Portrait;
    }
    public void setTexte()
    {
        // Entries 0 to 8 are read, so finishTexte must hold at least nine.
        Spieler1.text = ManageSolo.finishTexte[0].ToString();
        Spieler2.text = ManageSolo.finishTexte[1].ToString();

        // An empty name is replaced by a generic player label.
        if (Spieler1.text == string.Empty)
        {
            Spieler1.text = "Player1";
        }
        if (Spieler2.text == string.Empty)
        {
            Spieler2.text = "Player2";
        }



        PunkteS1.text = ManageSolo.finishTexte[2].ToString();
        PunkteS2.text = ManageSolo.finishTexte[3].ToString();

        AufnahmeS1.text = ManageSolo.finishTexte[4].ToString();
        AufnahmeS2.text = ManageSolo.finishTexte[4].ToString();

        SerieS1.text = ManageSolo.finishTexte[5].ToString();
        Series2.text = ManageSolo.finishTexte[6].ToString();

        SchnittS1.text = ManageSolo.finishTexte[7].ToString();
        SchnittS2.text = ManageSolo.finishTexte[8].ToString();


    }


    public void back2main()
    {


        // SendMessage calls ResettAll on the Manager object right away; DontRequireReceiver avoids
        // an error if it has no such method.
        Manager.SendMessage("ResettAll", SendMessageOptions.DontRequireReceiver);//Wenn der Siegerpanel gedrückt wird werden alle Ergebnisse auf 0 gesetzt

        // Hiding comes after the message, so the reset has already run.
        gameObject.SetActive(false);


    }

}

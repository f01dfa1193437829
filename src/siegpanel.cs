/*
 * A result panel turns the screen to portrait whenever it is enabled and fills its text fields
 * from ManagerStraigtQuer.finishTexte when setTexte runs. Its back button tells the manager object
 * to reset all scores, restores landscape and hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class siegpanel : MonoBehaviour
{

    public Text Spieler1, Spieler2, PunkteS1, PunkteS2, AufnahmeS1, AufnahmeS2, SerieS1, Series2, SchnittS1, SchnittS2;
    public GameObject Manager;

    public void OnEnable()
    {

        // OnEnable runs each time the panel is activated, so portrait is set on every showing, not
        // just the first one.
        Screen.orientation = ScreenOrientation.Portrait;

    }
    public void setTexte()
    {
        // Entries 0 to 8 are read, so finishTexte must hold at least nine.
        Spieler1.text = ManagerStraigtQuer.finishTexte[0].ToString();
        Spieler2.text = ManagerStraigtQuer.finishTexte[1].ToString();

        if(Spieler1.text == string.Empty)
        {
            Spieler1.text = "Player1";
        }
        if(Spieler2.text == string.Empty)
        {
            Spieler2.text = "Player2";
        }



        PunkteS1.text = ManagerStraigtQuer.finishTexte[2].ToString();
        PunkteS2.text = ManagerStraigtQuer.finishTexte[3].ToString();

        AufnahmeS1.text = ManagerStraigtQuer.finishTexte[4].ToString();
        AufnahmeS2.text = ManagerStraigtQuer.finishTexte[4].ToString();

        SerieS1.text = ManagerStraigtQuer.finishTexte[5].ToString();
        Series2.text = ManagerStraigtQuer.finishTexte[6].ToString();

        SchnittS1.text = ManagerStraigtQuer.finishTexte[7].ToString();
        SchnittS2.text = ManagerStraigtQuer.finishTexte[8].ToString();

        
    }


    public void back2main()
    {
        // SendMessage runs ResettAll on the Manager object before the panel hides;
        // DontRequireReceiver means a Manager without that method raises no error.
        Manager.SendMessage("ResettAll", SendMessageOptions.DontRequireReceiver);//Wenn der Siegerpanel gedrückt wird werden alle Ergebnisse auf 0 gesetzt

        // Switches back to landscape, since OnEnable turned the screen to portrait.
        Screen.orientation = ScreenOrientation.LandscapeLeft;

        gameObject.SetActive(false);


    }

}

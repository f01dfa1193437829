/*
 * Tracks how many ball buttons stay visible and lets Back restore an earlier count. Each choice
 * saves its count to one of two PlayerPrefs slots, chosen by klicked, and then flips klicked, so
 * successive choices alternate between Save and Save1. Back reads the slot that klicked points to,
 * shows that many buttons, hides the rest and flips klicked again.
 */
using UnityEngine;

public class Undo2 : MonoBehaviour
{
    public int RestKugeln;
    public GameObject[] Kugeln;

    int Save;

    public bool klicked;

    private void Start()
    {
        klicked = true;
      
        RestKugeln = 9;

        // Clears both slots from an earlier session, then seeds both with the full 9 balls, so
        // Back before any choice keeps all 9.
        PlayerPrefs.DeleteKey("Save1");
        PlayerPrefs.DeleteKey("Save");


        PlayerPrefs.SetInt("Save1", RestKugeln);
        PlayerPrefs.SetInt("Save", RestKugeln);

    }

    /// <summary>
    /// Example from the start state: Kugel5 stores 5 in Save and Kugel3 stores 3 in Save1, which
    /// leaves klicked true; Back then reads Save and shows 5 buttons.
    /// </summary>
    public void Back()
    {
        if(klicked == true)
        {
            RestKugeln = PlayerPrefs.GetInt("Save");
            SetKugelBtnBack();
            SaveRestKugeln();
            klicked = !klicked;

        }else
        {
            RestKugeln = PlayerPrefs.GetInt("Save1");
            SetKugelBtnBack();
            SaveRestKugeln();
            klicked = !klicked;
        }
   

    }
    /// <summary>
    /// Writes to Save when klicked is true and to Save1 otherwise; callers flip klicked afterwards.
    /// </summary>
    void SaveRestKugeln()
    { if (klicked == true)
        {
            PlayerPrefs.SetInt("Save", RestKugeln);
            Debug.Log("Erster Save ist : " + PlayerPrefs.GetInt("Save"));
        }
        else if(klicked == false)
        {
            PlayerPrefs.SetInt("Save1", RestKugeln);
            Debug.Log("Zweiter Save ist : " + PlayerPrefs.GetInt("Save1"));
        }
}

    public void Kugel1()
    {   RestKugeln = 9;
        SaveRestKugeln();
        klicked = !klicked;
        for (int i = 0; i < Kugeln.Length; i++)
        {
            Kugeln[i].SetActive(true);
        }
    }

    public void Kugel2()
    {
        RestKugeln = 2;
        SaveRestKugeln();
        SetKugelBtn();
    }

    public void Kugel3()
    {
        RestKugeln = 3;
        SaveRestKugeln();
        SetKugelBtn();
    }

    public void Kugel4()
    {
        RestKugeln = 4;
        SaveRestKugeln();
        SetKugelBtn();
    }

    public void Kugel5()
    {
        RestKugeln = 5;
        SaveRestKugeln();
        SetKugelBtn();
    }

    public void Kugel6()
    {
        RestKugeln = 6;
        SaveRestKugeln();
        SetKugelBtn();
    }

    public void Kugel7()
    {
        RestKugeln = 7;
        SaveRestKugeln();
        SetKugelBtn();
    }

    public void Kugel8()
    {
        RestKugeln = 8;
        SaveRestKugeln();
        SetKugelBtn();
    }
    public void Kugel9()
    {
        RestKugeln = 9;
        SaveRestKugeln();
        SetKugelBtn();
    }

    /// <summary>
    /// RestKugeln must not exceed Kugeln.Length, or the first loop indexes past the array.
    /// </summary>
    public void SetKugelBtnBack()
    {
        for (int i = 0; i < RestKugeln; i++)
        {
            Kugeln[i].SetActive(true);
        }

        for (int i = RestKugeln; i < Kugeln.Length; i++)
        {
            Kugeln[i].SetActive(false);
           

        }
    }


    /// <summary>
    /// Only hides the buttons from index RestKugeln on; hidden buttons come back only through
    /// Kugel1 or Back.
    /// </summary>
    public void SetKugelBtn()
    {

        for (int i = RestKugeln; i < Kugeln.Length; i++)
        {
            Kugeln[i].SetActive(false);
          
           
        }
        klicked = !klicked;
       
    }

  


}

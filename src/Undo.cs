using UnityEngine;

/// <summary>
/// Hides the ball buttons above the chosen count. Buttons are looked up by GameObject names
/// "1".."n".
/// </summary>
public class undo : MonoBehaviour
{
    public int Restkugeln;

    public GameObject[] KugelnButton = new GameObject[8];
 
    public int saveKugel = 9;


    void setArray()
    {
        KugelnButton = new GameObject[Restkugeln];
        for (int i = 0; i < KugelnButton.Length; i++)
        {
            int j = i + 1;
            // GameObject.Find only returns active objects, so a button hidden earlier yields null
            // here.
            KugelnButton[i] = GameObject.Find(j.ToString());
        }
    }


    public void Btn1()
    {
        Restkugeln = 9;
        saveKugel = 9;
        // Shows every button in the current array and resets the count to 9.
        for (int i = 0; i < KugelnButton.Length; i++)
        {
            KugelnButton[i].SetActive(true);
        }
    }

    public void Btn2()
    {
        Restkugeln = 2;
        SetKugelBtn();
        setArray();
    }

    public void Btn3()
    {
        Restkugeln = 3;
        KugelnButton = new GameObject[3];
        SetKugelBtn();
        setArray();
    }

    public void Btn4()
    {
        Restkugeln = 4;
        SetKugelBtn();
        setArray();
    }

    public void Btn5()
    {
        Restkugeln = 5;
        SetKugelBtn();
        setArray();
    }

    public void Btn6()
    {
        Restkugeln = 6;
        SetKugelBtn();
        setArray();
    }

    public void Btn7()
    {
        Restkugeln = 7;
        SetKugelBtn();
        setArray();
    }

    public void Btn8()
    {
        Restkugeln = 8;
        SetKugelBtn();
        setArray();
    }
    public void Btn9()
    {
        Restkugeln = 9;
        SetKugelBtn();
        setArray();
    }

    public void SetKugelBtn()
    {

        // Hides from index Restkugeln upward. With 3 balls and 8 entries, indices 3..7 (buttons
        // "4".."8") go off.
        for (int i = Restkugeln; i < KugelnButton.Length; i++)
        {
            KugelnButton[i].SetActive(false);
        }
    }

    public void SetKugelBtnMinus()
    {
        for (int i = Restkugeln; i < KugelnButton.Length; i++)
        {
            KugelnButton[i].SetActive(true);
        }
    }

    public void ClickUndoButton()
    {
        SetKugelBtnMinus();
    }








}

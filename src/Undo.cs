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
        // The array keeps every button, so Btn1 and undo can show the hidden ones again; it only
        // grows to hold Restkugeln buttons.
        if (KugelnButton.Length < Restkugeln) System.Array.Resize(ref KugelnButton, Restkugeln);
        for (int i = 0; i < KugelnButton.Length; i++)
        {
            // GameObject.Find only returns active objects, so only empty entries are looked up; a
            // button hidden earlier keeps its entry.
            if (KugelnButton[i] == null) KugelnButton[i] = GameObject.Find((i + 1).ToString());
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

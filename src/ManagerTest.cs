/*
 * Tests dropdown behaviour in a scene. Choosing index 1 adds the input field's text as a new
 * option. Choosing 2 to 12 copies that option's text into txt. tesing writes option 2 into the
 * Text under inpu, and back2Main returns to the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class ManagerTest : MonoBehaviour
{
    public GameObject dropi;
    public GameObject inpu;
    public Dropdown drop;
    public InputField inputfe;
    public Text txt;
    private string SaveTxt;
    public string namen;



    void Update()
    {
        
    }

    public void inputfieldTxt()
    {
        SaveTxt = inputfe.text; 
    }
    public void tesing()
    {
        // GetComponentInChildren also checks inpu itself. If no Text is found, an error is logged
        // and nothing is written.
        Text inputText = inpu.GetComponentInChildren<Text>();
        if (inputText == null)
        {
            Debug.LogError("Script not found");
            return;
        }
        inputText.text = drop.options[2].text; 
    }
    public void back2Main()
    {
        SceneManager.LoadScene("MainMenu");
    }

    public void dropdown()
    {
        // Index 0 does nothing. For 2 to 12, each branch matches txt.text =
        // drop.options[drop.value].text.
        if (drop.value == 1)
        {
            // Each new selection of index 1 appends another option, so repeated text adds
            // duplicates.
            drop.options.Add(new Dropdown.OptionData() { text = inputfe.text });
        }
        if (drop.value == 2)
        {
            txt.text = drop.options[2].text;
        }
        if (drop.value == 3)
        {
            txt.text = drop.options[3].text;
        }
        if (drop.value == 4)
        {
            txt.text = drop.options[4].text;
        }
        if (drop.value == 5)
        {
            txt.text = drop.options[5].text;
        }
        if (drop.value == 6)
        {
            txt.text = drop.options[6].text;
        }
        if (drop.value == 7)
        {
            txt.text = drop.options[7].text;
        }
        if (drop.value == 8)
        {
            txt.text = drop.options[8].text;
        }
        if (drop.value == 9)
        {
            txt.text = drop.options[9].text;
        }
        if (drop.value == 10)
        {
            txt.text = drop.options[10].text;
        }
        if (drop.value == 11)
        {
            txt.text = drop.options[11].text;
        }
        if(drop.value == 12)
        {
            txt.text = drop.options[12].text;
        }
    }




}

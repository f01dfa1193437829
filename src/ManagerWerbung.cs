/*
 * Counts down from six seconds and keeps the back button locked until the timer runs out.
 * back2Main then loads build index 0, and link2Shop opens a store page.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ManagerWerbung : MonoBehaviour
{
    public Text TimeText;
    private float Timer = 6;
    private bool start;
    public Button backBtn;
    // Start is called before the first frame update
    void Start()
    {
        Screen.orientation = ScreenOrientation.Portrait;
        start = true;
        backBtn.interactable = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (start)
        {
            Timer -= Time.deltaTime;
            // The "0" format rounds, so the text can read 0 while a fraction of a second still
            // remains before the button unlocks.
            TimeText.text = Timer.ToString("0");
            if (Timer <= 0)
            {
                backBtn.interactable = true;
                start = false;
            }
        }
    }

    public void link2Shop()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.BillardManagerPro");
    }
    public void back2Main()
    {
        SceneManager.LoadScene(0);
    }
}

using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Counts down from setShotClock while started. A warning sound plays once at 6 seconds and a long
/// tone at 0. The clock then stops and resets to the set time.
/// </summary>
public class ShotClock : MonoBehaviour
{
    private bool start; // true oder false wenn der Button im Schlagt Btn gedrückt wurde oder nicht (shotclock).
    public GameObject Manager;
    private float setShotClock, ShotClockTimer;
    public GameObject MenuPanel, AchtungPanel;
    public Text ShotClockTxt;

    public Slider ShotClockSlider;
    public InputField ZeitInputField;

    public AudioSource ShotClockAudio,Audio;
    public AudioClip langTut;

    bool zeitKnapp;


    void Start()
    {
        setShotClock = 30;
        zeitKnapp = false;

        start = false;  //ShotClock ohne Aktiv (shotclock)


        ShotClockTimer = 30;//ShotClock wird auf 30 gesetzt (shotclock)
        ShotClockSlider.maxValue = 30;
        ShotClockSlider.value = ShotClockTimer;
        ShotClockTxt.text = ShotClockTimer.ToString();

    }
    private void Update()
    {  
        ShotClockPlay(); //Überprüfen ob die Shotclock aktiv ist oder nicht
    }

    public void ShotClockPlay()
    {

        if (start == true)
        {
            ShotClockTimer -= Time.deltaTime;
            // The "00" format rounds to whole seconds with two digits, so 5.4 shows "05".
            ShotClockTxt.text = ShotClockTimer.ToString("00");
            ShotClockSlider.value = ShotClockTimer;

            // zeitKnapp keeps the warning from restarting every frame below 6 seconds. Every reset
            // clears it.
            if (ShotClockTimer <= 6 && zeitKnapp == false)
            {
                ShotClockAudio.Play();
                zeitKnapp = true;
            }
            if (ShotClockTimer <= 1)
            {
                ShotClockAudio.Stop();
            }
            
            // Fires only in the frame the timer reaches 0, because the block below stops the clock
            // in that same frame.
            if (ShotClockTimer <= 0)
            {
            Audio.PlayOneShot(langTut);
            }

            if (ShotClockTimer <= 0)
            {
                start = false;
                ShotClockTimer = setShotClock;
                ShotClockTxt.text = ShotClockTimer.ToString("00");
                ShotClockSlider.value = ShotClockTimer;
                zeitKnapp = false;

            }
        }
    }

    public void StopClockStop()
    {
        start = false;
        zeitKnapp = false;

        ShotClockAudio.Stop();
        ShotClockTimer = setShotClock;
        ShotClockSlider.value = ShotClockTimer;
        ShotClockTxt.text = ShotClockTimer.ToString("00");

    }


    public void StartShotClock()
    {

        start = true;

    }
    public void CloseAchtungPanel()
    {
        AchtungPanel.SetActive(false);
    }


    public void ZeitGesetzt()// Eingegebene Zeit aus der Inputfield wird sich gemerkt
    {


        if (ZeitInputField.text != string.Empty)
        {
            setShotClock = float.Parse(ZeitInputField.text);
            // Above 60 a warning panel opens and the field is set to 60. The set time goes back to
            // the one the slider was last set to, and the early return keeps the menu open.
            if (setShotClock > 60)
            {
                AchtungPanel.SetActive(true);
                ZeitInputField.text = "60";
                setShotClock = ShotClockSlider.maxValue;
                return;
            }
            else
            {
                ShotClockTimer = setShotClock;
                zeitKnapp = false;
                ShotClockSlider.maxValue = setShotClock;
                ShotClockSlider.value = setShotClock;
                ShotClockTxt.text = setShotClock.ToString("00");
            }

        }


        // Calls SetMenuPanel on the Manager object to close the menu. If no receiver exists, no
        // error is raised.
        Manager.SendMessage("SetMenuPanel", SendMessageOptions.DontRequireReceiver);
    }



    public void SetShotClock30() // Setzt 30 Sekunden beim Shotclock
    {

        ShotClockTimer = 30;
        zeitKnapp = false;
        ShotClockSlider.maxValue = 30;
        setShotClock = 30;
        ShotClockSlider.value = ShotClockTimer;
        ShotClockTxt.text = ShotClockTimer.ToString("00");
        Manager.SendMessage("SetMenuPanel", SendMessageOptions.DontRequireReceiver);

    }

    public void SetShotClock60()// setzt 60 sekunden beim Shotclock
    {
        ShotClockTimer = 60;
        zeitKnapp = false;
        ShotClockSlider.maxValue = 60;
        setShotClock = 60;
        ShotClockSlider.value = ShotClockTimer;
        ShotClockTxt.text = ShotClockTimer.ToString("00");
        Manager.SendMessage("SetMenuPanel", SendMessageOptions.DontRequireReceiver);


    }





}

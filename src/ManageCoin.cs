/*
 * Flips a coin with physics and leaves the scene, sometimes through an ad. AddForce clears the
 * result and both side flags, then throws the coin. The coin's trigger script reports which side
 * landed down through rotUnten or gruenUnten, and each of those clears the other flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class ManageCoin : MonoBehaviour {
    public GameObject coin;
    Transform start;
    bool rot;
    bool gruen;
    public Text txt;

    //sound
    public AudioSource Audio;
    public AudioClip Sound;
    // Use this for initialization
    void Start () {
        start = coin.transform;
        txt.text = string.Empty;
    }

    public void AddForce()
    {
        Audio.PlayOneShot(Sound);


        rot = false;
        gruen = false;
        txt.text = string.Empty;

        // Whole-number arguments give whole results: an impulse of 20 to 25 and a torque of 30 to
        // 59.
        float upDown = Random.Range(20, 26);
        float torData = Random.Range(30, 60);

        Rigidbody rig = coin.GetComponent<Rigidbody>();
        rig.useGravity = true;
        rig.AddForce(0, upDown, 0, ForceMode.Impulse);
        rig.AddTorque(transform.right * torData);
    }
    public void rotUnten(bool unten)
    {
        rot = unten;
        gruen = false;
    }
    public void gruenUnten(bool unten)
    {
        gruen = unten;
        rot = false;
    }
    public void back2Mainmenue()
    {
        // rAd runs from 1 to 13. Values 6 to 9 load "Werbung" and all other values load
        // "MainMenu"; at 10 to 13 a ready ad is shown first.
        int rAd = Random.Range(1, 14);
        Debug.Log(rAd);
        if ((rAd >= 10) && (Advertisement.IsReady()))
        {
            Advertisement.Show();
            SceneManager.LoadScene("MainMenu");
            
        }
        if ((rAd < 10) && (rAd > 5))
        {
            SceneManager.LoadScene("Werbung");
        }
        else
        {
            SceneManager.LoadScene("MainMenu");
        }
    }
}

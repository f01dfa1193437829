using UnityEngine;

/// <summary>
/// Keeps the points and innings of the running straight-pool game, so that the landscape screen
/// can resume it in GameIsRunning.
/// </summary>
public class SaveManager : MonoBehaviour
{
    public void SavePkt1(int punkte)
    {
        PlayerPrefs.SetInt("SPunkte1", punkte);
    }
    public void SavePkt2(int punkte)
    {
        PlayerPrefs.SetInt("SPunkte2", punkte);
    }
    public void SaveAufname(int aufnahme)
    {
        PlayerPrefs.SetInt("SAufnahme", aufnahme);
    }
}

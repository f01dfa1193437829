using UnityEngine;

/// <summary>
/// Keeps the points, innings and names of the running straight-pool game, so that the landscape
/// screen can resume it in GameIsRunning.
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
    public void SaveName1(string name)
    {
        PlayerPrefs.SetString("SNameS1", name);
    }
    public void SaveName2(string name)
    {
        PlayerPrefs.SetString("SNameS2", name);
    }
}

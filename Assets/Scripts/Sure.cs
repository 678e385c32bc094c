/*
 * Counts total play seconds in the PlayerPrefs key "Saniye". Start keeps the object alive across
 * scene loads, and SureArt adds one second and reschedules itself every second. Each write
 * converts the total to whole minutes and unlocks each Steam achievement once, guarded by its own
 * flag.
 */
using UnityEngine;
using Steamworks;
public class Sure : MonoBehaviour {

    int Saniye
    {
        get { return PlayerPrefs.GetInt("Saniye"); }
        set
        {
            PlayerPrefs.SetInt("Saniye", value);
            int dakika = value/60;
            // For example, 7200 seconds gives 120 minutes, which skips this branch and unlocks
            // three_hour_played.
            if (dakika >= 60 && dakika < 120&& PlayerPrefs.GetInt("onehour")==0)
            {
                SteamUserStats.SetAchievement("one_hour_played");
                PlayerPrefs.SetInt("onehour", 1);
            }
            else if (dakika >= 120 && dakika < 300&&PlayerPrefs.GetInt("threehour")==0)
            {
                SteamUserStats.SetAchievement("three_hour_played");
                PlayerPrefs.SetInt("threehour", 1);
            }
        }
    }
	void Start () {
        DontDestroyOnLoad(this.gameObject);
        Saniye = PlayerPrefs.GetInt("Saniye");
        Invoke("SureArt",1f);
    }
    void SureArt()
    {
        Saniye ++;
        Invoke("SureArt", 1f);
    }


}

/*
 * Logs the Steam persona name at start, but only when SteamManager reports it is initialized.
 */
using UnityEngine;
using Steamworks;
public class SteamScript : MonoBehaviour {

	void Start () {
        if(SteamManager.Initialized)
        {
            string name = SteamFriends.GetPersonaName();
            Debug.Log(name);
        }
	}
	
}

// Stand-in for Steamworks.NET's SteamManager: the Steam client is not here, so it counts as started.
using UnityEngine;

public class SteamManager : MonoBehaviour
{
    public static bool Initialized { get { return true; } }
}

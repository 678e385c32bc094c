// Stand-in for Steamworks.NET: the Steam client is a host program and is not here.
// Achievements are kept in memory and printed the first time each is set.
using System;
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        static HashSet<string> achieved = new HashSet<string>();

        public static bool SetAchievement(string pchName)
        {
            if (achieved.Add(pchName))
                Console.WriteLine("achievement " + pchName);
            return true;
        }
        public static bool GetAchievement(string pchName, out bool pbAchieved)
        {
            pbAchieved = achieved.Contains(pchName);
            return true;
        }
        public static bool ResetAllStats(bool bAchievementsToo)
        {
            if (bAchievementsToo) achieved.Clear();
            return true;
        }
    }

    public static class SteamFriends
    {
        /// <summary>The machine's user name stands for the Steam user's.</summary>
        public static string GetPersonaName() { return Environment.UserName; }
    }
}

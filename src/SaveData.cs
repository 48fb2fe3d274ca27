/*
 * Holds the PlayerPrefs key names shared across the game. The same key must be used to read and
 * write each value. Changing a string here orphans any value already saved under the old key.
 */
using UnityEngine;

public static class SaveData
{

    public static string PickAxeUpgrades = "pickaxeUpgrades";
    public static string CurrentGold = "currentGold";
    public static string CurrentGPS = "currentGPS";
    public static string LifeTimeGold = "lifetimeGold";
    public static string LifeTimeClicks = "lifetimeClicks";

    /// <summary>
    /// PurchaseWindow reads these per-type counts to rebuild prices at start-up.
    /// </summary>
    public static string CurrentMiners = "currentMiners";
    public static string CurrentSupervisors = "currentSupervisors";
    public static string CurrentDredges = "currentDredges";
    public static string CurrentSifters = "currentSifters";
    public static string CurrentLasers = "currentLasers";
    public static string CurrentRobots = "currentRobots";    
    public static string CurrentMutantMiners = "currentMutantMiners";
    public static string CurrentAliens = "currentAliens";
    public static string CurrentProfDex = "currentProfDex";

}

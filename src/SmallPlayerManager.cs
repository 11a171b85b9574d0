/*
 * Holds static small-player state mirrored in PlayerPrefs keys named like the fields: the group01
 * and group02 choices, unlock flags and the group02 lock. SmallPlayerInit loads the fields and
 * must run before they are read. groupSwitch chooses which group setGroup writes.
 */
using UnityEngine;

public class SmallPlayerManager : MonoBehaviour {

    public static int group01;
    public static int group02;
    public static int groupSwitch;
    
    public static int smallPlayer01;
    public static int smallPlayer02;
    public static int smallPlayer03;
    public static int smallPlayer04;
    public static int smallPlayer05;
    public static int smallPlayer06;
    public static int smallPlayer07;
    public static int group02Lock;



    public static void SmallPlayerInit()
    {
        group01 = PlayerPrefs.GetInt("group01");
        group02 = PlayerPrefs.GetInt("group02");

        smallPlayer01 = PlayerPrefs.GetInt("smallPlayer01");
        smallPlayer02 = PlayerPrefs.GetInt("smallPlayer02");
        smallPlayer03 = PlayerPrefs.GetInt("smallPlayer03");
        smallPlayer04 = PlayerPrefs.GetInt("smallPlayer04");
        smallPlayer05 = PlayerPrefs.GetInt("smallPlayer05");
        smallPlayer06 = PlayerPrefs.GetInt("smallPlayer06");
        smallPlayer07 = PlayerPrefs.GetInt("smallPlayer07");

        group02Lock = PlayerPrefs.GetInt("group02Lock");
    }
	
    public static void setGroup(int targerPlayer)
    {
        // A groupSwitch of 0 writes group01, and any other value writes group02; groupSwitch
        // itself is neither saved nor loaded here.
        if (groupSwitch == 0)
        {
            group01 = targerPlayer;
            PlayerPrefs.SetInt("group01", group01);
        }
        else
        {
            group02 = targerPlayer;
            PlayerPrefs.SetInt("group02", group02);
        }
    }

    /// <summary>
    /// Writes PlayerPrefs only, so the matching static field updates on the next SmallPlayerInit.
    /// </summary>
    public static void SmallPlayerUnlock(string name)
    {
        PlayerPrefs.SetInt(name, 1);
    }

    public static void SmallPlayerLevelUp(string name)
    {
        // A key never set reads as 0, so the first level-up stores 1.
        int level = PlayerPrefs.GetInt(name);
        level += 1;
        PlayerPrefs.SetInt(name, level);
    }

    public static void Group02Unlock()
    {
        // Updates both the field and PlayerPrefs, so no reload is needed.
        group02Lock = 1;
        PlayerPrefs.SetInt("group02Lock", group02Lock);
    }
}

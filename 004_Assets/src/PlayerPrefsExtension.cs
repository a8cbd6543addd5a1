/*
 * Keeps booleans in PlayerPrefs as the ints 1 and 0. GetBool reads any nonzero value as true and
 * returns the default for a missing key.
 */
using UnityEngine;

public class PlayerPrefsExtension : MonoBehaviour
{
    public static void SetBool(string name, bool booleanValue)
    {
        PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
    }

    public static bool GetBool(string name, bool defaultValue)
    {
        return PlayerPrefs.GetInt(name, defaultValue ? 1 : 0) != 0;
    }

    public static bool HasKey(string name)
    {
        return PlayerPrefs.HasKey(name);
    }
}

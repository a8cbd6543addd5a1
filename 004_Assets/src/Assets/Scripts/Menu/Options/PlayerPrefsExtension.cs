using UnityEngine;

public class PlayerPrefsExtension : MonoBehaviour
{
    public static void SetBool(string name, bool booleanValue)
    {
        PlayerPrefs.SetInt(name, booleanValue ? 1 : 0);
    }
}

/*
 * Component with Unity Start and Update methods and no fields.
 */
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;

public class GeneralSettingsData : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}

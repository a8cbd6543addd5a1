/*
 * Clickable component tied to one globe pin set in the inspector, with OnEnable, Start, Update and
 * OnClick hooks.
 */
using Assets.Scripts.UI.NGUIExtensions;
using UnityEngine;
using Assets.Scripts.UI.EnvironmentBridge;

public class UISelectLocationOnGlobe : MonoBehaviour 
{
    public EarthSpinManager.EPin pin;

    void OnEnable()
    {
    }

    void Start()
    {
    }

    void Update()
    {
    }

    void OnClick()
    {
    }
}

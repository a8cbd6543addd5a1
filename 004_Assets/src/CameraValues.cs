using UnityEngine;

/// <summary>
/// The camera values every camera state shares, set on the "Camera/GlobalValues" prefab.
/// </summary>
public class CameraValues : MonoBehaviour
{
    /// <summary> The object these values were copied from, if any. </summary>
    public GameObject Template { private set; get; }

    /// <summary>
    /// Binds the values to their template object (none for the global values).
    /// </summary>
    public void Initialize(GameObject _template)
    {
        // Template stays null until this runs. Calling it again rebinds the values to the new
        // template.
        Template = _template;
    }
}

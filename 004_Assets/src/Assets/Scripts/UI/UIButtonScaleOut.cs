namespace Assets.Scripts.UI
{
    using UnityEngine;

    /// <summary>
    /// Button feedback that the tutorial's guide text adds to its button.
    /// </summary>
    public class UIButtonScaleOut : MonoBehaviour
    {
    }
}

using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    /// <summary>Called with the object (an avatar model) once it is loaded.</summary>
    public delegate void LoadingDoneDelegate(GameObject _loaded);
}

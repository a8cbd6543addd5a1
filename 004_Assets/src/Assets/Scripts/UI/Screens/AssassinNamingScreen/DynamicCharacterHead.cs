using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinNamingScreen
{
    /// <summary>Puts a head on an avatar: the avatar's head placeholder shows that head's model and no other.</summary>
    public static class DynamicCharacterHead
    {
        /// <summary>Shows the head of the name under the placeholder (made there the first time), hides the other heads.</summary>
        public static void SetActiveWithParent(Transform _placeholder, string _headName, GameObject _avatar)
        {
            Transform parent = _placeholder != null ? _placeholder : _avatar.transform;
            Transform head = parent.Find(_headName);
            if (head == null)
            {
                head = new GameObject(_headName).transform;
                head.SetParent(parent, false);
            }
            foreach (Transform child in parent)
            {
                child.gameObject.SetActive(child == head);
            }
        }
    }
}

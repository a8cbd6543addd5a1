/*
 * Marks its GameObject to survive scene loads as soon as it wakes.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Utils
{
    public class DontDestroy : MonoBehaviour
    {
        private void Awake()
        {
            DontDestroyOnLoad(transform.gameObject);
        }
    }
}

/*
 * Holds up and down arrow sprites and a three-way compare state (neutral, better, worse). Other
 * components set that state through the write-only State property, which hands the value to
 * UpdateFromState.
 */
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinInventoryScreen
{
    public class CompareItemHandler : MonoBehaviour
    {
        [SerializeField]
        UISprite m_upSprite;

        [SerializeField]
        UISprite m_downSprite;

        private EState m_state;

        public enum EState
        {
            Neutral,
            Better,
            Worse
        }

        public EState State
        {
            set
            {
                UpdateFromState(value);
            }
        }

        void Awake()
        {
        }

        private void UpdateFromState(EState _state)
        {
        }
    }
}

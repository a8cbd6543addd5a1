using SharedBaseLib.Core;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
    public class RooftopGardenClothes : Component
    {
        private Cloth[] m_clothes;

        /// <summary>
        /// the keys of this dictionary are the locators that are registered in the scene, 
        /// the key of this locator is the side (front, back, left, right) which has the locator as its first child in the hierarchy
        /// </summary>
        private BBDictionary<InteractionLocators.Locator, ESide> m_locatorToSide;

        #region ENUM
        /// <summary>
        /// Count follows the four real sides, so it equals their number, 4; Unknown comes after
        /// Count and is not a side.
        /// </summary>
        public enum ESide
        {
            Front,
            Back,
            Left,
            Right,
            Count,
            Unknown,
        }
        #endregion

        public override void OnActivate()
        {
        }

        public void JumpIn(InteractionLocators.Locator _locator)
        {
        }

        public void JumpOut(InteractionLocators.Locator _locator)
        {
        }

        public void Assassinate(InteractionLocators.Locator _locator)
        {
        }

        public void Initialize(GameObject _goClothRoot)
        {
        }

        private void InitializeLocators()
        {
        }

        private class Cloth
        {
            public Cloth(Animator _animator)
            {
            }

            /// <summary>
            /// The animator can be set from outside but read only inside the class.
            /// </summary>
            public Animator Animator { private get; set; }
        }
    }
}

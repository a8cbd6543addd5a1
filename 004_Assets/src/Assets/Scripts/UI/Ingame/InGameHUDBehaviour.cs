using System;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame
{
    /// <summary>
    /// The in-game HUD's root: it holds the pictures its widgets share, such as the currencies'.
    /// </summary>
    public class InGameHUDBehaviour : MonoBehaviour
    {
        /// <summary>The currencies the HUD shows.</summary>
        public enum InGameCurrencyType
        {
            Bys,
            Credits,
        }

        /// <summary>A currency's pictures: as it is normally drawn (not petrified, i.e. not greyed out).</summary>
        [Serializable]
        public class CurrencyTexture
        {
            public Texture NotPetrified;
        }

        /// <summary>The currencies' pictures, by currency.</summary>
        [Serializable]
        public class CurrencyTextures
        {
            public CurrencyTexture Bys = new CurrencyTexture();
            public CurrencyTexture Credits = new CurrencyTexture();

            public CurrencyTexture GetCurrencyTexture(InGameCurrencyType _type)
            {
                return _type == InGameCurrencyType.Credits ? Credits : Bys;
            }
        }

        /// <summary>The HUD of the running mission, null when none is shown.</summary>
        public static InGameHUDBehaviour Instance { get; private set; }

        public CurrencyTextures Currency = new CurrencyTextures();

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }
    }
}

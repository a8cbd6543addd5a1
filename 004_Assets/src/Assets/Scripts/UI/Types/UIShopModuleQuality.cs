/*
 * Shows a shop module's quality setting as its quality value's ToString, whatever format and
 * provider are given.
 */
using AcierProtocol;
using SharedBaseLib;
using System;

namespace Assets.Scripts.UI.Types
{
    public partial class UIShopModuleQuality : IFormattable
    {
        private readonly ShopModule.QualitySetting m_quality;

        public UIShopModuleQuality(ShopModule.QualitySetting _quality)
        {         
            m_quality = _quality;
        }

        public string ToString(string _format, IFormatProvider _provider)
        {
            return m_quality.quality.ToString();
        }
    }
}

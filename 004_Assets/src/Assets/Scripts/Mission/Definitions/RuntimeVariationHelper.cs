using System.Xml.Linq;
using SharedBaseLib.Serialization;
using UnityEngine;

namespace Assets.Scripts.Mission.Definitions
{
    /// <summary>
    /// Loads the runtime variations (the avatar definitions written as runtime assets) into their data managers.
    /// </summary>
    public static class RuntimeVariationHelper
    {
        private const string kVariations = "Variations";
        private const string kRuntimeAsset = "RuntimeAsset";
        private const string kType = "Type";

        /// <summary>
        /// Reads each runtime asset of the variation documents and adds it to its data manager.
        /// </summary>
        public static void LoadVariations(EMode _mode, params string[] _variations)
        {
            foreach (string variation in _variations)
            {
                XElement variations = XDocument.Parse(variation).Root.Element(kVariations);
                if (variations == null)
                {
                    continue;
                }
                foreach (XElement asset in variations.Elements(kRuntimeAsset))
                {
                    string type = (string)asset.Attribute(kType) ?? string.Empty;
                    if (type.StartsWith(typeof(AvatarData.AvatarDefinition).FullName + ","))
                    {
                        AvatarData.Instance.AddVariation(asset);
                    }
                    else
                    {
                        Debug.LogError("RuntimeVariationHelper@LoadVariations, no data manager for " + type);
                    }
                }
            }
        }
    }
}

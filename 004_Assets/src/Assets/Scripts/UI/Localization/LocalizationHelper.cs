using Assets.Scripts.Core.NGUIExtensions;
using Assets.Scripts.UI.Ingame.Implementation;
using UnityEngine;
using UnityEngine.VR;

namespace Assets.Scripts.UI.Localization {
	public class LocalizationHelper {
    }
}

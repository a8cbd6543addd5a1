/*
 * Declares LocalizationHelper, a class with no members.
 */
using Assets.Scripts.UI.Ingame.Implementation;
using UnityEngine;

namespace Assets.Scripts.UI.Localization {
	public class LocalizationHelper {
    }
}



/*
 * Holds two static AnimationCurve fields shared by all callers; they stay null until something
 * assigns them.
 */
using UnityEngine;

namespace Database
{
    public static class EffectHelper
    {
		//----------------------------------------------------------------------------------------------------
		public static AnimationCurve m_easeCurve;
		public static AnimationCurve m_fadeCurve;
	}
}

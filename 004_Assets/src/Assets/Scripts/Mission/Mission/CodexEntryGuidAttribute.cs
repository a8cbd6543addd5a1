/*
 * Data-free Unity PropertyAttribute that tags a field for a matching PropertyDrawer.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Mission
{
	public class CodexEntryGuidAttribute : PropertyAttribute
	{
		public CodexEntryGuidAttribute()
		{
		}
	}
}

/*
 * Data-free Unity PropertyAttribute that tags a field for a matching PropertyDrawer.
 */
using UnityEngine;

public class EnumFlagsAttribute : PropertyAttribute
{
	public EnumFlagsAttribute()
	{
	}
}

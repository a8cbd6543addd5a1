/*
 * Static helper that holds a table of behavior node types as System.Type values.
 */
using System;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components.Composites;

namespace Assets.Scripts.Mission.AI.BehaviorLibrary.Components
{
	public static class BehaviorTypeHelper
	{
		private static readonly Type[] BehaviorTypes;
	}
}

/*
 * An action set for an NPC's behavior tree, built on the NPC's tree holder. It holds the attach
 * hook for approaching a mission-alerted target.
 */
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Core;
using SharedBaseLib;
using UnityEngine;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class MissionActions : NpcBehaviorComponent
	{
		public MissionActions(NpcTreeHolder _npcTreeHolder)
			: base(_npcTreeHolder)
		{
		}

		public void AttachApproachMissionAlertedTarget()
		{
		}
	}
}

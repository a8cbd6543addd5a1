using Assets.Scripts.Constants;
using Assets.Scripts.Animation;
using Assets.Scripts.Mission.AI.BehaviorLibrary.Components;
using Assets.Scripts.Mission.AI.Interfaces;
using Assets.Scripts.Mission.AI.NpcBehavior;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Components.Criminals;
using Assets.Scripts.Mission.Logic.Components.Grid;
using Assets.Scripts.Mission.Logic.Components.Npc;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Events;
using Assets.Scripts.Mission.Logic.Groups;
using Assets.Scripts.Mission.Logic.Movement.Params;
using Assets.Scripts.Mission.Logic.Movement.Steerings;
using Assets.Scripts.Mission.Restrictions;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.Utilities.AI.Blackboard;
using SharedBaseLib.Core;
using SharedBaseLib;
using UnityEngine;
using UnityEngine.Assertions;

namespace Assets.Scripts.Mission.AI.Actions
{
	public class MissionActions : NpcBehaviorComponent
	{
		public void AttachApproachMissionAlertedTarget()
		{
		}
	}
}

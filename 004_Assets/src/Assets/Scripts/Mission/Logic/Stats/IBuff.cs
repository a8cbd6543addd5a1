/*
 * Describes a buff on one stat with its type, definition, duration kind, turn timing and priority;
 * it can be cloned, compared for ordering, aborted and checked for activity per carrier.
 */
using System;
using static Assets.Scripts.Mission.Definitions.BuffData;
using Assets.Scripts.Mission.Logic.StateMachines;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IBuff : ICloneable, IComparable<IBuff>
	{
		EBuffType Type { get; }

		Type ValueType { get; }

		IBuffDefinition Definition { get; }

		StatTypes.EStatType StatType { get; }

		EBuffDurationType DurationType { get; }

		int StartTurn { get; }

		int TurnDuration { get; }

		int TurnInterval { get; }

		bool IsRunning { get; }

		bool GetIsActive(IEntity _carrier);

		int Priority { get; }

		void Abort();

		/// <summary>
		/// Takes the value by ref and T is a struct, so the modification is written straight into
		/// the caller's variable.
		/// </summary>
		void RunModifier<T>(IEntity _entity, StatTypes.EStatType _statType, ref T _value) where T : struct;
	}
}

/*
 * Produces buffs for a creator and a target into a caller-supplied list, with a settable predicate
 * over entity and buff.
 */
using System;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.UI.LogicInterface;
using SharedBaseLib.Core;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IBuffGenerator
	{
		void MakeBuffs(BBList<IBuff> _result, IEntity _creator, IEntity _targetEntity);

		Func<IEntity, IBuff, bool> IsActivePredicate { get; set; }
	}
}

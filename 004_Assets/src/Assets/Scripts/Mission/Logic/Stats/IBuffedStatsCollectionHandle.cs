/*
 * Read access to buffed stat values by type for bool, float, int, string and hiding-spot flags,
 * plus the underlying collection. It is IDisposable, so holders should dispose it when done, for
 * example with a using block.
 */
using System;
using SharedBaseLib.Core;
using StatTypes = Assets.Scripts.Mission.Logic.Stats.StatTypes;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IBuffedStatsCollectionHandle : IDisposable
	{
		bool Get_bool(StatTypes.EStatType _statType);

		float Get_float(StatTypes.EStatType _statType);

		int Get_int(StatTypes.EStatType _statType);

		string Get_String(StatTypes.EStatType _statType);

		EHidingSpotFlags Get_EHidingSpotFlags(StatTypes.EStatType _statType);

		bool HasStat(StatTypes.EStatType _statType);

		BuffedReadonlyStatValueCollection StatValueCollection { get; }
	}
}

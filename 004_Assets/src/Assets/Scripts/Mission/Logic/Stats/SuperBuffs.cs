using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public class SuperBuffs
	{
		public SuperBuffs()
		{
			this.m_BuffsCollections = new BBDictionary<int, BuffsCollection>();
		}

		private readonly BBDictionary<int, BuffsCollection> m_BuffsCollections;

		private readonly BBDictionary<int, BBList<IBuff>> m_Buffs = new BBDictionary<int, BBList<IBuff>>();

		/// <summary>
		/// Adds a super buff under the rule definition that brought it (-1: none)
		/// </summary>
		public void Add(IBuff _buff, int _definitionId)
		{
			BBList<IBuff> buffs;
			// Each definition id gets its own list the first time it is used.
			if (!this.m_Buffs.TryGetValue(_definitionId, out buffs))
			{
				buffs = new BBList<IBuff>();
				this.m_Buffs.Add(_definitionId, buffs);
			}
			// Adding the same buff twice does nothing; the list stays sorted by ascending
			// Priority.
			if (!buffs.Contains(_buff))
			{
				buffs.Add(_buff);
				buffs.Sort((_a, _b) => _a.Priority.CompareTo(_b.Priority));
			}
		}

		public bool Remove(IBuff _buff, int _definitionId)
		{
			BBList<IBuff> buffs;
			// False when the definition has no list or the buff is not in it; an emptied list is
			// kept.
			return this.m_Buffs.TryGetValue(_definitionId, out buffs) && buffs.Remove(_buff);
		}

		/// <summary>
		/// Aborts and removes the super buffs of this type the rule definition added
		/// </summary>
		public void Deactivate(int _definitionId, Assets.Scripts.Mission.UI.LogicInterface.EBuffType _buffType)
		{
			BBList<IBuff> buffs;
			if (!this.m_Buffs.TryGetValue(_definitionId, out buffs))
			{
				return;
			}
			// Goes backwards so RemoveAt does not shift entries still to be visited.
			for (int i = buffs.Count - 1; i >= 0; i--)
			{
				if (buffs[i].Type == _buffType)
				{
					buffs[i].Abort();
					buffs.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// The value modified by the active super buffs on this stat: those of the rule definition, or all of them (-1)
		/// </summary>
		public T GetBuffed<T>(IEntity _entity, StatTypes.EStatType _statType, T _value, int _definitionId) where T : struct
		{
			foreach (var entry in this.m_Buffs)
			{
				if (_definitionId != -1 && entry.Key != _definitionId)
				{
					continue;
				}
				foreach (IBuff buff in entry.Value)
				{
					if (buff.StatType == _statType && buff.GetIsActive(_entity))
					{
						// Modifiers chain through _value, each list in ascending priority, so
						// later buffs see earlier results.
						buff.RunModifier(_entity, _statType, ref _value);
					}
				}
			}
			return _value;
		}
	}
}

using Assets.Scripts.Mission.Utilities;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public abstract class StatValueBase<T> : IReadonlyStatValueBase, IStatValueBase, IAcierDataSerializable where T : struct
	{
		protected StatValueBase(StatTypes.EStatType _statType, StatValueCollection _statValueCollection)
		{
			this.m_statType = _statType;
		}

		public abstract void ApplyBuff(IBuff _buff, IEntity _entity);

		public abstract IReadonlyStatValueBase Clone(StatValueCollection _newStatValueCollection);

		public abstract object ValueObject { get; set; }

		public abstract bool HasDefaultValue { get; }

		public abstract bool HasEqualValue(IReadonlyStatValueBase _other);

		private readonly StatTypes.EStatType m_statType;
	}
}

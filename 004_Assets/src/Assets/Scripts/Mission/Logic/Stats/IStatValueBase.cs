using Assets.Scripts.Mission.Logic.StateMachines;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IStatValueBase : IReadonlyStatValueBase
	{
		object ValueObject { get; set; }

		bool IsWritingAllowed { get; }

		bool IsReserved { get; }

		void ApplyBuff(IBuff _buff, IEntity _entity);
	}
}

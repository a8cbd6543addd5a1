/*
 * Untyped description of one stat value: value type, stat type, boxed value, unit, category,
 * mutability and computed flags, a default-value check, equality with another value, and a
 * StatValueCollection reference. Clone takes the StatValueCollection the copy is to use.
 */
using System;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface IReadonlyStatValueBase
	{
		Type ValueType { get; }

		StatTypes.EStatType StatType { get; }

		object ValueObject { get; }

		StatTypes.EStatUnit Unit { get; }

		StatTypes.EStatCategory Category { get; }

		bool IsImmutable { get; }

		bool IsMutable { get; }

		bool IsComputed { get; }

		bool HasDefaultValue { get; }

		bool HasEqualValue(IReadonlyStatValueBase _other);

		StatValueCollection StatValueCollection { get; }

		IReadonlyStatValueBase Clone(StatValueCollection _newStatValueCollection);
	}
}

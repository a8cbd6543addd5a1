/*
 * A buff that also exposes a float magnitude.
 */
using System;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Logic.Stats
{
	public interface INumberBuff : IBuff, ICloneable, IComparable<IBuff>
	{
		float Magnitude { get; }
	}
}

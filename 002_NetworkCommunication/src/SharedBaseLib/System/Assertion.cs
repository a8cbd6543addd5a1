using System;

namespace SharedBaseLib.System
{
	public static class Assertion
	{
		/// <summary>
		/// Throws with the message when the condition does not hold.
		/// </summary>
		public static void Check(bool _condition, string _message)
		{
			if (!_condition)
			{
				throw new InvalidOperationException("Assertion failed: " + _message);
			}
		}
	}
}

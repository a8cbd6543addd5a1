/*
 * Pairs a numeric id with a string value for one avatar name entry.
 */
using System.Runtime.CompilerServices;

namespace Assets.Scripts.Network.Model
{
	public struct SAvatarName
	{
		public int m_Id;

		public string m_value;
	}
}

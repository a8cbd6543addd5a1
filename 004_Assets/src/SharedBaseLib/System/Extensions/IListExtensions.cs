using System.Collections;
using System.Collections.Generic;

namespace SharedBaseLib.System.Extensions
{
	/// <summary>
	/// IList extensions.
	/// </summary>
	public static class IListExtensions
	{
        /// <summary>
        /// Swap the elements at the specified indices in the container.
        /// </summary>
        /// <param name="list">The list unto which to perform the swap.</param>
		/// <param name="firstIndex">The index of the first element to swap.</param>
		/// <param name="secondIndex">The index of the second element to swap.</param>
		public static void Swap<T>(this IList<T> list, int firstIndex, int secondIndex)
		{
			// Passing the same index twice leaves the list unchanged.
			T temp = list[firstIndex];
			list[firstIndex] = list[secondIndex];
			list[secondIndex] = temp;
		}

		/// <summary>
		/// Shuffles the items in the specified list using Fisher-Yates-Durstenfeld random permutation
		/// algorithm. </summary>
		/// <param name="_list">The list to shuffle.</param>
		public static void Shuffle<T>(this IList<T> _list)
		{
			GameRandomGenerator gRandGen = GameRandomGenerator.Instance;
			
			int maxRange = _list.Count - 1;
			// Stops at 1 because index 0 has nothing left to swap with; empty and one-item lists
			// are left untouched.
			for (int i = maxRange; i > 0; --i)
			{
				// This is a correct shuffle only if RandomInt returns 0..i, that is, it excludes
				// its upper bound.
				_list.Swap(i, gRandGen.RandomInt(0, i + 1));
			}
		}
	}
}

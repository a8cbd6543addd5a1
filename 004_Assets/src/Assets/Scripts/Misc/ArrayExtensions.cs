using System;

namespace Assets.Scripts.Misc
{
    /// <summary>
    /// Helpers on arrays.
    /// </summary>
    public static class ArrayExtensions
    {
        /// <summary>
        /// Runs the action on each element of the array that is there (skips nulls; nothing on a null array).
        /// </summary>
        public static void ActionOnElementsInArray<T>(this T[] _array, Action<T> _action)
        {
            if (_array == null || _action == null)
            {
                return;
            }

            foreach (T element in _array)
            {
                if (element != null)
                {
                    _action(element);
                }
            }
        }
    }
}

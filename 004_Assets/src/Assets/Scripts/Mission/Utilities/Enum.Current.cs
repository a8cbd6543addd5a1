/*
 * Adds to the partial Enum<T> struct a getter of its own value, and equality operators that both
 * rest on its Equals.
 */
namespace Assets.Scripts.Mission.Utilities
{
    public partial struct Enum<T>
    {
        /// <summary>
        /// The value the enum holds now.
        /// </summary>
        public Enum<T> GetCurrent()
        {
            // Being a struct, this returns a copy, so changing the result leaves this value
            // unchanged.
            return this;
        }

        public static bool operator ==(Enum<T> _left, Enum<T> _right)
        {
            return _left.Equals(_right);
        }

        public static bool operator !=(Enum<T> _left, Enum<T> _right)
        {
            // The exact negation of ==, so the two operators never disagree.
            return !_left.Equals(_right);
        }
    }
}

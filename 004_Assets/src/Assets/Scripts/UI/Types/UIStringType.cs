/*
 * Base of the string-wrapped id kinds. A value is Valid when its text is non-empty and sorts by
 * ordinal text. It equals another value only when both the runtime types and the texts match, and
 * its hash follows the text.
 */
using Assets.Scripts.UI.Interfaces;
using System;

namespace Assets.Scripts.UI.Types
{
    public abstract partial class UIStringType : IComparable, IValidated
    {
        public string Value { get; private set; }

        protected UIStringType(string _value)
        {         
            Value = _value;
        }

        protected UIStringType()
        {
        }

        public bool Valid
        {
            get { return !string.IsNullOrEmpty(Value); }
        }

        public int CompareTo(object _other)
        {
            UIStringType other = _other as UIStringType;
            // A non-UIStringType argument is compared as null, and null sorts before any text.
            return string.CompareOrdinal(Value, null == other ? null : other.Value);
        }

        /// <summary>
        /// Two values of the same kind are equal when their strings are.
        /// </summary>
        public override bool Equals(object _other)
        {
            UIStringType other = _other as UIStringType;
            return null != other && other.GetType() == GetType() && other.Value == Value;
        }

        public override int GetHashCode()
        {
            return null == Value ? 0 : Value.GetHashCode();
        }
    }
}

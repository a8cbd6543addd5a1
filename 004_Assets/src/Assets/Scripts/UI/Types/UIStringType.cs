using Assets.Scripts.UI.Interfaces;
using System;

namespace Assets.Scripts.UI.Types
{
    public abstract partial class UIStringType : IComparable, IValidated
    {
        public string Value { get; private set; }

        protected UIStringType(string _value)
        {         
        }

        protected UIStringType()
        {
        }
    }
}

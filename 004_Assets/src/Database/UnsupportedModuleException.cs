using System;

namespace Database
{
    /// <summary>Thrown when a module's data can't be read.</summary>
    public class UnsupportedModuleException : Exception
    {
        /// <summary>
        /// Example message: the module kind, then ": ", then _message.
        /// </summary>
        public UnsupportedModuleException(EModuleKind _module, string _message)
            : base(_module + ": " + _message)
        {
        }
    }
}

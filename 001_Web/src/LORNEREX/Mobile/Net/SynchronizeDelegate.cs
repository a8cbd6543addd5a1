/*
 * Holds an ISynchronizeInvoke and a Delegate as read-only fields.
 */
#region Using Directives

using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.ComponentModel;

#endregion

namespace LORNEREX.Mobile.Net
{
    public class SynchronizeDelegate
    {
        #region Private Data Members

        readonly ISynchronizeInvoke mSynchronizeInvoke;
        readonly Delegate mMethod;

        #endregion
    }
}

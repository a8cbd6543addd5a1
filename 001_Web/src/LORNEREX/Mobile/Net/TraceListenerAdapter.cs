/*
 * A TraceListener subclass with a queue of event type and message pairs, and a ProcessMessages
 * method that takes a ProcessMessage delegate receiving an event type and a message.
 */
#region Using Directives

using System.Collections.Generic;
using System.Diagnostics;
using LORNEREX.Mobile.Net.Collections;

#endregion

namespace LORNEREX.Mobile.Net
{
    public class TraceListenerAdapter : TraceListener
    {
        #region Delegates

        public delegate void ProcessMessage(TraceEventType eventType, string message);

        #endregion

        #region Private Data Members

        /// <summary>
        /// Pairs each message with its TraceEventType.
        /// </summary>
        readonly ConcurrentQueue<KeyValuePair<TraceEventType, string>> mQueue;

        #endregion

        #region Constructors/Destructor

        public TraceListenerAdapter()
        {
        }

        #endregion

        #region Methods

        public void ProcessMessages(ProcessMessage processMessage)
        {
        }

        #region Overriden Methods

        public override void Write(string message)
        {
        }

        public override void WriteLine(string message)
        {
        }

        #endregion

        #endregion
    }
}

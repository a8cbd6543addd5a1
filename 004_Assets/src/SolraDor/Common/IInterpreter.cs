/*
 * Input interpreter contract: enable flag, priority, twist and pinch handlers that return bool,
 * and an update.
 */
using SolraDor.Messenger;

namespace SolraDor.Common {
    public interface IInterpreter {
        bool InputEnabled { get; set; }
        float InputPriority { get; set; }
        bool OnTwist(TwistEvent _event);
        bool OnPinch(PinchEvent _event);
        void OnUpdate();
    }
}

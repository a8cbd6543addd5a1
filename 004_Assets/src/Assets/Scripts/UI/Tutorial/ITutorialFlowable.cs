/*
 * Contract for a tutorial flow entry with an id, a name and an active flag. It can be activated
 * and deactivated and has a condition for being shown.
 */
namespace Assets.Scripts.UI.Tutorial {
    public interface ITutorialFlowable {
        STutorialFlowId Index { get; }
        string Name { get; }
        bool IsActive { get; }
        void Activate();
        void Deactivate();
        bool ConditionAllowShow();
    }
}

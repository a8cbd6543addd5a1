/*
 * Contract for an object updated by a smooth position transition until it reports IsDone.
 */
namespace Assets.Scripts.UI.Utils {
    public interface ITransitionable {
        void UpdateTransition(SmoothPositionTransition _transition);
        bool IsDone { get; }
    }
}

namespace Assets.Scripts.Animation
{
    /// <summary>
    /// An animation of the parkour (climb, jump, balance): when its task starts, the controller is told whether the
    /// parkour goes on or starts with its intro.
    /// </summary>
    public interface IParcourAnimation
    {
        /// <summary>
        /// True when the character is already in parkour (the animation continues it), false when it starts with
        /// its intro.
        /// </summary>
        bool DetermineParcourState(AnimationController _animationController)
        {
            return _animationController.IsParcourActive || _animationController.IsParcourIntroStarted;
        }
    }
}

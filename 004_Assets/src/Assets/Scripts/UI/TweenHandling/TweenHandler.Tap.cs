namespace Assets.Scripts.UI.TweenHandling
{
    public partial class TweenHandler
    {
        /// <summary> What the handler plays: NONE once it stands still. </summary>
        public eType State
        {
            get
            {
                switch (m_playingDirection)
                {
                    case EPlayDirection.Forward:
                        return eType.FORWARD;
                    case EPlayDirection.Reverse:
                        return eType.REVERSE;
                }
                return eType.NONE;
            }
        }

        /// <summary> A tap skips the tweening: every tween stands at its end. </summary>
        public void OnTapTween()
        {
            ResetToEnd();
            m_activeTweens = 0;
            m_currentTweenGroupIndex = m_tweenGroups.Count;
        }

        /// <summary> The content was laid out anew: its tweens play to their new size. </summary>
        public void OnTapToResize()
        {
            PlayAllTweens();
        }
    }
}

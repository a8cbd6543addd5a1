// ReSharper disable ForCanBeConvertedToForeach

namespace Assets.Scripts.UI.Screens
{
    using System.Collections.Generic;
    using Assets.Scripts.UI.EnvironmentBridge;
    using iTween = Assets.Scripts.UI.EnvironmentBridge.iTween;

    /// <summary>
    /// Keeps a list of sub screens and the index of the current one, and sends the camera menu to a
    /// sub screen's camera animation, either as a tween or at once.
    /// </summary>
    public class ExclusiveSubScreenManager
    {
        #region members

        /// <summary>
        /// Holds only the non-null entries, in the given order, so every index refers to this
        /// filtered list.
        /// </summary>
        private readonly List<SubScreen> m_subScreens;
        
        /// <summary>
        /// Stored by Show even when it is out of range, so that Set can apply it again after the
        /// list is replaced.
        /// </summary>
        private int m_currentIndex;
        
        #endregion

        #region constructor
        
        public ExclusiveSubScreenManager()
        {
            m_subScreens = new List<SubScreen>();
            m_currentIndex = 0;
        }
        
        #endregion
        
        /// <summary>
        /// Replaces the list and snaps the camera for the stored index; when that index is beyond
        /// the new list, every sub screen takes the not-current branch of InstantCamera.
        /// </summary>
        public void Set(List<SubScreen> _list)
        {
            m_subScreens.Clear();

            if (_list != null)
            {
                for (var i = 0; i < _list.Count; i++)
                {
                    if (_list[i] != null)
                    {
                        m_subScreens.Add(_list[i]);
                    }
                }
            }

            InstantCamera(m_currentIndex);
        }

        /// <summary>
        /// An out-of-range index shows nothing but still becomes the current index.
        /// </summary>
        public void Show(int _index)
        {
            var count = m_subScreens.Count;
            if (_index < count && _index >= 0)
            {
                m_subScreens[_index].Show();
            }

            m_currentIndex = _index;
        }
        
        /// <summary>Shows the sub screen of the name and moves the camera to it, by a tween or at once.</summary>
        public void TransitionToSubScreen(string _name, bool _tween)
        {
            var index = m_subScreens.FindIndex(_s => _s.name == _name);
            if (index < 0)
                return;

            Show(index);
            if (_tween)
                TweenCamera(index);
            else
                InstantCamera(index);
        }

        /// <summary>
        /// Out-of-range indexes are ignored; otherwise the sub screen's own time, delay, reverse
        /// flag and easing are used.
        /// </summary>
        public void TweenCamera(int _index)
        {
            var count = m_subScreens.Count;
            if (_index < count && _index >= 0)
            {
                var animation = m_subScreens[_index].CameraAnimation;
                CameraMenuManager.PlayTween(animation.Type, animation.Time, animation.Delay, animation.Reverse, animation.EaseType);
            }
        }
        
        /// <summary>
        /// Plays every sub screen's camera tween with zero time and delay, in list order. The
        /// chosen one goes to its own target; each other one goes to the main menu if its animation
        /// is reversed, else to its own target.
        /// </summary>
        public void InstantCamera(int _index)
        {
            var count = m_subScreens.Count;
            for (var i = 0; i < count; i++)
            {
                var subscreen = m_subScreens[i];
                var screenAmimation = subscreen.CameraAnimation;
                if (i == _index)
                {
                    CameraMenuManager.PlayTween(screenAmimation.Type, 0, 0, screenAmimation.Reverse, screenAmimation.EaseType);
                }
                else
                {
                    CameraMenuManager.PlayTween(screenAmimation.Reverse ? CameraMenuManager.EType.MainMenu : screenAmimation.Type, 0, 0);
                }
            }
        }
    }
}

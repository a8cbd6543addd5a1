/*
 * Countdown timer HUD widget. On scene load it fetches its behaviour, subscribes to the
 * TimerStarted and TimerChanged events, and starts hidden. A start records the initial seconds,
 * draws them and loads the tick sound. Each change redraws minutes and seconds and plays the tick
 * once the remaining time falls to a fifth of the start. The audio handle is disposed on mission
 * unloaded.
 */
using System;
using Assets.Scripts.Audio;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.UI;
using Assets.Scripts.UI.Ingame.Behaviours;
using Assets.Scripts.UI;

namespace Assets.Scripts.Mission.HUD
{
    public class UIOnScreenTimer : UIBase
    {
        #region Fields
        /// <summary>
        /// For example, a 60 second timer starts ticking at 12 seconds or less.
        /// </summary>
        private const float TimerSoundStartAtPercentageLeft = 0.2f;

        private UIOnScreenTimerBehaviour m_onScreenTimerBehaviour;

        public override UIScreenWidgetManager.EUiScreenWidget ScreenWidgetType { get { return UIScreenWidgetManager.EUiScreenWidget.OnScreenTimer; } }

        public override UIBaseBehaviour Details { get { return m_onScreenTimerBehaviour; } }
        /// <summary>
        /// The first drawn value makes the widget visible, and only once.
        /// </summary>
        private bool m_hasText;
        /// <summary>
        /// Equal values are skipped; because this starts at 0, a first value of 0 is not drawn.
        /// </summary>
        private int m_lastTimeDisplayed;

        private int m_startTime;

        private IAudioLoadHandle m_audioTimerTick;
        #endregion Fields

        #region Public Functions
        public UIOnScreenTimer() { }

        public override void OnSceneLoaded()
        {
            base.OnSceneLoaded();
            Init();
        }

        public override void OnSceneUnload()
        {
            base.OnSceneUnload();
            m_onScreenTimerBehaviour.Destroy();

        }

        public override void OnMissionUnloaded()
        {
            if (m_audioTimerTick != null)
            {
                m_audioTimerTick.Dispose();
            }
        }
       
        public override void SetVisible(bool _value)
        {
            base.SetVisible(_value);
        }

        public override void OnMissionEnded()
        {
        }
        #endregion

        #region UI

        public override void UpdateFrame(float _deltaTime)
        {
            UpdateTransformations();
        }

        public void SetTimerText(int _timeInSecond)
        {
            if(m_lastTimeDisplayed != _timeInSecond)
            {
                if(!m_hasText)
                {
                    SetVisible(true);
                    m_hasText = true;
                }

                m_lastTimeDisplayed = _timeInSecond;

                // Negative values are recorded but not drawn.
                if(_timeInSecond >= 0)
                {
                    // TimeSpan.Minutes runs from 0 to 59: 125 shows 2 and 5, while 3700 shows 1
                    // and 40 because the hour is dropped.
                    TimeSpan time = TimeSpan.FromSeconds(_timeInSecond);
                    m_onScreenTimerBehaviour.Minutes.Value = time.Minutes;
                    m_onScreenTimerBehaviour.Seconds.Value = time.Seconds;
                }
            }
        }

        void Reset()
        {
            // Clears the visibility latch and the last value so the next value is drawn again.
            m_hasText = false;
            m_lastTimeDisplayed = 0;
        }
        #endregion

        #region Init

        void Init()
        {
            m_onScreenTimerBehaviour = new UIOnScreenTimerBehaviour();
            m_onScreenTimerBehaviour = UIScreenWidgetManager.Instance.GetBehaviour(ScreenWidgetType, m_onScreenTimerBehaviour);
            m_onScreenTimerBehaviour.Events.TimerChanged.AddListener(OnTimerChanged);
            m_onScreenTimerBehaviour.Events.TimerStarted.AddListener(OnTimerStarted);
            SetVisible(false);
        }
        #endregion
        #region timer management
        void OnTimerChanged(int _timeInSecond)
        {
            SetTimerText(_timeInSecond);
            HandleTimerSound(_timeInSecond);
        }

        void OnTimerStarted(int _timeInSecond)
        {
            m_startTime = _timeInSecond;
            SetTimerText(m_startTime);

            // A new handle is loaded on every timer start and replaces the previous one.
            m_audioTimerTick = AudioManager.Instance.LoadAudio(EAudioResId.UI_TIMER_TICK);
        }

        void HandleTimerSound(int _timeInSecond)
        {
            // Without a valid handle no tick plays, but the text above is still updated.
            if (!m_audioTimerTick.IsValid())
            {
                return;
            }

            if (_timeInSecond <= TimerSoundStartAtPercentageLeft * m_startTime)
            {
                // The play call gets a predicate that checks whether the handle is still valid.
                m_audioTimerTick.Play(() => m_audioTimerTick.IsValid());
            }
        }

        #endregion
    }
}

using System;
using AcierProtocol;

namespace Assets.Scripts.UI.State.SkillWheel
{
    /// <summary>
    /// The skill wheel of the active assassin as the hub shows it: opens and closes the wheel's screen, keeps the
    /// wheel the player edits and sends it to the server through the profile manager.
    /// </summary>
    public class SkillWheelManager
    {
        private static SkillWheelManager s_singleton;

        private AcierProtocol.SkillWheel m_firstSkillWheel;
        private AcierProtocol.SkillWheel m_secondSkillWheel;
        private bool m_firstSkillWheelActive = true;
        private int m_assassinIndex;

        public static event Action Activate;

        public static event Action Deactivate;

        public static event Action UpdateData;

        public static SkillWheelManager Singleton
        {
            get { return s_singleton ?? (s_singleton = new SkillWheelManager()); }
        }

        /// <summary>The class and tier of the skill whose particle effect plays last.</summary>
        public Assassin.EClassTypeId ParticleClass { get; private set; }

        public int ParticleTier { get; private set; }

        /// <summary>Opens the skill wheel.</summary>
        public void ActivateSkillWheel()
        {
            if (Activate != null)
                Activate();
        }

        /// <summary>Closes the skill wheel.</summary>
        public void DeactivateSkillWheel()
        {
            if (Deactivate != null)
                Deactivate();
        }

        /// <summary>The wheel being edited: the active one of the pair, else the active assassin's.</summary>
        public AcierProtocol.SkillWheel GetCurrentSkillWheel()
        {
            AcierProtocol.SkillWheel wheel = m_firstSkillWheelActive ? m_firstSkillWheel : m_secondSkillWheel;
            if (wheel != null)
                return wheel;

            Assassin assassin = AppCache.Instance.UserHandler.ActiveAssassin;
            return assassin == null ? null : assassin.skillWheel;
        }

        public bool IsFirstSkillWheelActive()
        {
            return m_firstSkillWheelActive;
        }

        /// <summary>Keeps the wheel as the first or the second of the pair, and tells the screens.</summary>
        public void UpdateSkillWheel(AcierProtocol.SkillWheel _wheel, bool _first)
        {
            if (_first)
                m_firstSkillWheel = _wheel;
            else
                m_secondSkillWheel = _wheel;

            if (UpdateData != null)
                UpdateData();
        }

        public void PlayParticleForSkill(Assassin.EClassTypeId _classType, int _tier)
        {
            ParticleClass = _classType;
            ParticleTier = _tier;
        }

        /// <summary>Sends the wheel being edited to the server as the active assassin's.</summary>
        public void SynchronizeCurrentSkillwheel(AsyncCallback _callback)
        {
            Assassin assassin = AppCache.Instance.UserHandler.ActiveAssassin;
            AcierProtocol.SkillWheel wheel = GetCurrentSkillWheel();
            if (assassin == null || wheel == null)
                return;

            ProfileManager.ProfileManager.Instance.UpdateSkillWheel(assassin.id, wheel, _callback);
        }

        /// <summary>Makes the previous assassin of the profile the active one.</summary>
        public void AssassinChangerLeft()
        {
            ChangeAssassin(-1);
        }

        /// <summary>Makes the next assassin of the profile the active one.</summary>
        public void AssassinChangerRight()
        {
            ChangeAssassin(1);
        }

        private void ChangeAssassin(int _step)
        {
            UserProfile profile = AppCache.Instance.UserHandler.Profile;
            if (profile == null || profile.assassins == null || profile.assassins.assassins.Count == 0)
                return;

            int count = profile.assassins.assassins.Count;
            m_assassinIndex = ((m_assassinIndex + _step) % count + count) % count;
            AppCache.Instance.UserHandler.ActiveAssassin = profile.assassins.assassins[m_assassinIndex];

            m_firstSkillWheel = null;
            m_secondSkillWheel = null;
            if (UpdateData != null)
                UpdateData();
        }
    }
}

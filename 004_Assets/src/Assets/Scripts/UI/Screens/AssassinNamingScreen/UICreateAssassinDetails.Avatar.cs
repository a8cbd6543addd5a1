/*
 * Drives the naming screen's avatar. On enable it hooks the screen's activate and deactivate
 * events. A submitted name is split into a first and last name. The coroutine replaces the avatar
 * object for the current class and puts on its first head, and the head selectors follow
 * m_currentHeadIdx.
 */
using System.Collections;
using Assets.Scripts.UI.ScreenManager;
using UnityEngine;

namespace Assets.Scripts.UI.Screens.AssassinNamingScreen
{
    // The other half of the naming screen: its screen events, the avatar model, the head selectors and the typed name.
    public partial class UICreateAssassinDetails
    {
        private void OnEnable()
        {
            if (m_screen != null)
            {
                // Each handler is removed before it is added, so the object keeps a single
                // subscription when it is enabled again.
                m_screen.OnActivate -= OnScreenEnter;
                m_screen.OnActivate += OnScreenEnter;
                m_screen.OnScreenActivate -= OnScreenActivated;
                m_screen.OnScreenActivate += OnScreenActivated;
                m_screen.OnScreenDeActivate -= OnScreenDeactivated;
                m_screen.OnScreenDeActivate += OnScreenDeactivated;
            }
        }

        /// <summary>A name the player types replaces the random one.</summary>
        private void Start()
        {
            // Passing true finds the input even while it is inactive.
            UIInput input = GetComponentInChildren<UIInput>(true);
            if (input != null)
            {
                EventDelegate.Add(input.onSubmit, () => OnNameTyped(input.value));
            }
        }

        private void OnNameTyped(string _name)
        {
            // This splits at the first space only: "Ann  Lee Ray" gives "Ann" and " Lee Ray", and
            // the second part is trimmed to "Lee Ray". Empty or null input leaves both names
            // empty.
            string[] parts = (_name ?? string.Empty).Trim().Split(new[] { ' ' }, 2);
            m_currentFirstName = parts[0];
            m_currentLastName = parts.Length > 1 ? parts[1].Trim() : string.Empty;
            m_avatarName.text = (m_currentFirstName + " " + m_currentLastName).Trim();
        }

        /// <summary>Replaces the model of the class shown before with this class's (a blank placeholder here), wearing its first head.</summary>
        private IEnumerator FadeOutOldModel()
        {
            if (m_currentAvatar != null)
            {
                Destroy(m_currentAvatar);
                m_currentAvatar = null;
            }
            // Destroy takes effect at the end of the frame, so waiting one frame clears the old
            // model before the new one is made.
            yield return null;

            // The screen may have closed during that frame, and then no model is made.
            if (!m_isScreenActive || m_avatarDefinitions == null)
            {
                yield break;
            }
            // The model is named after the first class's humanoid id, or after the type id when
            // that is missing.
            string humanoid = m_avatarDefinitions.classes.Count > 0 ? m_avatarDefinitions.classes[0].humanoidGuid : null;
            m_currentAvatar = new GameObject(string.IsNullOrEmpty(humanoid) ? m_avatarDefinitions.typeId.ToString() : humanoid);
            m_currentAvatar.transform.SetParent(m_LoadAnimContainer.transform, false);
            m_avatarDefinitions.avatarGameObject = m_currentAvatar;
            m_avatarDefinitions.PlaceholderTransform = m_currentAvatar.transform;
            m_currentHeadIdx = 0;
            if (m_avatarDefinitions.classDefinition.availableHeads.Count > 0)
            {
                UpdateHead();
            }
            else
            {
                UpdateSelectors();
            }
        }

        /// <summary>The selector of the head worn shows, the others not.</summary>
        private void UpdateSelectors()
        {
            if (m_headIndex == null)
            {
                return;
            }
            for (int i = 0; i < m_headIndex.Count; i++)
            {
                if (m_headIndex[i] != null)
                {
                    m_headIndex[i].enabled = i == m_currentHeadIdx;
                }
            }
        }
    }
}

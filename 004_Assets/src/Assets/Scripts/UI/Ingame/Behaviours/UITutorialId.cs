/*
 * Tags a GameObject with a tutorial identifier. Assigning FullPath registers the component with
 * TutorialHandler. In play mode, Awake subscribes Stop to UIManager.StartedPlaying.
 */
using Assets.Scripts.UI.Ingame;
using System;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Behaviours
{
    [Serializable]
    public class UITutorialId : MonoBehaviour
    {
        public string Identifier;

        private string m_fullPath;
        public string FullPath
        {
            get { return m_fullPath; }
			// The setter is private, so only code in this class can trigger the registration.
			private set
			{ 
                m_fullPath = value;

                TutorialHandler.RegisterTutorialId(this);
			}
        }

        void Awake()
        {
            if (Application.isPlaying == true)
            {
                UIManager.StartedPlaying += Stop;
            }
        }

        void Stop()
        {
        }
    }
}

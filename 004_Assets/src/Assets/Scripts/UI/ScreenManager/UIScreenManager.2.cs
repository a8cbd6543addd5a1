using UnityEngine;
using Assets.Scripts.Audio;
using SolraDor.Utils;

namespace Assets.Scripts.UI.ScreenManager
{
    public class UIScreenManager : Singleton<UIScreenManager>, Interfaces.IManager
    {
        #region Constructors
        public UIScreenManager()
            : base()
        {
        }
        #endregion

        #region PublicProperties
        public bool IsInitialized { get; private set; }

        public bool HasStartedTutorial 
		{ 
			set {}
		}

        public EScreenID StartUpScreen 
		{ 
			set {}
		}
        
        public UISceneData SceneData 
		{ 	
			set {}
		}
        #endregion

        #region PublicMethod

        public void ShowPopup(UIScreen _screen, UITweener _tween )
        {	
		}

        public void HideCurrentPopupScreen(UITweener _tween = null)
        {	
		}

        public void ClearStack(UITweener _tween = null)
        {
		}

        public void PushScreen(UIScreen _screen, UITweener _tween)
        {	
        }

        public void ChangeScreen(EScreenID _screenID, UITweenHandle _tween)
        {
		}

        public void RegisterScreen(UIScreen _screen, bool _enabled = false)
        {
		}

        #endregion
        
        #region Initialize
        public void Initialize()
        {
		}

        public void PurgeManager()
        {
        }
        #endregion

        public void ActivateStartupScreen()
        {
        }

        #region Screen Management
        private void OnModalScreenChanged()
        {
        }

        private void OnScreenChanged()
        {
        }

        private void OnScreenPopped()
        {
        }

        private void OnScreenPushed()
        {
        }
		
		private void CreateAndRegisterScreen( Types.UIPath _path , string _name, Transform _parent )
		{
		}
		#endregion

		#region Updates
		private void UpdateScreenList()
		{
        }
		#endregion
    }
}

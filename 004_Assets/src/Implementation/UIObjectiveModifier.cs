using System;
using AcierProtocol;
using SharedDataLib;
using UnityEngine;

namespace Assets.Scripts.UI.Ingame.Implementation
{
	public class UIObjectiveModifier : MonoBehaviour
    {
        public UISprite FailedMarker;

        public UILabel ModifierText;
        public Int64 LastDataFromObjectiveId { private set; get; }

        public virtual void Hide()
        {
        }

#pragma warning disable 168
        Boolean bubbleAnimationEnded()
        {
            return false;
        }
#pragma warning restore 168

#pragma warning disable 168
        Boolean bubbleAnimationStarted()
        {
            return false;
        }
#pragma warning restore 168
    }
}

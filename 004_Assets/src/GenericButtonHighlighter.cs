/*
 * Adds press feedback to a button. Awake hooks OnPressFunction to the event trigger's press list
 * when both button and trigger are set, and adds a disabled TweenScale. Start greys and disables
 * the button when not connected. Each press forces the button to Normal, scales it from 0.98 to
 * 1.02 and then restores Hover. Configure shows or hides the highlight sprite by color type, and
 * the exclamation mark follows the inventory notification flag.
 */
using System.Collections.Generic;
using UnityEngine;

public class GenericButtonHighlighter : MonoBehaviour
{
    public enum EColorType
    {
        Invalid,
        Green,
        Blue
    };

    private enum EButtonIdentifier
    {
        Invalid,
        Inventory
    }

    [SerializeField]
    private UISprite m_Sprite;

    [SerializeField]
    private EColorType m_colorType;

    [SerializeField]
    private List<UISprite> m_spritesToTurnOff;

    [SerializeField]
    private UISprite m_exclamationMark;

    [SerializeField]
    private EButtonIdentifier m_buttonIdentifier;

    [SerializeField]
    private UIButton m_button;

    [SerializeField]
    private UIEventTrigger m_eventTrigger;

    private TweenColor m_tweenColor;
    private TweenScale m_tweenScale;

    public EColorType ColorType
    {
        set { m_colorType = value; }
    }

    // Use this for initialization
    private void Awake ()
    {
        SetupTrigger();
        SetupScaleTween();
        SetupTrigger();
    }

    // For cases when the prefab is instantiated on a state where it's not supposed to be active (e.g. In country selection while in non-connected mode).
    private void Start()
    {
        UpdateState();
    }

    public void Configure()
    {
        UpdateSprite();
    }

    public void UpdateState()
    {
        // Both the button and the sprite tint follow the connection state.
        bool inConnectedMode = ScreenManagement.ScreenManager.IsConnected();

        if ( m_button != null )
        {
            m_button.isEnabled = inConnectedMode;
        }

        if ( m_Sprite != null )
        {
            Color color = m_Sprite.color;
            // Not connected halves each color channel, e.g. white becomes 0.5 grey, while alpha is
            // kept.
            color.r = inConnectedMode ? 1f : 0.5f;
            color.g = inConnectedMode ? 1f : 0.5f;
            color.b = inConnectedMode ? 1f : 0.5f;
            m_Sprite.color = color;
        }
    }

    private void SetupTrigger()
    {
        // Needs both the button and the trigger; otherwise no press handler is added.
        if ( m_button == null )
            return;
        if ( m_eventTrigger == null )
            return;

        m_eventTrigger.isEnabled = true;

        EventDelegate.Add( m_eventTrigger.onPress, OnPressFunction );

        UpdateState();
    }    

    private void OnDestroy()
    {
        if ( m_eventTrigger == null )
            return;
        if ( m_button == null )
            return;

        // Clears the whole press list, which removes every handler on it, not just this one.
        m_eventTrigger.onPress.Clear();
    }

    private void SetupScaleTween()
    {
        // Added even without a button, and disabled so it stays idle until PlayForward; from and
        // to start as the button's pressed and normal scales.
        m_tweenScale = (TweenScale)gameObject.AddComponent( typeof( TweenScale ) );
        m_tweenScale.enabled = false;
        if ( m_button == null )
            return;
        m_tweenScale.from       = m_button.pressedTransform.localScale;
        m_tweenScale.to         = m_button.transform.localScale;
        m_tweenScale.duration   = 0.04f;
    }

    public void OnPressFunction()
    {
        // Toggling back and forth between pressed and normal doesn't work in NGUI, so we need to force the normal state.
        // http://forum.unity3d.com/threads/issue-with-the-script-uibutton.164472/#post-1111191
        m_button.SetState( UIButtonColor.State.Normal, false );

        // The values from SetupScaleTween are replaced on every press: duration follows the
        // button's, and z is 0 at both ends.
        m_tweenScale.duration = m_button.duration;
        m_tweenScale.from.x = 0.98f;
        m_tweenScale.from.y = 0.98f;
        m_tweenScale.from.z = 0.0f;

        m_tweenScale.to.x = 1.02f;
        m_tweenScale.to.y = 1.02f;
        m_tweenScale.to.z = 0.0f;
        
        // Wrap the tween followed by the state restore in a sequence.
        m_tweenScale.AppendCallback( () => { m_button.SetState( UIButtonColor.State.Hover, true ); } );

        m_tweenScale.PlayForward();
    }

    void UpdateSprite()
    {
        switch ( m_colorType )
        {
            // Invalid hides both sprites. Green and Blue both show the sprite and hide the mark;
            // the sprite's color is not set here.
            case EColorType.Invalid: 
                m_Sprite.enabled = false;
                m_exclamationMark.enabled = false;
                break;

            case EColorType.Green:
                m_exclamationMark.enabled = false;
                m_Sprite.enabled = true;
                break;

            case EColorType.Blue:
                m_exclamationMark.enabled = false;
                m_Sprite.enabled = true;
                break;
        }
    }

    void OnStateChanged()
    {
        
    }

    private void CheckInventoryNotifications()
    {
        // Only the inventory button reacts to the notification flag.
        if ( m_buttonIdentifier == EButtonIdentifier.Inventory )
        {
            if ( NotificationManager.Instance.DisplayInventoryNotification )
            {
                ShowExclamationmark();
            }
            else
            {
                HideExclamationmark();
            }
        }
    }

    private void ShowExclamationmark()
    {
        m_exclamationMark.enabled = true;
    }

    private void HideExclamationmark()
    {
        m_exclamationMark.enabled = false;
    }
}

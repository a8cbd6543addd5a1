/*
 * One tab of the options menu. It holds public references to its name label, icon, select
 * collider, event trigger, highlight and scale tween, the screen it stands for and its header and
 * description texts, plus a private box collider. It offers three public activation calls.
 */
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Common = SolraDor.Common;

public class GenericOptionsTab : UnityEngine.MonoBehaviour
{
    public UIExtendedLabel m_name;

    public UISprite m_Icon;

    public UnityEngine.GameObject m_selectCollider;

    public UIEventTrigger m_tabTrigger;

    [UnityEngine.SerializeField]
    private UnityEngine.BoxCollider m_tabActivatorCollider;

    public UIScreen m_correspondingScreen;

    public string descriptionText;

    public string headerText;

    public TweenScale m_ScaleTween;

    public UISprite m_HighLight;

    public void GetActivated()
    {
    }

    public void GetDeactivated()
    {
    }

    public void ActivateCorrespondingMenu()
    {
    }
}

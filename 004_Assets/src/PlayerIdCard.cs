/*
 * Player ID card component with front and back labels for names, title expiration, employed-since
 * date and user id. It also has a forward-tween flag and an OnClickEvent, and Set takes the card's
 * data as an SData value.
 */
using Assets.Scripts.UI.NGUIExtensions;
using Assets.Scripts.UI.ScreenManager;
using Database;
using UnityEngine;
using Common = SolraDor.Common;

public partial class PlayerIdCard : MonoBehaviour
{
    [SerializeField]
    private UILabel m_lblFrontName;

    [SerializeField]
    private UILabel m_lblBackName;

    [SerializeField]
    private UILabel m_lblBackEmployeeTitleExpiration;

    [SerializeField]
    private UILabel m_lblBackEmployedSince;

    [SerializeField]
    private UILabel m_lblBackUserId;

    private bool m_forwardTween;

    public event UIEventListener.VoidDelegate OnClickEvent;

    /// <summary>The player's data that the card shows.</summary>
    public struct SData
    {
    }

    void OnEnable()
    {
    }

    void OnClick()
    {
    }

    public void Set(SData _data)
    {
    }

    void Update()
    {
    }
}

/*
 * One class-choice card. Start wires the card's click trigger unless the card is locked.
 * GetActivated and GetDeActivated switch its highlight, collider and scale tween, and
 * ClassChooseNavigation calls them on clicks.
 */
using UnityEngine;

public class ClassChooseContainer : MonoBehaviour 
{
    [SerializeField]
    private TweenScale m_tweenScale;
    [SerializeField]
    private UISprite m_highLight;
    [SerializeField]
    private BoxCollider m_activateBoxCollider;
    [SerializeField]
    private GameObject m_chooseButton;
    [SerializeField]
    private bool m_locked;
    [SerializeField]
    private UISprite m_lockGraphic;
    [SerializeField]
    private UILabel m_description1;

    public UIEventTrigger ActivateTabTrigger;
    
    void Start () 
    {
        // An unlocked card registers OnClickedTab by name on this component and hides the lock art
        // and description; a locked card clears every click delegate on the trigger and shows
        // them.
        if (!m_locked)
        {
            ActivateTabTrigger.onClick.Add(new EventDelegate(this, "OnClickedTab")); 
            if (m_lockGraphic) m_lockGraphic.gameObject.SetActive(false);
            if (m_description1) m_description1.gameObject.SetActive(false);
        }
        else
        {
            // Clear also removes delegates that other components added, such as
            // ClassChooseNavigation's, if their Start ran first.
            ActivateTabTrigger.onClick.Clear(); 
            if (m_lockGraphic) m_lockGraphic.gameObject.SetActive(true);
            if (m_description1) m_description1.gameObject.SetActive(true);
        }
    }

    public void GetActivated()
    {
        // Reverse Animations

        if (m_highLight != null)
            m_highLight.gameObject.SetActive(true);

        // The collider is turned off while the card is selected, so the chosen card cannot be
        // clicked again.
        if (m_activateBoxCollider != null)
            m_activateBoxCollider.enabled = false;

        if (m_tweenScale != null)
            m_tweenScale.Play(false);
    }

    public void GetDeActivated()
    {
        if (m_highLight != null)
            m_highLight.gameObject.SetActive(false);

        if (m_activateBoxCollider != null)
            m_activateBoxCollider.enabled = true;

        if (m_tweenScale != null)
        {
            // Deselection scales the card from 1 to 1.3 over 0.1 s, played forward.
            m_tweenScale.enabled = true;
            m_tweenScale.from = new Vector3(1.0f,1.0f,1.0f);
            m_tweenScale.to = new Vector3(1.3f,1.3f,1.3f);
            m_tweenScale.duration = .1f;
            m_tweenScale.Play(true);
        }
    }
}

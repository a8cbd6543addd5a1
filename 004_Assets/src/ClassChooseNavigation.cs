/*
 * Keeps one class card selected. Every card's trigger calls OnClickedTab, which deactivates the
 * previously chosen card, activates the clicked one found through UIButton.current, and remembers
 * it as the last tab.
 */
using System.Collections.Generic;
using UnityEngine;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;

public class ClassChooseNavigation : MonoBehaviour
{
    [SerializeField]
    private List<ClassChooseContainer> m_containerList;
    
    private ClassChooseContainer m_currentTab = null;
    private ClassChooseContainer m_lastTab = null;

	void Start () 
    {
        foreach (ClassChooseContainer obj in m_containerList)
        {
            // Delegates are bound by method name, so OnClickedTab must keep its name.
            obj.ActivateTabTrigger.onClick.Add(new EventDelegate(this, "OnClickedTab"));
        }
	}

    private void OnDestroy()
    {
        m_lastTab = null;
        m_currentTab = null;
    }

    private void OnClickedTab()
    {
        if (m_lastTab != null)
        {
            m_lastTab.GetDeActivated();
        }

        GameObject t_newObj = UIButton.current.gameObject;
        m_currentTab = t_newObj.GetComponent<ClassChooseContainer>();
        m_currentTab.GetActivated();



        m_lastTab = m_currentTab;

        // m_currentTab is only a temporary; m_lastTab carries the selection between clicks.
        m_currentTab = null;
    }
}

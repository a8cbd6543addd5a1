using Assets.Scripts.UI.Loading;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Assets.Scripts.UI;

public class EraSelectionNavigation : MonoBehaviour
{
	#region member variables
    List<Assets.Scripts.UI.EraSelectionTab> m_tabList;
    Assets.Scripts.UI.EraSelectionTab currentTab;
    Assets.Scripts.UI.EraSelectionTab lastTab;
    #endregion

    public void GetInitialized(List<Assets.Scripts.UI.EraSelectionTab> _tabList) {
        m_tabList = _tabList;
	}

    Transform m_earthLookAt;

    /// <summary>Sets the navigation up with the transform the globe turns to look at.</summary>
    public void Init(Transform _earthLookAt) {
        m_earthLookAt = _earthLookAt;
        if (m_tabList == null)
            m_tabList = new List<Assets.Scripts.UI.EraSelectionTab>();
    }

    /// <summary>Adds the tab of an era pin to the tabs the player moves through.</summary>
    public void RegisterTab(Assets.Scripts.UI.EraSelectionTab _tab) {
        if (m_tabList == null)
            m_tabList = new List<Assets.Scripts.UI.EraSelectionTab>();
        if (_tab != null && !m_tabList.Contains(_tab))
            m_tabList.Add(_tab);
    }

    void OnDestroy() {
	}

    void OnScreenEnter() {
	}

    void OnClickedTab() {
	}

	/// <summary>
	/// Called on Hover Event from one of the era pines. 
	/// </summary>
	public void OnSpinGlobe(Assets.Scripts.UI.EraSelectionTab getEraTab) {
	}

	void SpinGlobe() {
	}
}

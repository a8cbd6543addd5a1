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

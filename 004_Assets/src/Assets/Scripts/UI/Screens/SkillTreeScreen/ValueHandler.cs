/*
 * Holds an integer value and a visibility flag for a label, with setters for both, and an Init and
 * Clear pair that takes the shared SkillTreeData.
 */
using UnityEngine;
using Assets.Scripts.UI.Screens.SkillTreeScreen;


namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class ValueHandler : MonoBehaviour
	{
		[SerializeField]
		private UILabel m_valueLabel;

		private SkillTreeData m_data;
		private int m_value;
		private bool m_visible;
		public int Value
		{
			set
			{

			}
		}
		public bool Visible
		{
			set
			{
				
			}
		}
		
		public void Init(SkillTreeData _data)
		{	

		}
		
		public void Clear()
		{

		}

		void Awake()
		{

		}

		void OnDestroy()
		{

		}
		
		private void UpdateLabel()
		{

		}
		
		private void OnDataUpdated()
		{

		}
    }
}

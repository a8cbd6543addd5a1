/*
 * Status widget under a skill button: a ValueHandler, a training sprite and a locked sprite, set
 * up with the same tier id and SkillType as its SkillButtonHandler. SkillButtonHandler writes the
 * level text into a UILabel found among this object's children.
 */
using UnityEngine;

using Assets.Scripts.UI.Screens.SkillTreeScreen;

using static AcierProtocol.AssassinSkillInTraining;

using AcierProtocol;

namespace Assets.Scripts.UI.Screens.SkillTreeScreen
{
	public class SkillValueHandler : MonoBehaviour
	{
		[SerializeField]
		private ValueHandler m_valueHandler;
		[SerializeField]
		private UISprite m_TrainingSprite;
		[SerializeField]
		private UISprite m_LockedSprite;

		private SkillTreeData m_data;
		private int m_tierIndex;
		private SkillType m_type;
		private bool m_visible;

		public bool Visible
		{
			set
			{

			}
		}
		public void Init(SkillTreeData _data, int _tierIndex, SkillType _type)
		{

		}
		public void Clear()
		{

		}
		
		private void Awake()
		{

		}

		private void DisableAll()
		{

		}

		private void OnDataUpdated()
		{

		}

		private void OnClassSelectionChange()
		{

		}

		private void UpdateHandle()
		{

		}
	}
}

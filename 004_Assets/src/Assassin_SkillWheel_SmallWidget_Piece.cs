/*
 * Sets up one small skill-wheel slot from a skill definition by storing its skill id and showing
 * its normal outer icon.
 */
using UnityEngine;

using AcierProtocol;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.UI.Screens;
using Assets.Scripts.UI.Types;

public class SmallSkillWheelPiece : MonoBehaviour
{
	[SerializeField]
	private UITexture skillIcon;

	public SkillWheelEntry m_entry = new SkillWheelEntry();
	public UISkillId m_skillID = new UISkillId();

	public void SetupSkillButton( ISkillDefinition _skillDescription )
	{
		// Each call replaces the default id set at construction.
		m_skillID = new UISkillId( _skillDescription.SkillId );

		skillIcon.mainTexture = _skillDescription.SkillIcon_Out_Normal;
	}
}

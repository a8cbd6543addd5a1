/*
 * Fills a small skill wheel display from the assassin chosen in a selection details panel. Start
 * subscribes to that panel's change event. On each change, once nothing is loading, it takes the
 * assassin's skill wheel. For the Aguila class it takes the outer gear wheel instead and also sets
 * two fixed pieces. Each piece's button is then set up from the description of the skill at that
 * piece's entry index.
 */
using UnityEngine;
using AcierProtocol;
using Assets.Scripts.UI.Screens;
using System.Collections.Generic;

public class SmallSkillWheelDistributor : MonoBehaviour
{
	[SerializeField]
	private List<SmallSkillWheelPiece> m_pieces;
	
	[SerializeField]
	private Assets.Scripts.UI.Screens.AssassinSelectionScreen.AssassinSelectionDetails assassinChanger;

	[SerializeField]
	private SmallSkillWheelPiece m_eagleVision;
	
	[SerializeField]
	private SmallSkillWheelPiece m_callHireling;

	[SerializeField]
	private UIButton prevButton;

	[SerializeField]
	private UIButton nextButton;
	
	/// <summary>
	/// Wheel from the last completed change; null until the first one.
	/// </summary>
	private SkillWheel m_currentSkillwheel;
	private Assassin m_currentAssassin;

	private void Start()
	{
		assassinChanger.onAssassinChanged += OnAssassinChanged;

	}

	private void OnDestroy()
	{
		// Removes the handler through the selection screen singleton, and only while that instance
		// is still valid.
		if (AssassinSelectionScreen.Instance.IsValid())
		{
			AssassinSelectionScreen.Instance.Method.RemoveOnAssassinChanged( OnAssassinChanged );
		}
	}

	private void OnAssassinChanged()
	{
		// Ignores changes while any assassin is still loading, so pieces are only filled from a
		// fully loaded assassin.
		if ( assassinChanger.AssassinLoadingCount == 0 )
		{
			if ( assassinChanger.NewAssassin != null )
			{
				m_currentSkillwheel = assassinChanger.NewAssassin.skillWheel;
				if ( assassinChanger.NewAssassin.m_eClassType == EAssassinClassType.EAssassinClassType_Aguila )
				{
					Assassin_Aguila aguila = ( Assassin_Aguila )assassinChanger.NewAssassin;

					m_currentSkillwheel = aguila.m_outerGearSkillWheel;

					// Sets the entry indices of the two fixed pieces before the loop below reads
					// them; other classes leave them unchanged here.
					m_eagleVision.m_entry = m_currentSkillwheel.m_aSkillBox_Left[ 0 ].m_aSkillEntryDictionary[ 0 ].m_Value;
					m_callHireling.m_entry =  m_currentSkillwheel.m_SkillBox_Down.m_aSkillEntryDictionary[ 0 ].m_Value ;
				}

				// Each piece's m_entry is an index into the current wheel, resolved with
				// SkillEntryByIndex.
				for ( int i = 0; i < m_pieces.Count; ++i )
				{
					m_pieces[ i ].SetupSkillButton( AcierPopulateUIData.GetSkillDescription( m_currentSkillwheel.SkillEntryByIndex( m_pieces[ i ].m_entry ) ) );
				}
			}
		}
	}

	public void SelfUpdate()
	{
	}
}

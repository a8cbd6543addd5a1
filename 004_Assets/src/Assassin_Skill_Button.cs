/*
 * Shows one skill definition's icon and keeps that definition's up and down textures. Setting
 * SkillDescription sends its icons through the texture setters, which unload the replaced
 * Resources asset and show the up texture on SkillIcon. SwapSkills trades skills between two
 * buttons, and OnDestroy unloads the textures still held.
 */
using UnityEngine;
using AcierProtocol;
using Assets.Scripts.UI.Screens;
using static Assets.Scripts.Mission.Definitions.SkillData;
using Assets.Scripts.UI.Types;
using Assets.Scripts.Mission.Logic;


public class SkillButton : MonoBehaviour 
{
	/*! @brief Public Fields */
	
	public UITexture SkillIcon;
	public UISprite HighLight;
	public UISprite Background;
	public UISprite BackgroundGlow;
	
	public bool locked;
	
	public bool available;
	
	public BoxCollider BoxCollider;
	
	public AcierProtocol.SkillWheelEntry WheelEntry;
	public Assets.Scripts.UI.Types.UISkillId SkillID;
	private bool m_isSelected;

	/*! @brief m_descSkill - private field
	 * @sa SkillDescription - public property. */
	private ISkillDefinition m_descSkill;

	private Texture2D m_textureUp;
	private Texture2D m_textureDown;
	
	/*! @brief Properties */
	public bool IsSelected
	{
		set
		{
			m_isSelected = value;
		}
	}
	
	public ISkillDefinition SkillDescription
	{		
		get
		{
			return m_descSkill;
		}
		set
		{
			m_descSkill = value;
			
			if( m_descSkill != null )
			{
				SkillTextureUp = m_descSkill.SkillIcon_Up;
                SkillTextureDown = m_descSkill.SkillIcon_Down;
			}
			else
			{
				SkillTextureUp = null;
				SkillTextureDown = null;
			}
		}
	}
	
	public Texture2D SkillTextureUp
	{
		get
		{
			return m_textureUp;
		}
		set
		{
			// A UnityEngine.Object is false when null or destroyed, so nothing is unloaded on
			// first use, and setting the same texture again keeps it.
			if( m_textureUp && m_textureUp != value )
			{
				UnityEngine.Resources.UnloadAsset( m_textureUp );
			}
			
			if( value != null )
			{
				m_textureUp = value;
				SkillIcon.mainTexture = m_textureUp;
			}
		}
	}
	
	public Texture2D SkillTextureDown
	{
		get
		{
			return m_textureDown;
		}
		set
		{
			if( m_textureDown && m_textureDown != value )
			{
				UnityEngine.Resources.UnloadAsset( m_textureDown );
			}
			
			if( value != null )
			{
				m_textureDown = value;
			}
		}
	}
	
	/*! @brief Methodes */
	public void SetupSkillButton( ISkillDefinition _skillDescription )
	{
		// The definition must be non-null, since its SkillId is read before anything else.
		SkillID = new Assets.Scripts.UI.Types.UISkillId( _skillDescription.SkillId );
		SkillDescription = _skillDescription;
	}

	public void SwapSkills(SkillButton _button)
	{
		// The raw fields are swapped first, so each description setter below finds its new texture
		// already in place and does not unload a texture the other button now shows.
		Texture2D backupTexture = _button.m_textureUp;
		_button.m_textureUp = m_textureUp;
		m_textureUp = backupTexture;
		
		backupTexture = _button.m_textureDown;
		_button.m_textureDown = m_textureDown;
		m_textureDown = backupTexture;
		
		ISkillDefinition temp = SkillDescription;
		SkillDescription = _button.SkillDescription;
		_button.SkillDescription = temp;
	}
	
	/// <summary>
	/// Start runs once before the first frame. It sets -1 box and skill indices, the gadget type
	/// and id 0, which replaces a SkillID set by an earlier SetupSkillButton.
	/// </summary>
	private void Start()
	{
		BoxCollider = SkillIcon.GetComponent<BoxCollider>();
		WheelEntry = new AcierProtocol.SkillWheelEntry();
		WheelEntry.m_iBoxIndex = -1;
		WheelEntry.m_iSkillIndex = -1;
		WheelEntry.m_entryType = SkillWheelEntryType.eSkillWheelEntryType_Gadget;
		SkillID = new Assets.Scripts.UI.Types.UISkillId( 0 );
	}

	private void OnDestroy()
	{
		if (SkillTextureUp)
		{
			UnityEngine.Resources.UnloadAsset(SkillTextureUp);
		}

		if (SkillTextureDown)
		{
			UnityEngine.Resources.UnloadAsset(SkillTextureDown);
		}
	}
}

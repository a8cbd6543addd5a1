/*
 * Stores a character's head definition, head materials and head accessory game object for other
 * code to read and write. Each of these properties passes straight through to its backing field,
 * so setting one has no further effect.
 */
using Assets.Scripts.Database;
using Database;
using UnityEngine;

namespace Assets.Scripts.Mission.Logic.Components
{
	/// <summary>
	/// A component that controls the appearance of the character, i.e. the head, the clothes, etc.
	/// </summary>
	public class CharacterAppearance : Component, IReadonlyCharacterAppearance, ICharacterAppearance
	{
		HeadDef m_HeadDef;
		HeadDef.HeadMaterials m_HeadMaterials;
		GameObject m_HeadAccessoireGameObject;

		public HeadDef HeadDefinition
		{
			get
			{
				return m_HeadDef;
			}
			set
			{
				m_HeadDef = value;
			}
		}

		public HeadDef.HeadMaterials HeadMaterials
		{
			get
			{
				return m_HeadMaterials;
			}
			set
			{
				m_HeadMaterials = value;
			}
		}

		/// <summary>
		/// Holds only a reference to a Unity GameObject; assigning it here neither creates the
		/// object nor parents it.
		/// </summary>
		public GameObject HeadAccessoire
		{
			get
			{
				return m_HeadAccessoireGameObject;
			}
			set
			{
				m_HeadAccessoireGameObject = value;
			}
		}

		public Color Color0
		{
			set
			{
			}
		}

		public Color Color1
		{
			set
			{
			}
		}

		public override void OnRegistered()
		{
		}
	}
}

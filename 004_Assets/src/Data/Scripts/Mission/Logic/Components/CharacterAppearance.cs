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
			set
			{
			}
		}

		public HeadDef.HeadMaterials HeadMaterials
		{
			set
			{
			}
		}

		public GameObject HeadAccessoire
		{
			set
			{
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

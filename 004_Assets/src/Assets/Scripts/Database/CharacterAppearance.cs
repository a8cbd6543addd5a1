/*
 * Builds a character's head look (a head definition, one of its material variations and a hat
 * accessory) from one of three sources: a humanoid with a head, an Assassin record whose ids are
 * looked up in the game database, or an avatar definition's material set. The properties expose
 * and replace the three parts, and Guid turns idx8 into a guid string.
 */
using System.Linq;
using AcierProtocol;
using Assets.Scripts.Database.Hack;
using Assets.Scripts.Mission;
using static Assets.Scripts.Mission.Definitions.AvatarData;
using Database;
using UnityEngine;

namespace Assets.Scripts.Database
{
	public class CharacterAppearance : IReadonlyCharacterAppearance, ICharacterAppearance
	{
		private global::Database.HeadDef m_HeadDef;
		private global::Database.HeadDef.HeadMaterials m_HeadMaterials;
		private GameObject m_HeadAccessoire;

		public CharacterAppearance()
		{

		}

		/// <summary> The appearance's ninth index: the head chosen (1-based, 0 for none) </summary>
		public uint idx8 { get; set; }

		/// <summary> The appearance as a guid: each index is a byte of it </summary>
		public string Guid
		{
			get
			{
				// Only byte 8 is set, from the low byte of idx8: 3 and 259 both give
				// "00000000000000000300000000000000".
				byte[] indices = new byte[16];
				indices[8] = (byte)idx8;
				return new System.Guid(indices).ToString("N");
			}
		}

		public CharacterAppearance(global::Database.HumanoidDef _humanoid, global::Database.HeadDef _head)
		{
			if (_humanoid != null)
			{
				// Takes the first variation whose material Age bits include every bit of the
				// humanoid's Age; a humanoid with 0b010 fits a material with 0b110 but not one
				// with 0b100.
				m_HeadMaterials = (from t in _head.MaterialVariations
					where (_humanoid.Age & t.Material.Metadata.Age) == _humanoid.Age
					select t).FirstOrDefault();
			}
		
			
			// This fallback means HeadMaterials is never null after this constructor, though the
			// fallback's LinkedHead is null.
			if (m_HeadMaterials == null)
			{
				m_HeadMaterials = new global::Database.HeadDef.HeadMaterials();
			}
			m_HeadDef = _head;
		}

		public CharacterAppearance(Assassin _assassin)
		{
			// -1 means no head. The check below logs and rejects an entry that is not a HeadDef,
			// so a wrong id also leaves the head null.
			if (_assassin.Head.HeadModelGameId != -1)
			{
				m_HeadDef = Service.Instance.GameDb.GetEntry(_assassin.Head.HeadModelGameId, delegate(GameID key, DBEntry value)
				{
					HeadDef result;
					if ((result = (value as HeadDef)) != null)
					{
						return true;
					}
					Log.Error<string>(string.Format("CharacterAppearance: Wrong gameID {0} for head model", key), new object[0]);
					return false;
				}) as HeadDef;
			}
			else
			{
				m_HeadDef = null;
			}
		
			if (_assassin.Head.MaterialGameId != -1)
			{
				// Null when there is no head or when no variation has this material id.
				m_HeadMaterials = m_HeadDef?.MaterialVariations.Where((HeadDef.HeadMaterials item) => item.Material.GameID == _assassin.Head.MaterialGameId).FirstOrDefault();
			}
			else
			{
				m_HeadMaterials = null;
				Log.Error<string>("Materialsset to null while creating CharacterAppearance, this isn't normal", new object[0]);
			}
			m_HeadAccessoire = Service.Instance.DataExplorer.GetAccessoire(_assassin.EquippedItems.Hat.ItemGameID);
		}

		public CharacterAppearance(IAvatarDefinition _definition)
		{
			// The head comes from LinkedHead, which HeadDef.Serialize sets; the accessory stays
			// null.
			m_HeadMaterials = _definition.GetHeadMaterials();
			m_HeadDef = m_HeadMaterials.LinkedHead;
		}
		#region IReadonlyCharacterAppearance implementation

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

		public GameObject HeadAccessoire
		{
			get
			{
				return m_HeadAccessoire;
			}
			set
			{
				m_HeadAccessoire = value;
			}
		}

		#endregion
		#region ICharacterAppearance implementation

		public Color Color0 { set; private get; }

		public Color Color1 { set; private get; }

		#endregion
	}
}

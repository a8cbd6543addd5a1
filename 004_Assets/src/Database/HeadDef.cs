/*
 * Database entry stored as HeadDefinition for one head model: an era, body-type flags, a base head
 * resource, a base material number and a list of material variations. Serialize handles them in a
 * fixed order and then points every variation's LinkedHead at this head, which lets
 * CharacterAppearance reach the head from a material set.
 */
using System;
using System.Collections.Generic;
using SharedBaseLib.Serialization;

namespace Database
{
	[DatabaseAttribute("HeadDefinition")]
	public class HeadDef : DBEntry
	{
		/// <summary>
		/// The bits combine, so Male | Enemy is 0x5.
		/// </summary>
		[Flags]
		public enum EBodyTypes
		{
			Male = 0x1,
			Female = 0x2,
			Enemy = 0x4,
			Assassin = 0x8
		}

		public class HeadMaterials : DataSerializableBase
		{
			public UnityResource Material = new UnityResource();

			public UnityResource Portrait = new UnityResource();

			/// <summary> The head these materials belong to (set when the head is read) </summary>
			public HeadDef LinkedHead;

			protected override void SerializeInternal(DataSerializerBase _s, object _customData = null)
			{
				_s.Serialize(ref Material);
				_s.Serialize(ref Portrait);
			}
		}

		public AcierProtocol.EEra Age = AcierProtocol.EEra.Common;

		public EBodyTypes BodyTypes = EBodyTypes.Male;

		public UnityResource BaseHead = new UnityResource();

		public int BaseMaterial = -1;

		public List<HeadMaterials> MaterialVariations = new List<HeadMaterials>();

		public HeadDef(AssetBundleData.AssetBundleInfo _assetBundleInfo)
			: base(_assetBundleInfo)
		{
		}

		public override void Serialize(DataSerializerBase _s)
		{
			_s.Serialize32(ref Age);
			_s.Serialize(ref BaseHead);
			_s.Serialize(ref BaseMaterial);
			_s.Serialize32(ref BodyTypes);
			_s.SerializeList(ref MaterialVariations);
			// This also runs when writing; after a read it links the newly read variations to this
			// head.
			foreach (HeadMaterials materials in MaterialVariations)
			{
				materials.LinkedHead = this;
			}
		}

		public override void ClearCache()
		{
			BaseHead.ClearCache();
		}
	}
}

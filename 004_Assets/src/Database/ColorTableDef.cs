using System.Collections.Generic;

using SharedBaseLib.Serialization;
using UnityEngine;

namespace Database
{
	[DatabaseAttribute("ColorTableDefinition")]
	public class ColorTableDef : DBEntry
	{
		//! This list is filled by the coloreditor. There might be more colors in the system, which will be ignored here.
		public List<GameID> Colors = new List<GameID>();
		/// <summary>
		/// Serialized after Colors.
		/// </summary>
		public bool Linked;

		public ColorTableDef( AssetBundleData.AssetBundleInfo _assetBundleInfo )
		: base( _assetBundleInfo )
		{
		}
		
		public void GetRandomColors(GameDB _gameDb, out Color _color0, out Color _color1)
		{
			_color0 = Color.magenta;
			_color1 = Color.magenta;
		}
		
		
		public override void Serialize(DataSerializerBase _s)
		{
			// Colors goes through the serializer before Linked; changing this order changes the
			// stored layout.
			_s.SerializeList(ref Colors);
			_s.Serialize( ref Linked );
		}
		
	}
}

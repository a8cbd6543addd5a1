using SharedBaseLib.Serialization;

namespace Database
{
	/// <summary> A color palette containing a list of available colors  </summary>
	[DatabaseAttribute("ColorDefinition")]
	public class ColorDef : DBEntry
	{
        /// <summary>
        /// The base class receives the bundle info; this type declares no fields of its own.
        /// </summary>
        public ColorDef( AssetBundleData.AssetBundleInfo _assetBundleInfo )
		: base( _assetBundleInfo )
		{
		}

	
		public override void Serialize(DataSerializerBase _s)
		{
		}
		
	}
}

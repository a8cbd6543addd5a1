/*
 * Database entry stored as DownloadScreenDefinition that pairs a background screen resource with a
 * logo colour choice and an alignment. Serialize handles them in that order, the enums as 32-bit
 * numbers, and ClearCache releases the background.
 */
using Database;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Database
{
	[global::Database.Database("DownloadScreenDefinition")]
	public class DownloadScreenDef : DBEntry
	{
		/// <summary>
		/// Stored by position, so White is 0 and Black is 1; reordering the members changes what
		/// saved data means.
		/// </summary>
		public enum ELogoType
		{
			White,
			Black
		}

		public enum EAlignment
		{
			Top,
			Center,
			Bottom
		}

		private UnityResource m_BackgroundScreen;

		private ELogoType m_LogoType;

		private EAlignment m_Alignment;

		public UnityResource BackgroundScreen
		{
			get
			{
				return m_BackgroundScreen;
			}
			set
			{
				m_BackgroundScreen = value;
			}
		}

		public ELogoType LogoType
		{
			get
			{
				return m_LogoType;
			}
			set
			{
				m_LogoType = value;
			}
		}

		public EAlignment Alignment
		{
			get
			{
				return m_Alignment;
			}
			set
			{
				m_Alignment = value;
			}
		}

		public DownloadScreenDef(AssetBundleData.AssetBundleInfo _assetBundleInfo)
			: base(_assetBundleInfo)
		{
		}

		public override void Serialize(DataSerializerBase _s)
		{
			_s.Serialize(ref m_BackgroundScreen);
			_s.Serialize32(ref m_LogoType);
			_s.Serialize32(ref m_Alignment);
		}

		public override void ClearCache()
		{
			if (m_BackgroundScreen != null)
			{
				m_BackgroundScreen.ClearCache();
			}
		}
	}
}

using Database;
using SharedBaseLib.Serialization;

namespace Assets.Scripts.Database
{
	[global::Database.Database("DownloadScreenDefinition")]
	public class DownloadScreenDef : DBEntry
	{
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
			set
			{
				m_BackgroundScreen = value;
			}
		}

		public ELogoType LogoType
		{
			set
			{
				m_LogoType = value;
			}
		}

		public EAlignment Alignment
		{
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

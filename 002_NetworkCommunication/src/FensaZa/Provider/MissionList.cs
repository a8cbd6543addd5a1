using System.IO;
using FensaZa.AssetBundles;
using FensaZa.Communication;
using SharedBaseLib.Core;
using SharedDataLib.Mission;

using MissionDesc		= SharedDataLib.Mission.MissionDesc;

namespace FensaZa.Provider
{
	public class MissionList : Model
	{
		public class MissionDescExt : MissionDesc
		{
			public MissionDescExt()
			{
			}

			public MissionDescExt(MissionDesc _desc) : base(_desc)
			{
			}

			public string FullMissionUrl { set; private get; }
			public string ReferencedURL { set; private get; }
			public BBHashSet<AssetBundleData.AssetBundleInfo> AssetBundles { set; private get; }

			/// <summary>The name the mission is shown with.</summary>
			public string DisplayName { get { return Name; } }

			/// <summary>The mission's place in the game's mission list.</summary>
			public int LevelIndex { get; set; }
		}

		BBHashSet<AssetBundleData.AssetBundleInfo> m_AssetBundleInfos;
		public BBList<MissionDescExt> Entries { private set; get; }
		public BBHashSet<AssetBundleData.AssetBundleInfo> KnownBundleInfos { set{m_AssetBundleInfos = value;} }

		public MissionList()
		{
			Entries = new BBList<MissionDescExt>();
		}

		public void ResolveDependencies()
		{
#if MISCDEV
			Entries = new BBList<MissionDescExt>();
			foreach (MissionDesc mission in m_entries)
			{
				Entries.AddRange(mission.Missions.ConvertAll<MissionDescExt>(delegate(MissionDesc.MissionDescLight _light){
					MissionDescExt ext = new MissionDescExt();
					ext.Mode = _light.Mode;
					ext.URL = _light.URL;
					
					ext.FullMissionUrl = mission.Url;

					string missionURL = Path.GetDirectoryName(ext.FullMissionUrl) + Path.AltDirectorySeparatorChar;
					ext.ReferencedURL = missionURL;

					ext.AssetBundles = new BBHashSet<AssetBundleData.AssetBundleInfo>(m_AssetBundleInfos.content.ConvertAll<AssetBundleData.AssetBundleInfo>(delegate(AssetBundleData.AssetBundleInfo _input) {
						AssetBundleData.AssetBundleInfo newInfo = AssetBundleData.AssetBundleInfo.Clone(_input);
						newInfo.SubPath = missionURL + newInfo.SubPath;
						return newInfo;
					}));

					return ext;
				}));
			}
#endif
		}
    }
}

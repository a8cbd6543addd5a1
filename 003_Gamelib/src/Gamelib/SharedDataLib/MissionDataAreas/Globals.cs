namespace SharedDataLib.Mission
{
	public class Globals
	{
		public enum EHotspot
		{
			Haystack,
			Bench,
			RooftopGarden,
			CivilianCover,
			Doctor,
			Captives,
			Chests,
			PigeonCoup,
			Courtesans,
			Thieves
		}

		public static void Init()
		{
			MissionSectorsData.InitializeFactory();
			AreaNodeData.InitializeFactory();
			MissionRootData.InitializeFactory();
			MissionNpcSpawnData.InitializeFactory();
			MissionNpcFormationData.InitializeFactory();
			MissionAreaData.InitializeFactory();
			MissionPlayerSpawnData.InitializeFactory();
			MissionSpawnPointData.InitializeFactory();
			MissionAreaMovingData.InitializeFactory();
			MissionHotspotsData.InitializeFactory();
			MissionSpawnObjectData.InitializeFactory();
			MissionCodexEntryData.InitializeFactory();
			ObjectiveGetInRangeMobileData.InitializeFactory();
			ObjectiveGetInRangeStaticData.InitializeFactory();
			ObjectiveStayInRangeMobileData.InitializeFactory();
			ObjectiveStayInRangeStaticData.InitializeFactory();
			MissionAchievementEntryData.InitializeFactory();
		}
	}
}

/*
 * Holds the hotspot kinds and the one-time setup that registers every mission node type with
 * MissionDataSerializer's reading and writing factories. Init must run before
 * MissionDataSerializer.Create, which returns null for any node whose name has no registered
 * reader.
 */
namespace SharedDataLib.Mission
{
	public class Globals
	{
		/// <summary>
		/// Members take their declaration order as values, so Haystack is 0 and Thieves is 9.
		/// </summary>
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

		private static bool s_Initialized;

		/// <summary>
		/// Registers the reader of every mission node type (once).
		/// </summary>
		public static void Init()
		{
			// Needed because each InitializeFactory uses Dictionary.Add, which throws
			// ArgumentException when a name is registered a second time.
			if (Globals.s_Initialized)
			{
				return;
			}
			Globals.s_Initialized = true;
			// Every type registers under its own distinct class name, so the order of these calls
			// does not change the result.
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
			MissionSpawnStaticObjectData.InitializeFactory();
			MissionTargetData.InitializeFactory();
			MissionTextAnnotationData.InitializeFactory();
			MissionWaypointData.InitializeFactory();
			ObjectiveDeliverData.InitializeFactory();
			ObjectiveDeliverNotorietyData.InitializeFactory();
			ObjectiveEscapeData.InitializeFactory();
			ObjectiveEscortData.InitializeFactory();
			ObjectiveHotspotData.InitializeFactory();
			ObjectiveIdentifyData.InitializeFactory();
			ObjectiveInteractionData.InitializeFactory();
			ObjectiveKillData.InitializeFactory();
			ObjectiveKillEnemyTypeData.InitializeFactory();
			ObjectiveLimitData.InitializeFactory();
			ObjectiveNotorietyData.InitializeFactory();
			ObjectiveParkourData.InitializeFactory();
			ObjectiveSkillLimitData.InitializeFactory();
			ObjectiveStayAliveData.InitializeFactory();
			ObjectiveTimeLimitData.InitializeFactory();
			ObjectiveUiData.InitializeFactory();
			TemplateSpawnPointData.InitializeFactory();
			TemplateTargetData.InitializeFactory();
		}
	}
}

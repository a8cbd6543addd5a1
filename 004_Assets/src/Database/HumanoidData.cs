/*
 * Static store shared by all humanoids: folder paths for the character atlases and their
 * materials, a HumanoidInfo array readable through Data, a mesh cache, and a material cache keyed
 * by unsigned number. Its static calls cover scene load and unload, preloads and adding meshes.
 */
using SharedBaseLib.Core;
using UnityEngine;

namespace Database
{
	/// <summary> Defines basic stuff that applies to almost all humanoids in the game (player, npcs, ais, ...)  </summary> 
	[ExecuteInEditMode]
	public static class HumanoidData
	{
		/// <summary>
		/// Unity asset paths from the project root; the materials folder lies inside the atlas
		/// folder.
		/// </summary>
		public const string CharacterAtlasFolder = "Assets/RuntimeAssets/Character/Atlases";

		public const string CharacterAtlasMaterialFolder = "Assets/RuntimeAssets/Character/Atlases/Materials";

		private static bool ms_Initialized = false;

		private static HumanoidMeshCache ms_MeshCache;

		private static BBDictionary<uint, Material> ms_OverrideMatCache;

		private static HumanoidInfo[] ms_Data;

		/// <summary>
		/// Only this class can replace the array, but callers get the array itself and can change
		/// its elements.
		/// </summary>
		public static HumanoidInfo[] Data
		{
			get
			{
				return ms_Data;
			}
			private set
			{
				ms_Data = value;
			}
		}

		private static void Initialize()
		{
		}

		public static void ClearAllPreloads()
		{
		}

		public static void PreloadAdditionalPrefab(GameID _animatorPrefab)
		{
		}

		public static void OnSceneLoad(AcierProtocol.EEra _era)
		{
		}

		public static void OnSceneUnload()
		{
		}

		public static void AddMeshToCache(string _name, Mesh _mesh)
		{
		}

		private static void InitDataPlayer(HumanoidInfo _info)
		{
		}

		private static void InitDataCourtesan(HumanoidInfo _info)
		{
		}

		private static void InitDataDoctor(HumanoidInfo _info)
		{
		}

		private static void InitDataFemale(HumanoidInfo _info)
		{
		}

		private static void InitDataMale(HumanoidInfo _info)
		{
		}

		private static void InitDataMale(HumanoidInfo _info, GameID animusPrefabGameId)
		{
		}

		private static void InitDataEnemy(HumanoidInfo _info)
		{
		}
	}
}

using System;
using System.IO;
using System.Linq;
using Acier.Tests.Ui;
using AssetBundleData;
using Assets.Scripts.Mission;
using Assets.Scripts.Mission.Logic.Combat;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.StateMachines;
using Database;
using SolraDor.Debug.UI;
using UnityEngine;
using Xunit;

namespace Acier.Tests.MissionLogic
{
    /// <summary>
    /// The shipped mission, loaded by the debug menu's Load Mission From Xml and played through its primary objectives.
    /// </summary>
    static class SantaCroce
    {
        public static string Xml()
        {
            return File.ReadAllText(Path.Combine(UiHost.ResourcesPath, "Missions", "santacroce_0001.xml"));
        }

        /// <summary>
        /// The game database (the NPCs' and objects' definitions), from the Resources the loading reads too.
        /// </summary>
        public static void CreateGameDB()
        {
            // Set before the database is built and the mission loads, so both read from the same
            // Resources folder.
            Resources.RootPath = UiHost.ResourcesPath;
            new GameDB(Path.Combine(UiHost.ResourcesPath, "Database") + Path.DirectorySeparatorChar, AssetBundleInfo.EQuality.High);
        }

        /// <summary>
        /// Loads the mission XML as DebugMenuMission.SwitchScene does and runs frames until it is in progress; gives the mission root.
        /// </summary>
        public static GameObject Load(string _xml)
        {
            CreateGameDB();
            new GameObject("DebugMenu").AddComponent<DebugMenuMission>().SwitchScene(_xml, false);
            // This runs a fixed ten frames rather than waiting on a condition. Root is read only
            // after them, so a load that needs more frames returns before the mission is in
            // progress.
            PlayerLoop.RunFrames(10);
            return SceneLoader.Instance.Root;
        }

        /// <summary>
        /// The player's attacks kill the NPC of this spawn node.
        /// </summary>
        public static void Kill(GameObject _root, string _spawnName)
        {
            PlayerCharacter player = LogicMain.PlayerEntity;
            // At 50 damage a hit, the loop deals at most 20 × 50 = 1000 damage. It stops at the
            // first hit that kills.
            player.WeaponDamage = 50.0f;
            // Inactive spawns are searched too. Single throws when no spawn, or more than one, has
            // this name.
            GameEntity target = _root.GetComponentsInChildren<MissionNpcSpawn>(true).Single(_spawn => _spawn.name == _spawnName).GameEntity;
            for (int i = 0; i < 20 && !((ICheckedGameEntity)target).IsDead; ++i)
            {
                CombatHelper.ApplyWeaponDamage(player, (Character)target, EApplyDamageFlags.None);
            }
            // This fails when 20 hits were not enough to kill the NPC.
            Assert.True(((ICheckedGameEntity)target).IsDead);
        }

        /// <summary>
        /// Plays the primary objectives: finds the informant, kills Salviati, stays at the escape zone.
        /// </summary>
        public static void PlayThrough(GameObject _root)
        {
            // The player is placed by setting its position, not by walking. The frames after each
            // move let the mission react to the new position.
            LogicMain.Player.transform.position = new Vector3(30.0f, 0.0f, 5.5f);
            PlayerLoop.RunFrames(5);
            Kill(_root, "Target_Salviati");
            PlayerLoop.RunFrames(5);
            LogicMain.Player.transform.position = new Vector3(8.0f, 0.0f, -44.0f);
            PlayerLoop.RunFrames(5);
        }
    }
}

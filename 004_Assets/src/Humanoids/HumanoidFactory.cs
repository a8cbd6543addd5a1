/*
 * Singleton factory for humanoid game objects. It pre-caches humanoids from an NPC type, a
 * database GameID or a HumanoidDef, each with an optional prefab override. A private cache entry
 * pairs an animator controller with a game object. Appearance can be randomised with one call that
 * takes a first-colour flag, or separately for head, accessory and colour; each form takes a
 * HumanoidDef and an ICharacterAppearance. Static helpers combine body and head objects with a
 * head material, split a merged mesh given the body's vertex count, and apply light probes to a
 * humanoid.
 */
using System.Diagnostics;
using Assets.Scripts.Database;
using Assets.Scripts.Mission.Definitions;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Database;
using SolraDor.Messenger;
using UnityEngine;
using Debug = UnityEngine.Debug;
using SolraDor.Utils;

namespace Humanoids {
    public class HumanoidFactory : Singleton<HumanoidFactory> {

        /// <summary>
        /// Private cache entry; its constructor takes a runtime animator controller and a game
        /// object.
        /// </summary>
        private struct PreloadCacheEntry {
            public PreloadCacheEntry(RuntimeAnimatorController _controller, GameObject _go) { }
        }

        public void EmptyCache() { }

        public void Reset() { }

        public void PreCacheHumanoidFromType(NpcData.NpcType _npcType, GameID? _overridePrefab) { }

        public void PreCacheHumanoidFromDB(GameID _humandoidGameID, GameID? _overridePrefab) { }

        public void PreCacheHumanoidFromDefinition(HumanoidDef _def, GameID? _overridePrefab) { }

        public void RandomizeHumanoid(HumanoidDef _def, ICharacterAppearance _appearance, bool _chooseFirstColor) {
        }

        public void RandomizeHead(HumanoidDef _def, ICharacterAppearance _appearance) { }

        public void RandomizeAccessoire(HumanoidDef _def, ICharacterAppearance _appearance) { }

        public void RandomizeColor(HumanoidDef _def, ICharacterAppearance _appearance, bool _chooseFirstColor) { }

        public void DestroyHumanoid(GameObject _go) { }

        void SetupGameDb() { }

        public static void ApplyLightProbes(GameObject _theHumanoid) {

        }

        static void CombineBodyAndHead(HumanoidDef _def, GameObject the_body, GameObject the_head, Material _headMaterial) {
        }

        static void SplitColorMesh(Mesh _mergedMesh, int _bodyVertexCount) {
        }

        void SetTinting(ICharacterAppearance _appearance, GameObject _go) {
        }

        void ApplyAccessoire(ICharacterAppearance _appearance, HumanoidDef _def, GameObject _go) {
        }

        /// <summary>
        /// Internal, so only code in the same assembly can call it.
        /// </summary>
        internal void AdjustAppearance(HumanoidDef _def, ICharacterAppearance _appearance, GameObject _goHumanoid) {
        }
    }
}

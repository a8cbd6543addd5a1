/*
 * Holds what a humanoid needs preloaded: the accessory paths with their loaded prefabs, and the
 * GameID whose humanoid def supplies the body prefab. Preload clears the accessories and loads
 * them from the given bundle. It then makes sure the body prefab is loaded, logging an error when
 * it cannot be.
 */
using UnityEngine;
using AssetBundleData;
using FensaZa.AssetBundles;
using AcierProtocol;

namespace Database {
    public class HumanoidInfo {

        public string[] AccessoirePathes = null;
        public GameID GamePrefabGameID;

        public GameObject[] Accessories;

        public HumanoidInfo() { }

        public void ClearPreloads() {

            Accessories = null;
        }

        public void PreloadAccessories(AssetBundleInfo _info) {

            if (Accessories == null) {
                // Loads only when no accessories are held, so ClearPreloads must run first to
                // force a reload, as Preload does.
                Accessories = AssetBundlesMgr.PreloadPrefabDataAsset(AccessoirePathes, _info);
            }
        }

        public void PreloadPrefab() {
            // An already loaded body returns at once. The error is logged only when no def is
            // found or the body object cannot be loaded.
            IReadonlyHumanoidDef humanoidDef = GameDB.Instance.GetDef<IReadonlyHumanoidDef>(GamePrefabGameID);

            UnityResource chachedPrefab = humanoidDef != null ?
                humanoidDef.Body : null;

            if (chachedPrefab != null && chachedPrefab.IsLoaded()) {
                return;
            }

            GameObject gameObject = humanoidDef != null ? 
                humanoidDef.Body.GetObject<GameObject>() : null;

            if (gameObject != null) {
                return;
            }

            Debug.LogError("Cannot find game object for game id " + GamePrefabGameID + " : " +
                            humanoidDef + " " + chachedPrefab);
        }

        public void Preload(AssetBundleInfo _info, HumanoidDef.EAtlasPage _atlasPage, EEra _age) {
            ClearPreloads();

            PreloadAccessories(_info);
            PreloadPrefab();
        }
    }
}

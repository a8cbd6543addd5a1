/*
 * Helpers for building humanoid game objects from prefabs. The copy methods rebuild a capsule
 * collider, rigidbody, nav mesh agent and animator on a target object with the source's settings.
 * A static cache keeps prefab objects by GameID. CopyPrefabToTarget runs the copies in order and
 * then activates the target. The cache and the override name list are static, so every caller
 * shares them until ClearPrefabCache empties the cache.
 */
using System;
using System.Text;

using SharedBaseLib.Core;

using UnityEngine;

using AcierProtocol;

using Database;
namespace Humanoids {
    public static partial class HumanoidFactoryHelpers {
        /// <summary>
        /// Structure representing the 'ID' of a material used to change armor/look of a humanoid.
        /// </summary>
        private class MaterialID {
            /// <summary>
            /// Both m_hashCRC and m_source end up holding the CRC32 of the source string given to
            /// the constructor.
            /// </summary>
            readonly uint m_hashCRC = 0U;
            readonly uint m_source = 0U;
            readonly HumanoidDef.EAtlasPage m_atlasPage = HumanoidDef.EAtlasPage.Male;
            readonly EEra m_age = EEra.CLASSIC;

            private static StringBuilder s_Stringbuilder = null;

            internal MaterialID(string _source, HumanoidDef.EAtlasPage _atlasPage, EEra _age) {
                m_hashCRC = BnetTransactionSignature.CalculateCRC32Simple(_source);

                m_source = m_hashCRC;
                m_atlasPage = _atlasPage;

                m_age = _age;
            }

            internal string Name { private set; get; }
        }

        public static bool isBuilder = false;
        /// <summary>
        /// General variables for the humanoid factory. Used to add default data to a input character.
        /// </summary>
        public static string ms_LayerName = "Characters";

        /// <summary>
        /// Starts with room for three entries.
        /// </summary>
        private static readonly BBList<MaterialID> s_overrideNames = new BBList<MaterialID>(3);

        /// <summary>
        /// Uses the GameID comparer, so equal ids built separately find the same prefab.
        /// </summary>
        private static BBDictionary<GameID, GameObject> m_PrefabCache =
            new BBDictionary<GameID, GameObject>(new GameIDEqualityComparer());



        #region Copy
        /// <summary>
        /// A null source leaves the target untouched.
        /// </summary>
        public static void CopyCapsuleCollider(CapsuleCollider _source, GameObject _dest) {
            if(_source == null) {
                return;
            }

            // Delete current capsule collider
            UnityEngine.Object.Destroy(_dest.GetComponent<CapsuleCollider>());

            // Duplicate capsule collider
            CapsuleCollider capsuleCollider = _dest.AddComponent<CapsuleCollider>();
            // The old collider is removed with Object.Destroy, which Unity defers to the end of
            // the frame, so the target carries both colliders until then. The new one takes each
            // listed setting from the source.
            capsuleCollider.isTrigger = _source.isTrigger;
            capsuleCollider.height = _source.height;
            capsuleCollider.radius = _source.radius;
            capsuleCollider.direction = _source.direction;
            capsuleCollider.center = _source.center;
            capsuleCollider.material = _source.material;
            capsuleCollider.contactOffset = _source.contactOffset;
            capsuleCollider.enabled = _source.enabled;
        }

        public static void CopyRigidbody(Rigidbody _source, GameObject _dest) {
            if(_source == null) {
                return;
            }

            // Delete rigidbody
            Rigidbody oldRigidBody = _dest.GetComponent<Rigidbody>();
            // DestroyImmediate removes the old rigidbody at once, before the new one is added.
            if(oldRigidBody != null) {
                UnityEngine.Object.DestroyImmediate(oldRigidBody);
            }

            // Duplicate rigidbody
            Rigidbody rigidBody = _dest.AddComponent<Rigidbody>();
            rigidBody.mass = _source.mass;
            rigidBody.drag = _source.drag;
            rigidBody.angularDrag = _source.angularDrag;
            rigidBody.useGravity = _source.useGravity;
            rigidBody.interpolation = _source.interpolation;
            rigidBody.collisionDetectionMode = _source.collisionDetectionMode;
            rigidBody.isKinematic = _source.isKinematic;
            rigidBody.constraints = _source.constraints; 
        }

        /// <summary>
        /// Follows the same pattern as the rigidbody: a null source changes nothing, and an
        /// existing agent is removed at once. The new agent copies the listed settings, with the
        /// enabled state set last.
        /// </summary>
        public static void CopyNavMeshAgent(NavMeshAgent _source, GameObject _dest) {
            if (_source == null) {
                return;
            }

            // Delete Navmesh agent
            NavMeshAgent oldNavMeshAgent = _dest.GetComponent<NavMeshAgent>();
            if(oldNavMeshAgent != null) {
                UnityEngine.Object.DestroyImmediate(oldNavMeshAgent);
            }

            // Duplicate Navmesh agent
            NavMeshAgent navMeshAgent = _dest.AddComponent<NavMeshAgent>();
            
            navMeshAgent.speed = _source.speed;
            navMeshAgent.angularSpeed = _source.angularSpeed;
            navMeshAgent.acceleration = _source.acceleration;
            navMeshAgent.stoppingDistance = _source.stoppingDistance;
            navMeshAgent.autoBraking = _source.autoBraking;
            navMeshAgent.radius = _source.radius;
            navMeshAgent.height = _source.height;
            navMeshAgent.avoidancePriority = _source.avoidancePriority;
            navMeshAgent.enabled = _source.enabled;
        }

        /// <summary>
        /// Copies onto an existing animator. Only _source is checked for null, so _dest must exist.
        /// </summary>
        public static void CopyAnimatorData(Animator _source, Animator _dest) {
            if(_source == null) {
                return;
            }
            

            _dest.applyRootMotion = _source.applyRootMotion;
            _dest.avatar = _source.avatar;
			_dest.runtimeAnimatorController = _source.runtimeAnimatorController;
            _dest.cullingMode = _source.cullingMode;
            _dest.updateMode = _source.updateMode;
            _dest.enabled = _source.enabled;
        }

        /// <summary>
        /// Copies an enemy humanoid prefab off the humanoid prefab hierarchy structure. May only
        /// happen in editor or in a very very very rare case during runtime.
        /// </summary>
        /// <param name="_source">The enemy prefab humanoid model.</param>
        /// <param name="_dest">The humanoid model to transform to a prefab.</param>
        /// <remarks>Don't use it unless in editor.</remarks>
        public static void CopyPrefabToTarget(GameObject _source, GameObject _dest) {
            CopyCapsuleCollider(GetCapsuleCollider(_source), _dest);

            CopyRigidbody(GetRigidbody(_source), _dest);

            CopyNavMeshAgent(GetNavMeshAgent(_source), _dest);

            // A missing animator is added with AlwaysAnimate culling. That setting stays when the
            // source has no Animator, because CopyAnimatorData then returns early; otherwise the
            // source's mode replaces it.
            Animator animator = _dest.GetComponent<Animator>();
            if (animator == null)
            {
                animator = _dest.gameObject.AddComponent<Animator>();
                animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
            }
            CopyAnimatorData(_source.GetComponent<Animator>(), animator);

            // The target is switched active only after all components are in place.
            _dest.SetActive(true);
        }
        #endregion

        #region Preload
        public static void PreloadEditorData() {
        }
        #endregion

        #region Prefabcache
        public static void ClearPrefabCache() {
            m_PrefabCache.Clear();
        }

        public static void AddPrefabToCache(GameID _id, GameObject _object) {
            m_PrefabCache.Add(_id, _object);
        }
        #endregion
    }
}

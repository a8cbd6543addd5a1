// Stand-in for Unity's UnityEngine.Animator: keeps its parameters, IK goals and current state; a state
// entered by Play/CrossFade runs for StateLength seconds of game time (normalizedTime 0 to 1 and on).
using System.Collections.Generic;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Parameters live in one dictionary keyed by name hash and read back only as the stored type;
    /// Play records a state hash and start time per layer, and GetCurrentAnimatorStateInfo derives
    /// normalized time from those, the game clock, the current speed and StateLength.
    /// </summary>
    public class Animator : Behaviour
    {
        /// <summary>Length in seconds given to every state (the stand-in has no clips).</summary>
        public static float StateLength { get; set; } = 1f;

        private readonly Dictionary<int, object> m_parameters = new Dictionary<int, object>();
        private readonly Dictionary<int, float> m_layerWeights = new Dictionary<int, float>();
        private readonly Dictionary<AvatarIKGoal, Vector3> m_ikPositions = new Dictionary<AvatarIKGoal, Vector3>();
        private readonly Dictionary<AvatarIKGoal, Quaternion> m_ikRotations = new Dictionary<AvatarIKGoal, Quaternion>();
        private readonly Dictionary<AvatarIKGoal, float> m_ikPositionWeights = new Dictionary<AvatarIKGoal, float>();
        private readonly Dictionary<AvatarIKGoal, float> m_ikRotationWeights = new Dictionary<AvatarIKGoal, float>();
        private readonly Dictionary<int, int> m_stateHash = new Dictionary<int, int>();
        private readonly Dictionary<int, float> m_stateStart = new Dictionary<int, float>();

        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public Avatar avatar { get; set; }
        public bool applyRootMotion { get; set; }
        public AnimatorCullingMode cullingMode { get; set; }
        public AnimatorUpdateMode updateMode { get; set; }
        public float speed { get; set; } = 1f;
        public float playbackTime { get; set; }
        public bool isHuman { get { return avatar != null; } }
        public bool hasRootMotion { get { return applyRootMotion; } }
        public bool isOptimizable { get { return false; } }
        public bool isInitialized { get { return true; } }
        public bool stabilizeFeet { get; set; }
        public bool feetPivotActive { get; set; }
        public bool logWarnings { get; set; } = true;
        public bool fireEvents { get; set; } = true;
        public bool layersAffectMassCenter { get; set; }
        public float humanScale { get { return 1f; } }
        public float gravityWeight { get { return 0f; } }
        public int layerCount { get { return 1 + m_layerWeights.Count; } }
        public int parameterCount { get { return m_parameters.Count; } }
        public bool isMatchingTarget { get; private set; }
        public Vector3 deltaPosition { get { return Vector3.zero; } }
        public Quaternion deltaRotation { get { return Quaternion.identity; } }
        public Vector3 velocity { get { return Vector3.zero; } }
        public Vector3 angularVelocity { get { return Vector3.zero; } }
        public Vector3 rootPosition { get { return transform.position; } set { transform.position = value; } }
        public Quaternion rootRotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public Vector3 bodyPosition { get { return transform.position; } set { } }
        public Quaternion bodyRotation { get { return transform.rotation; } set { } }
        public Vector3 pivotPosition { get { return transform.position; } }
        public Vector3 targetPosition { get; private set; }
        public Quaternion targetRotation { get; private set; } = Quaternion.identity;

        /// <summary>Unity hashes names with CRC32; so does the stand-in.</summary>
        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte b in Encoding.UTF8.GetBytes(name ?? string.Empty))
            {
                crc ^= b;
                for (int k = 0; k < 8; k++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320u : crc >> 1;
                }
            }
            return (int)~crc;
        }

        private T Get<T>(int id)
        {
            return m_parameters.TryGetValue(id, out object v) && v is T t ? t : default(T);
        }

        public void SetFloat(string name, float value) { m_parameters[StringToHash(name)] = value; }
        public void SetFloat(int id, float value) { m_parameters[id] = value; }
        /// <summary>
        /// The damping arguments are ignored and the value is set at once, where Unity moves toward
        /// it over dampTime.
        /// </summary>
        public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
        public void SetFloat(int id, float value, float dampTime, float deltaTime) { SetFloat(id, value); }
        public float GetFloat(string name) { return Get<float>(StringToHash(name)); }
        public float GetFloat(int id) { return Get<float>(id); }
        public void SetBool(string name, bool value) { m_parameters[StringToHash(name)] = value; }
        public void SetBool(int id, bool value) { m_parameters[id] = value; }
        public bool GetBool(string name) { return Get<bool>(StringToHash(name)); }
        public bool GetBool(int id) { return Get<bool>(id); }
        public void SetInteger(string name, int value) { m_parameters[StringToHash(name)] = value; }
        public void SetInteger(int id, int value) { m_parameters[id] = value; }
        public int GetInteger(string name) { return Get<int>(StringToHash(name)); }
        public int GetInteger(int id) { return Get<int>(id); }
        /// <summary>
        /// A trigger stays true until ResetTrigger, where Unity clears it when a transition
        /// consumes it.
        /// </summary>
        public void SetTrigger(string name) { m_parameters[StringToHash(name)] = true; }
        public void SetTrigger(int id) { m_parameters[id] = true; }
        public void ResetTrigger(string name) { m_parameters[StringToHash(name)] = false; }
        public void ResetTrigger(int id) { m_parameters[id] = false; }
        public bool IsParameterControlledByCurve(string name) { return false; }
        public bool IsParameterControlledByCurve(int id) { return false; }

        public float GetLayerWeight(int layerIndex) { return layerIndex == 0 ? 1f : (m_layerWeights.TryGetValue(layerIndex, out float w) ? w : 0f); }
        public void SetLayerWeight(int layerIndex, float weight) { if (layerIndex > 0) { m_layerWeights[layerIndex] = weight; } }
        public string GetLayerName(int layerIndex) { return layerIndex == 0 ? "Base Layer" : "Layer " + layerIndex; }
        /// <summary>
        /// Only the base layer name is found; Unity looks up every layer of the controller.
        /// </summary>
        public int GetLayerIndex(string layerName) { return layerName == "Base Layer" ? 0 : -1; }

        // ---- states ----

        public void Play(string stateName, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(StringToHash(stateName), layer, normalizedTime); }

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = float.NegativeInfinity)
        {
            // Layer -1 means layer 0 here, where Unity picks the first layer holding the state.
            int l = layer < 0 ? 0 : layer;
            m_stateHash[l] = stateNameHash;
            m_stateStart[l] = Time.time - (float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime * StateLength / Mathf.Max(speed, 0.0001f));
        }

        public void PlayInFixedTime(string stateName, int layer = -1, float fixedTime = 0f) { Play(stateName, layer, fixedTime / StateLength); }
        public void PlayInFixedTime(int stateNameHash, int layer = -1, float fixedTime = 0f) { Play(stateNameHash, layer, fixedTime / StateLength); }
        /// <summary>
        /// No transition runs: the state starts at once, so IsInTransition stays false, where Unity
        /// blends over transitionDuration.
        /// </summary>
        public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(stateName, layer, normalizedTime); }
        public void CrossFade(int stateNameHash, float transitionDuration, int layer = -1, float normalizedTime = float.NegativeInfinity) { Play(stateNameHash, layer, normalizedTime); }
        public void CrossFadeInFixedTime(string stateName, float transitionDuration, int layer = -1, float fixedTime = 0f) { Play(stateName, layer, fixedTime / StateLength); }
        public void CrossFadeInFixedTime(int stateNameHash, float transitionDuration, int layer = -1, float fixedTime = 0f) { Play(stateNameHash, layer, fixedTime / StateLength); }
        /// <summary>
        /// Every state counts as present, where Unity checks the controller.
        /// </summary>
        public bool HasState(int layerIndex, int stateID) { return true; }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            int hash = m_stateHash.TryGetValue(layerIndex, out int h) ? h : 0;
            float start = m_stateStart.TryGetValue(layerIndex, out float s) ? s : 0f;
            return new AnimatorStateInfo(hash, (Time.time - start) * speed / StateLength, StateLength, speed);
        }

        public AnimatorStateInfo GetNextAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(); }
        public AnimatorTransitionInfo GetAnimatorTransitionInfo(int layerIndex) { return new AnimatorTransitionInfo(); }
        public bool IsInTransition(int layerIndex) { return false; }
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
        public AnimatorClipInfo[] GetNextAnimatorClipInfo(int layerIndex) { return new AnimatorClipInfo[0]; }
        public AnimationInfo[] GetCurrentAnimationClipState(int layerIndex) { return new AnimationInfo[0]; }
        public AnimationInfo[] GetNextAnimationClipState(int layerIndex) { return new AnimationInfo[0]; }

        // ---- IK and matching ----

        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { m_ikPositions[goal] = goalPosition; }
        public Vector3 GetIKPosition(AvatarIKGoal goal) { return m_ikPositions.TryGetValue(goal, out Vector3 v) ? v : transform.position; }
        public void SetIKRotation(AvatarIKGoal goal, Quaternion goalRotation) { m_ikRotations[goal] = goalRotation; }
        public Quaternion GetIKRotation(AvatarIKGoal goal) { return m_ikRotations.TryGetValue(goal, out Quaternion q) ? q : transform.rotation; }
        public void SetIKPositionWeight(AvatarIKGoal goal, float value) { m_ikPositionWeights[goal] = value; }
        public float GetIKPositionWeight(AvatarIKGoal goal) { return m_ikPositionWeights.TryGetValue(goal, out float w) ? w : 0f; }
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) { m_ikRotationWeights[goal] = value; }
        public float GetIKRotationWeight(AvatarIKGoal goal) { return m_ikRotationWeights.TryGetValue(goal, out float w) ? w : 0f; }
        public void SetLookAtPosition(Vector3 lookAtPosition) { }
        public void SetLookAtWeight(float weight, float bodyWeight = 0f, float headWeight = 1f, float eyesWeight = 0f, float clampWeight = 0.5f) { }

        /// <summary>
        /// The body is not moved toward the target over time as in Unity; it only snaps there when
        /// InterruptMatchTarget completes the match.
        /// </summary>
        public void MatchTarget(Vector3 matchPosition, Quaternion matchRotation, AvatarTarget targetBodyPart, MatchTargetWeightMask weightMask, float startNormalizedTime, float targetNormalizedTime = 1f)
        {
            targetPosition = matchPosition;
            targetRotation = matchRotation;
            isMatchingTarget = true;
        }

        public void InterruptMatchTarget(bool completeMatch = true)
        {
            if (completeMatch && isMatchingTarget)
            {
                transform.position = targetPosition;
                transform.rotation = targetRotation;
            }
            isMatchingTarget = false;
        }

        public void SetTarget(AvatarTarget targetIndex, float targetNormalizedTime) { }

        public Transform GetBoneTransform(HumanBodyBones humanBoneId)
        {
            // Looks for a direct child named after the bone and falls back to the animator's own
            // transform, where Unity returns the avatar's mapped bone or null.
            Transform bone = transform.Find(humanBoneId.ToString());
            return bone != null ? bone : transform;
        }

        // ---- playback ----

        public void Update(float deltaTime) { }
        public void Rebind() { m_stateHash.Clear(); m_stateStart.Clear(); }
        public void StartPlayback() { }
        public void StopPlayback() { }
        public void StartRecording(int frameCount) { }
        public void StopRecording() { }
        public void ApplyBuiltinRootMotion() { }
    }
}

/*
 * Keeps footstep sound handles, one per step kind for each floor type, plus a list of handles that
 * are playing. FillHandles builds the tables through AudioController.FindAudioControllerWithId and
 * AudioManager.CreateHandle, adding ground before rooftop. Load and Unload index the tables by the
 * floor type cast to int, so the enum order has to match that list order. Update drops handles
 * that stopped playing, and OnDestroy unloads every handle in every table.
 */
using System.Collections.Generic;
using static Assets.Scripts.Mission.Logic.StateMachines.PlayerMain;
using UnityEngine;

namespace Assets.Scripts.Audio 
{
    public class AudioFootstepPlayer : MonoBehaviour, IAnimatorEventListener
    {
        /// <summary>
        /// Returns false for every event without looking at it.
        /// </summary>
        public bool OnAnimatorEvent(AnimatorEvent _event)
        {
            return false;
        }

        /// <summary>
        /// Each floor table holds one handle for each of these six kinds.
        /// </summary>
        public enum EFootstepType
        {
            Crouch,
            Walk,
            Run,
            Sprint,
            Slide,
            Stop
        }

        /// <summary>
        /// Handles that are playing; Update removes any whose IsPlaying is false.
        /// </summary>
        private readonly List<IAudioHandle> m_playHandles = new List<IAudioHandle>();

        /// <summary>
        /// The outer index is the floor type cast to int and the inner key is the step kind;
        /// FillHandles puts ground at 0 and rooftop at 1.
        /// </summary>
        private List<Dictionary<EFootstepType, IAudioHandle>> m_handles;

        private AnimatorDataController m_animatorDataController;

        void Awake()
        {
            m_animatorDataController = GetComponent<AnimatorDataController>();
        }

        void OnDestroy()
        {
            // Null when the tables were never filled, so there is nothing to unload.
            if (m_handles == null)
                return;
            foreach (Dictionary<EFootstepType, IAudioHandle> soundHandleDic in m_handles) {
                foreach (IAudioHandle handle in soundHandleDic.Values) {
                    handle.UnloadAllNowOrOnDone();
                }
            }
        }

        void Update()
        {
            // Stopped handles go into a second list first, because removing from m_playHandles
            // inside its own foreach would throw InvalidOperationException.
            List<IAudioHandle> temp = new List<IAudioHandle>();
            foreach (IAudioHandle handle in m_playHandles) {
                if (!handle.IsPlaying) {
                    temp.Add(handle);
                }
            }
            foreach (IAudioHandle handle in temp) {
                m_playHandles.Remove(handle);
            }
        }

        private void Load(EFloorType _type)
        {
            // (int)_type must be a valid index: 1 loads the rooftop table, and a value at or past
            // the list count throws ArgumentOutOfRangeException.
            foreach (KeyValuePair<EFootstepType, IAudioHandle> item in m_handles[(int)_type]) {
                item.Value.Load();
            }
        }

        private void Unload(EFloorType _type)
        {
            foreach (KeyValuePair<EFootstepType, IAudioHandle> item in m_handles[(int)_type]) {
                item.Value.UnloadAllNowOrOnDone();
            }
        }

        /// <summary>
        /// The list must already exist, since it is only appended to. FindAudioControllerWithId
        /// returns null when the database has no entry, and that null goes to CreateHandle
        /// unchanged.
        /// </summary>
        public static void FillHandles(ref List<Dictionary<EFootstepType, IAudioHandle>> _handles)
        {
            var ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_ground_crouch);
            var dic = new Dictionary<EFootstepType, IAudioHandle>();
            dic.Add(EFootstepType.Crouch, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_ground_walk);
            dic.Add(EFootstepType.Walk, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_ground_run);
            dic.Add(EFootstepType.Run, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_ground_sprint);
            dic.Add(EFootstepType.Sprint, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_ground_slide);
            dic.Add(EFootstepType.Slide, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_ground_stop);
            dic.Add(EFootstepType.Stop, AudioManager.Instance.CreateHandle(ac));
            // The ground table is added first, so it sits at index 0.
            _handles.Add(dic);

            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_rooftop_crouch);
            dic = new Dictionary<EFootstepType, IAudioHandle>();
            dic.Add(EFootstepType.Crouch, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_rooftop_walk);
            dic.Add(EFootstepType.Walk, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_rooftop_run);
            dic.Add(EFootstepType.Run, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_rooftop_sprint);
            dic.Add(EFootstepType.Sprint, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_rooftop_slide);
            dic.Add(EFootstepType.Slide, AudioManager.Instance.CreateHandle(ac));
            ac = AudioController.FindAudioControllerWithId(AudioManager.AudioControllerConfigManager.ac_sfx_step_rooftop_stop);
            dic.Add(EFootstepType.Stop, AudioManager.Instance.CreateHandle(ac));
            // The rooftop table is added second, at index 1.
            _handles.Add(dic);
        }
    }
}

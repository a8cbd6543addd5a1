using Assets.Scripts.UI.NGUIExtensions.Tweens;
using SharedBaseLib;
using SharedBaseLib.Core;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.UI.TweenHandling
{
    [Serializable]
    public partial class TweenHandler : MonoBehaviour
    {
        [Serializable]
        public class TweenData
        {
            [SerializeField]
            public int                 GroupId;
            [SerializeField]
            public bool                IgnoreOnFinish;
            [SerializeField]
            public BBTargetedTween     Tween;
        }

        private enum EPlayDirection
        {
            None,
            Forward,
            Reverse
        }

        [SerializeField]
        private float                  m_startTimeDelay;

        [SerializeField]
        private List<TweenData>        m_tweenRefContainer;     
        private readonly List<TweenData>        m_allBBTweensOnTweenTarget = new List<TweenData>();
        private readonly List<int> m_tweenGroups = new List<int>();
        
        private float                            m_startTime;
        private int                              m_currentTweenGroupIndex          = 0;
        private int                              m_activeTweens                    = 0;
        private bool                             m_tweeningPausedAtGroupFinished   = false;
        private bool                             m_startNextTweenPhase             = false;
        private EPlayDirection                   m_playingDirection                = EPlayDirection.Forward;
        private List<EventDelegate>              m_onTweeningFinished              = null;
        private bool                             m_isStartingTweenGroup            = true;

        public float StartTimeDelay { set { m_startTimeDelay = value; } }
        public bool IsTweeningPaused { set { m_tweeningPausedAtGroupFinished = value; } }
        private bool IsStarting { set { m_isStartingTweenGroup  = value; } }

        [ContextMenu("SortList by GroupId")]
        public void SortListByGroupId()
        {
            m_tweenRefContainer.Sort(delegate(TweenData _left, TweenData _right) { return _left.GroupId == _right.GroupId ? 0 : _left.GroupId > _right.GroupId ? 1 : -1; });
        }

        public void StartTweeningForward()
        {
           if (Application.isPlaying)
           { 
                ResetToBeginning();
                foreach(var item in m_allBBTweensOnTweenTarget)
                    if(item.Tween != null)
                        item.Tween.ApplyCurrentValuesToTargetProperty();
                m_playingDirection  = EPlayDirection.Forward;
                ResetFinnishedTweensStartState();
                m_startTime         = Time.time;
                m_currentTweenGroupIndex = 0;
                m_playingDirection  = EPlayDirection.Forward;
                TryStartNextTweenGroup();
            }
        }

        public void StartTweeningReverse()
        {
            ResetToEnd();
            m_playingDirection  = EPlayDirection.Reverse;
            ResetFinnishedTweensStartState();
            m_startTime         = Time.time;
            m_currentTweenGroupIndex = m_tweenGroups.Count - 1;
            m_playingDirection  = EPlayDirection.Reverse;
            TryStartNextTweenGroup();
        }

        public void ResetToBeginning()
        {
            foreach (var tweenData in m_allBBTweensOnTweenTarget)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.SetStartToCurrentValue();
            }
            foreach (var tweenData in m_allBBTweensOnTweenTarget)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.SetEndToCurrentValue();
            }
            foreach (var tweenData in m_allBBTweensOnTweenTarget)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.Factor = 0.0f;
            }
            ValidateTweens();
            m_playingDirection = EPlayDirection.None;
        }

        public void ResetToEnd()
        {
            foreach (var tweenData in m_allBBTweensOnTweenTarget)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.SetStartToCurrentValue();
            }
            foreach (var tweenData in m_allBBTweensOnTweenTarget)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.SetEndToCurrentValue();
            }
            foreach (var tweenData in m_allBBTweensOnTweenTarget)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.Factor = 1.0f;
            }
            ValidateTweens();
            m_playingDirection  = EPlayDirection.None;
        }
        
        public void RemoveAllTweendReferences()
        {
            m_allBBTweensOnTweenTarget.Clear();
        }

        public void AddAllSiblingsAttachedToTween(BBTargetedTween _checkingTween, int _groupId, bool _ignoreOnFinish)
        {
            var tweenGroup = _checkingTween.tweenGroup;
            var allTweens  = _checkingTween.GetComponents<BBTargetedTween>();
            foreach (BBTargetedTween tween in allTweens)
            {
                if ((tween.tweenGroup > 0) && (tween.tweenGroup != tweenGroup) && (tween != _checkingTween))
                    continue;
                
                bool alreadyAdded = false;
                foreach (var addentTweenRef in m_allBBTweensOnTweenTarget)
                {
                    if (addentTweenRef.Tween == tween)
                    {
                        alreadyAdded = true;
                        break;
                    }
                }
                if (alreadyAdded)
                    continue;

                AddNewTweenGroupIfNotFound(_groupId);

                TweenData newTween = new TweenData();
                newTween.GroupId        = _groupId;
                newTween.Tween          = tween;
                newTween.IgnoreOnFinish = _ignoreOnFinish;
                m_allBBTweensOnTweenTarget.Add(newTween);
            }
        }

        public void AddAllSiblingsAttachedToTween(BBTargetedTween[] _connectedTweens, int _groupId, bool _ignoreOnFinish)
        {
            for(int index = 0; index < _connectedTweens.Length; ++index)
            {
                bool alreadyAdded = false;
                foreach (var addentTweenRef in m_allBBTweensOnTweenTarget)
                {
                    if (addentTweenRef.Tween == _connectedTweens[index])
                    {
                        alreadyAdded = true;
                        break;
                    }
                }
                if (alreadyAdded)
                    continue;

                AddNewTweenGroupIfNotFound(_groupId);

                TweenData newTween = new TweenData();
                newTween.GroupId        = _groupId;
                newTween.Tween          = _connectedTweens[index];
                newTween.IgnoreOnFinish = _ignoreOnFinish;
                m_allBBTweensOnTweenTarget.Add(newTween);
            }
        }

        public void ValidateAllTweens()
        {
            foreach (var tweenRef in m_tweenRefContainer)
                tweenRef.Tween.Validate();

            foreach (var tweenRef in m_allBBTweensOnTweenTarget)
                tweenRef.Tween.Validate();
        }

        public void SetStartToCurrentValue()
        {
            foreach (var bbTween in m_allBBTweensOnTweenTarget)
            {
                if (bbTween.Tween != null)
                    bbTween.Tween.SetStartToCurrentValue();
            }
        }

        private void Start()
        {
            ValidateTweens();
            ResetTweenHandler();
            enabled = false;
        }

        private void OnDisable()
        {
            if (gameObject.activeInHierarchy && m_activeTweens > 0)
            {
                StartCoroutine(GameTools.Delayed(0.001f, delegate()
                {
                    #if UNITY_EDITOR
                    if (!UnityEditor.EditorApplication.isPlayingOrWillChangePlaymode)
                        return;
                    #endif

                    OnFinished();
                }));
            }
        }

        private void OnDestroy()
        {
            OnFinished();
        }

        private void ValidateTweens()
        {
            foreach (var tweenData in m_tweenRefContainer)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.Validate();
            }
        }

        private void ResetTweenHandler()
        {
            foreach (var tweenData in m_tweenRefContainer)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.SetStartToCurrentValue();
            }
            foreach (var tweenData in m_tweenRefContainer)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.SetEndToCurrentValue();
            }
            foreach (var tweenData in m_tweenRefContainer)
            {
                if (tweenData.Tween != null)
                    tweenData.Tween.Factor = 0.0f;
            }
            m_activeTweens = 0;
        }

        private void AddNewTweenGroupIfNotFound(int _id)
        {
            bool found = false;
            for (int index = 0; index < m_tweenGroups.Count; ++index)
            {
                if (m_tweenGroups[index] == _id)
                    found = true;
            }

            if(!found)
                m_tweenGroups.Add(_id);
        }

        private void OnFinished()
        {
            if (m_onTweeningFinished != null)
                EventDelegate.Execute(m_onTweeningFinished);
        }

        private void TryStartNextTweenGroup()
        {
            if (m_currentTweenGroupIndex < 0 || m_tweenGroups.Count <= m_currentTweenGroupIndex)
                 return;
            
            if (m_tweeningPausedAtGroupFinished)
                return;

            m_isStartingTweenGroup = true;
            foreach (var tweenData in m_allBBTweensOnTweenTarget)
            {
                if (tweenData.Tween == null)
                    continue;
               
                if (tweenData.GroupId != m_tweenGroups[m_currentTweenGroupIndex])
                    continue;

                var tween = tweenData.Tween;                
                if (m_playingDirection == EPlayDirection.Forward)
                {
                    if (tweenData.IgnoreOnFinish)
                        tween.EnableUpdateMode(BBTargetedTween.EUpdateMode.AlwaysUpdate);
                    else
                        tween.EnableUpdateMode(BBTargetedTween.EUpdateMode.UpdateOnlyIfCurrentFinished);

                    if (tween.onFinished == null)
                        tween.onFinished = new List<EventDelegate>();

                    tween.ResetToBeginning();
                    tween.PlayForward();

                    tween.validAfterRatio = tween.constraintDataFrom.Start;
                    EventDelegate.Add(tween.onConstrained, OnTweenFinished, true);
                }
                else if (m_playingDirection == EPlayDirection.Reverse)
                {
                    if (tweenData.IgnoreOnFinish)
                        tween.EnableUpdateMode(BBTargetedTween.EUpdateMode.AlwaysUpdate);
                    else
                        tween.EnableUpdateMode(BBTargetedTween.EUpdateMode.UpdateOnlyIfCurrentFinished);

                    if (tween.onFinished == null)
                        tween.onFinished = new List<EventDelegate>();

                    tween.ResetToEnd();
                    tween.PlayReverse();

                    tween.validAfterRatio = tween.constraintDataTo.Start;
                    EventDelegate.Add(tween.onConstrained, OnTweenFinished, true);
                }
                m_activeTweens += 1;

                enabled = true;
            }
            m_isStartingTweenGroup = false;

            if (m_playingDirection == EPlayDirection.Reverse)
                --m_currentTweenGroupIndex;
            else
                ++m_currentTweenGroupIndex;
        }

        private void ResetFinnishedTweensStartState()
        {
            foreach (var tweenData in m_allBBTweensOnTweenTarget)
            {
                var tween = tweenData.Tween;
                if (tween.enabled)
                    continue;
             
                tween.EnableUpdateMode(BBTargetedTween.EUpdateMode.AlwaysUpdate);
                tween.ResetToBeginning();
                tween.SetStartToCurrentValue();
                tween.ResetToEnd();
                tween.SetEndToCurrentValue();

                if (m_playingDirection == EPlayDirection.Forward)
                {
                    tween.ResetToBeginning();
                }
                else if (m_playingDirection == EPlayDirection.Reverse)
                {
                    tween.ResetToEnd();
                }
            }
        }

        private void UpdateTweenPhase()
        {
            if (!m_startNextTweenPhase)
                return;

            m_startNextTweenPhase = false;

            enabled = false;
            OnFinished();
        }

        private void LateUpdate()
        {
            if (m_activeTweens == 0)
                TryStartNextTweenGroup();
        }

        /// <summary> The tweens played with the handler's own by <see cref="PlayAllTweens"/>. </summary>
        public List<UITweener> TweensToPlay
        {
            get { return m_tweensToPlay; }
        }

        private readonly List<UITweener> m_tweensToPlay = new List<UITweener>();

        /// <summary> Adds the tween to the group of this id. </summary>
        public void Add(BBTargetedTween _tween, int _groupId)
        {
            AddAllSiblingsAttachedToTween(new[] { _tween }, _groupId, false);
        }

        /// <summary> Plays the tween groups forward, and the tweens to play with them. </summary>
        public void PlayAllTweens()
        {
            foreach (UITweener tween in m_tweensToPlay)
            {
                if (tween != null)
                {
                    tween.ResetToBeginning();
                    tween.PlayForward();
                }
            }
            StartTweeningForward();
        }

        /// <summary> True once every group has played and no tween runs. </summary>
        public bool AllTweensFinished()
        {
            return m_activeTweens == 0 && (m_currentTweenGroupIndex >= m_tweenGroups.Count || m_currentTweenGroupIndex < 0);
        }

        /// <summary> Counts a tween of the running group as done. </summary>
        public void OnTweenCompleted()
        {
            OnTweenFinished();
        }

        // note: a tween of the running group is done; the last one of the last group ends the tweening
        private void OnTweenFinished()
        {
            if (m_activeTweens > 0)
                --m_activeTweens;

            if (m_activeTweens == 0 && (m_currentTweenGroupIndex >= m_tweenGroups.Count || m_currentTweenGroupIndex < 0))
            {
                m_startNextTweenPhase = true;
                UpdateTweenPhase();
            }
        }
    }
}

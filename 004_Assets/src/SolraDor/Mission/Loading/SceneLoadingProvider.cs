/*
 * Serves SceneLoadingModel requests. BeginRead queues each request and returns false. The
 * UpdateAsync coroutine then takes requests one at a time and loads the scene named in their
 * SceneLoadingData. It reports progress in steps of at least 0.1 and ends each request with
 * Suceeded and a new model, or with Failed when no scene name is given.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using FensaZa.Communication;
using UnityEngine;

namespace SolraDor.Mission.Loading
{
    public class SceneLoadingProvider : IProvider
    {
        private const float ProgressUpdateDelta = 0.1f;

        private Query<SceneLoadingModel> m_currentRequest;

        public SceneLoadingProvider()
        {
        }

        /// <summary>
        /// Requests are served strictly in arrival order, with one scene load at a time.
        /// </summary>
        private readonly Queue<Query<SceneLoadingModel>> m_queuedRequests = new Queue<Query<SceneLoadingModel>>();

        public override void Initialize()
        {
        }

        public override bool Accepts(Type _type)
        {
            return _type == typeof(SceneLoadingModel);
        }

        public override bool BeginRead<T>(Request _request)
        {
            // A request that is not already a typed query is wrapped in a new one carrying the
            // same Param.
            Query<SceneLoadingModel> query = _request as Query<SceneLoadingModel> ?? new Query<SceneLoadingModel>(_request.Param);
            m_queuedRequests.Enqueue(query);
            return false;
        }

        /// <summary>
        /// Loads the scene of each queued request in turn, reporting progress, then ends the request.
        /// </summary>
        protected override IEnumerator UpdateAsync()
        {
            while (Running)
            {
                // With nothing queued, the coroutine waits frame by frame.
                while (m_queuedRequests.Count == 0)
                {
                    yield return null;
                }
                m_currentRequest = m_queuedRequests.Dequeue();
                SceneLoadingData data = m_currentRequest.Param as SceneLoadingData;
                // A missing parameter or an empty scene name fails the request with a null model
                // and moves on to the next one.
                if (data == null || string.IsNullOrEmpty(data.Scene))
                {
                    m_currentRequest.EndRead(new RequestResult(RequestResult.Status.Failed), null);
                    m_currentRequest = null;
                    continue;
                }
                AsyncOperation operation = Application.LoadLevelAsync(data.Scene);
                float lastProgress = 0.0f;
                while (!operation.isDone)
                {
                    // For example, progress 0.05 is not reported and 0.12 is; the next report then
                    // needs 0.22 or more.
                    if (operation.progress - lastProgress >= ProgressUpdateDelta)
                    {
                        lastProgress = operation.progress;
                        m_currentRequest.Progress(lastProgress);
                    }
                    yield return null;
                }
                // Success is reported only after the load operation reports isDone.
                m_currentRequest.EndRead(new RequestResult(RequestResult.Status.Suceeded), new SceneLoadingModel());
                m_currentRequest = null;
            }
        }

        private static void AddStaticFlagToAllChildren(GameObject _go)
        {
        }

        private static void RemoveUnusedUICameras(bool _isAnimusMission)
        {
        }

        public class SceneLoadingData : Params
        {
            public string Scene { get; set; }
        }
    }
}

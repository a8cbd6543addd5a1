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

        public override void Initialize()
        {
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

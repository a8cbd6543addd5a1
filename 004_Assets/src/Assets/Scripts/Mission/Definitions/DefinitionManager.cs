/*
 * Singleton that tracks loaded definitions and releases them when it is destroyed. Initialize sets
 * up DefinitionPine before the manager's own InitializeDefinitions. OnDestroy marks the status
 * Closed, and then CloseDefinitions passes each tracked definition to ContentManager.Remove at low
 * priority and empties the list.
 */
using SolraDor.Utils;
using SolraDor;
using AssetBundleData;
using SharedBaseLib.Core;

namespace Assets.Scripts.Mission.Definitions
{
    public class DefinitionManager : Singleton<DefinitionManager>
    {
        /// <summary>
        /// Has no initializer; CloseDefinitions treats a null list as nothing to release.
        /// </summary>
        private readonly SharedBaseLib.Core.BBList<Data.Definition> m_Definitions;
        private DefinitionManager.EStatus m_Status;

        public DefinitionManager()
        {
        }

        /// <summary>
        /// DefinitionPine is set up first; CharacterDefinition.PostConstructor reads values from
        /// DefinitionPine.Instance.
        /// </summary>
        public static void Initialize()
        {
            DefinitionPine.Initialize();
            DefinitionManager.Instance.InitializeDefinitions();
        }

        /// <summary>
        /// Status becomes Closed before any definition is released.
        /// </summary>
        protected override void OnDestroy()
        {
            this.Status = DefinitionManager.EStatus.Closed;
            this.CloseDefinitions();
        }

        public DefinitionManager.EStatus Status
        {
            get
            {
                return this.m_Status;
            }
            private set
            {
                this.m_Status = value;
            }
        }

        public void InitializeDefinitions()
        {
        }

        public void CloseDefinitions()
        {
            if (this.m_Definitions == null)
                return;
            // The View from GetItems is disposed by the using block when the release loop ends,
            // before the list is cleared.
            using (SharedBaseLib.Core.BBList<Data.Definition>.View items = this.m_Definitions.GetItems())
            {
                foreach (Data.Definition definition in items)
                    ContentManager.Instance.Remove((Data.IDefinition)definition, AssetLoadPriority.Low);
            }
            this.m_Definitions.ThreadSafeClear();
        }

        /// <summary>
        /// Fresh is the first member, so a new manager starts in Fresh.
        /// </summary>
        public enum EStatus
        {
            Fresh,
            Closed,
        }
    }
}

#if UNITY_DEBUG
#endif
using UnityEngine;
using Logger = SolraDor.Utils.Logger;

namespace SolraDor.Acier
{
    public class MoveInterpreterDecals
    {
        private GameObject m_decalNegativeFeedback;
        private GameObject m_decalPositiveFeedback;
        private GameObject m_decalWalkToTarget;
        private bool m_Enabled;

        void ApplySortingOrder(GameObject[] gos, int order)
        {
        }

        private MoveInterpreterDecals()
        {
        }

        private static MoveInterpreterDecals s_instance;

        public static MoveInterpreterDecals Instance
        {
            private set { s_instance = value; }
            get { return s_instance; }
        }

        public bool Enabled
        {
            set
            {
            }
        }

        public void Update()
        {
        }

        void UpdateDecal()
        {
        }

        /// <summary>
        /// set feedback decal position to position and display decal for a time
        /// </summary>
        public void NotifyGoodPosition(Vector3 _position)
        {
        }

        void StartBillboardDecal(GameObject _go, Vector3 _position)
        {
        }

        public void NotifyInvalidPosition(Vector3 _position)
        {
        }

        public static void Create()
        {
        }

        public static void Destroy()
        {
        }

        static void DestroyDecal(ref GameObject _go)
        {
        }
    }
}

/*
 * Defines the id that orders first-contact tutorial flows, the manager that keeps registered flows
 * sorted by it, and shared tutorial constants. Ids wrap a long and compare by value, and the
 * manager sorts its list on every Add. SetFirstAvailableStep, which NextStep also reaches,
 * switches flows only when the available id changes: it deactivates every active flow and then
 * activates the one GetCurrent names.
 */
using AcierProtocol;
using SharedBaseLib.Core;
using System;
using System.Collections.Generic;
using UnityEngine;
using SharedBaseLib;

namespace Assets.Scripts.UI.Tutorial
{
    [Serializable]
    public struct STutorialFlowId
    {
        /// <summary>
        /// Set to -1 by the static constructor; default(STutorialFlowId), with Id 0, is a different
        /// value.
        /// </summary>
        public static readonly STutorialFlowId Invalid;

        private readonly long m_id;

        static STutorialFlowId()
        {
            Invalid = new STutorialFlowId(-1L);
        }

        public STutorialFlowId(int _id)
        {
            this.m_id = _id;
        }

        public STutorialFlowId(long _id)
        {
            this.m_id = _id;
        }

        public STutorialFlowId(ETutorialFirstContactStep _id)
        {
            this.m_id = (long)_id;
        }

        public long Id { get { return m_id; } }
    }

    public partial class TutorialFlowManager
    {
        public partial class LessComparer : IComparer<ITutorialFlowable>
        {
            /// <summary>Tutorials run in the order of their ids.</summary>
            public int Compare(ITutorialFlowable _a, ITutorialFlowable _b)
            {
                return _a.Index.Id.CompareTo(_b.Index.Id);
            }
        }

        public enum EFlowId
        {
            AnimusFirstContact,
        }
        private readonly BBList<ITutorialFlowable> m_tutorials = new BBList<ITutorialFlowable>();
        private readonly LessComparer m_comparer = new LessComparer();

        /// <summary>
        /// Starts as the default value with Id 0, not Invalid, and keeps the last valid id when no
        /// flow is available.
        /// </summary>
        private STutorialFlowId m_current;

        public void Add(ITutorialFlowable _tutorial)
        {
            m_tutorials.Add(_tutorial);
            // The list is sorted again after every Add, so Find calls meet flows in ascending id
            // order.
            m_tutorials.Sort(m_comparer);
            m_tutorials.DebugPrintToConsole();
        }
        public void Remove(ITutorialFlowable _tutorial)
        {
            m_tutorials.Remove(_tutorial);
            m_tutorials.DebugPrintToConsole();
        }

        public void SetFirstAvailableStep()
        {
            var currentAvailable = GetCurrent();
            // Nothing changes when the available id equals the current one, so repeated calls
            // leave the running flow alone.
            if (!m_current.Equals(currentAvailable))
            {
                Deactivate(m_tutorials);
                // When no flow is available, every flow is still deactivated, but m_current keeps
                // its old id.
                if (!currentAvailable.Equals(STutorialFlowId.Invalid))
                {
                    m_current = currentAvailable;
                    var current = GetCurrent();
                    m_tutorials.Find(_t => _t.Index.Equals(current)).Activate();
                }
            }
        }

        public void NextStep()
        {
            var oldId = m_current;
            var currentAvailableId = GetCurrent();
            if (!oldId.Equals(currentAvailableId))
            {
                SetFirstAvailableStep();
            }
        }

        /// <summary>
        /// The id of the first tutorial (in order) that may show now (its step reached, on the screen shown), else of the
        /// one shown while its step lasts (its screen left for a while), or Invalid.
        /// </summary>
        private STutorialFlowId GetCurrent()
        {
            // Example: with flows of ids 3 and 5, the profile step at 5 and flow 5's object
            // inactive, the first search finds nothing, and the second finds flow 5 only when
            // m_current is already 5. Flowables that are not Components count as shown.
            ITutorialFlowable first = m_tutorials.Find(_t => _t.ConditionAllowShow() && (!(_t is Component) || ((Component)_t).gameObject.activeInHierarchy))
                ?? m_tutorials.Find(_t => _t.Index.Equals(m_current) && _t.ConditionAllowShow());
            return first == null ? STutorialFlowId.Invalid : first.Index;
        }

        private void Deactivate(BBList<ITutorialFlowable> _tutorials)
        {
            var enumerator = _tutorials.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var flow = enumerator.Current;
                if (flow.IsActive)
                {
                    flow.Deactivate();
                }
            }
        }
    }

    class TutorialHelper
    {
        /// <summary>
        /// These are static fields, not constants, so any code may change them at run time.
        /// </summary>
        public static string kDefaultRegionGameId = null;

        public static EEra kDefaultEra = EEra.Abstergo;
        public static string kDefaultMissionName = "The Strongest of our Kind";
        /// <summary>
        /// The Resources path from which the claim-item step loads its highlight.
        /// </summary>
        public static string kDefaultButtonHighlightPrefab = "CampaignUI/Prefabs/Tutorial_Highlight";
        public static float kDefaultPopupFadeInDelay = 0.63f;
        public static float kDefaultHighlightFadeInDelay = 0.56f;

        public static int kNumberEncryptedItemsNeeded = 2;
        public static int kNumberWeaponHacksNeeded = 3;
        public static int kNumberDecryptAlgorithmsNeeded = 1;

        public static int kShopTutorialTriggerAssassinLevel = 5;
        public static int kShopTutorialTriggerMailBodyId = 70470;
        public static int kShopTutorialTriggerMailHeaderId = 70469;
        public static int kShopTutorialMinHardCurrency = 50;
    }
}

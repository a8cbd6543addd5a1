/*
 * Holds the decryption screen's shared state: the section and resource shown, and a map from
 * resource type to the amount put in. Amounts are clamped between zero and what the user profile
 * owns, a zero amount drops the entry, and adding one kind of memory hack removes any other kind.
 * Each change raises an event so the screen's handlers can refresh. Reset empties the map, Update
 * re-clamps it to the profile, and Invested turns it into the Resources the decrypt request sends.
 */
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.Database;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.Utils;
using Database;
using SharedBaseLib;
using ThreadState = System.Threading.ThreadState;

namespace Assets.Scripts.UI.Screens.DecryptionScreen
{
    public sealed class UIDecryptionData
    {
        public delegate void OnDataChangeHandler();

        /// <summary>
        /// Raised by Update after re-clamping to the profile.
        /// </summary>
        public event UIDecryptionData.OnDataChangeHandler OnChanged;

        /// <summary>
        /// Raised by Reset and after every AddResources call.
        /// </summary>
        public event UIDecryptionData.OnDataChangeHandler OnAllocatedResourceChange;

        public event UIDecryptionData.OnDataChangeHandler OnCurrentGroupChange;

        /// <summary>
        /// Raised when Category changes to a different value.
        /// </summary>
        public event UIDecryptionData.OnDataChangeHandler OnCurrentResourceChange;

        /// <summary>Raised when the section (the type of resource shown) changes.</summary>
        public event UIDecryptionData.OnDataChangeHandler OnCurrentTypeChanged;

        /// <summary>
        /// Created once per data object and shared by every handler that is given it.
        /// </summary>
        private readonly EventAggregator m_eventAggregator = new EventAggregator();

        /// <summary>The events the screen's parts publish to each other (sounds...).</summary>
        public EventAggregator eventAggregator
        {
            get { return m_eventAggregator; }
        }

        /// <summary>The section shown now.</summary>
        public EDecryptionScreenType CurrentType
        {
            get { return m_currentType; }
            set
            {
                // Setting the same section again raises nothing.
                if (m_currentType == value)
                    return;

                m_currentType = value;
                if (OnCurrentTypeChanged != null)
                    OnCurrentTypeChanged();
            }
        }

        /// <summary>The resource chosen in the section's list.</summary>
        public EResourceType Category
        {
            get { return m_resourceType; }
            set
            {
                // The same guard applies: only a real change raises OnCurrentResourceChange.
                if (m_resourceType == value)
                    return;

                m_resourceType = value;
                if (OnCurrentResourceChange != null)
                    OnCurrentResourceChange();
            }
        }

        private const float MAX_LEVEL_FACTOR = 0.4f;

        private const int MAX_LEVEL_OFFSET = 2;

        public const AcierProtocol.Item.EItemQuality MAX_QUALITY = AcierProtocol.Item.EItemQuality.Perfect;

        /// <summary>
        /// Allocated amount per resource type. It is null until Reset, Update or the first
        /// addition, and additions leave no zero entries in it.
        /// </summary>
        private Dictionary<EResourceType, int> m_resources;

        private EDecryptionScreenType m_currentType;

        private EResourceType m_resourceType;

        /// <summary>
        /// Write-only aliases for CurrentType and Category that raise the same events.
        /// </summary>
        public EDecryptionScreenType CurrentSection
        {
            set { CurrentType = value; }
        }

        public EResourceType CurrentResource
        {
            set { Category = value; }
        }

        /// <summary>The amount of the resource put into the decryption.</summary>
        public int Allocated(EResourceType _type)
        {
            int amount;
            // Returns zero when nothing is allocated or the map does not exist yet.
            return m_resources != null && m_resources.TryGetValue(_type, out amount) ? amount : 0;
        }

        /// <summary>The amount of the resource the player has.</summary>
        public int Available(EResourceType _type)
        {
            UserProfile profile = AppCache.Instance.UserHandler.Profile;
            // Looks up the owned resource in the cached profile. No profile, no resource list or
            // no matching entry all give 0, and the owned amount is cast to int.
            Resource owned = profile == null || profile.resources == null ? null : profile.resources.resources.Find(_r => _r.type == _type);
            return owned == null ? 0 : (int)owned.amount;
        }

        /// <summary>The resources put into the decryption, as the request carries them.</summary>
        public Resources Invested
        {
            get
            {
                // A new Resources is built on each read, so callers may change it; an empty one
                // means nothing was invested.
                Resources invested = new Resources();
                if (m_resources != null)
                {
                    foreach (KeyValuePair<EResourceType, int> resource in m_resources)
                        invested.resources.Add(new Resource { type = resource.Key, amount = resource.Value });
                }
                return invested;
            }
        }

        public void Reset()
        {
            m_resources = new Dictionary<EResourceType, int>();
            // Raises the allocation event on the new, empty map, so the labels drop to zero.
            TriggerChange(OnAllocatedResourceChange);
        }

        public void Update()
        {
            if (m_resources == null)
                m_resources = new Dictionary<EResourceType, int>();
            // Iterates a copy of the keys because values are written during the loop. Each amount
            // is lowered to what is owned now: 5 allocated with 3 owned becomes 3.
            foreach (EResourceType type in new List<EResourceType>(m_resources.Keys))
                m_resources[type] = System.Math.Min(m_resources[type], Available(type));
            TriggerChange(OnChanged);
        }

        public void AddResources(EResourceType _type, int _amount)
        {
            // Types from MemoryHackWeapon to MemoryHackOutfit, in enum order, count as hacks.
            if (_type >= EResourceType.MemoryHackWeapon && _type <= EResourceType.MemoryHackOutfit)
                AddHack(_type, _amount);
            else
                AddAnyResource(_type, _amount);
            TriggerChange(OnAllocatedResourceChange);
        }

        private void AddHack(EResourceType _resource, int _amount)
        {
            // note: one kind of hack at a time decides the item's slot: another kind's hacks go back
            foreach (EResourceType type in new List<EResourceType>(m_resources.Keys))
            {
                // Keeps only the hack type being added. The map must already exist here, which
                // Reset or Update ensures.
                if (type != _resource && type >= EResourceType.MemoryHackWeapon && type <= EResourceType.MemoryHackOutfit)
                    m_resources.Remove(type);
            }
            AddAnyResource(_resource, _amount);
        }

        private void AddAnyResource(EResourceType _resource, int _amount)
        {
            if (m_resources == null)
                m_resources = new Dictionary<EResourceType, int>();
            // Clamps the new total between 0 and what is owned. With 8 allocated and 10 owned,
            // adding 5 gives 10; with 2 allocated, adding -5 gives 0, which removes the entry.
            int allocated = System.Math.Max(0, System.Math.Min(Available(_resource), Allocated(_resource) + _amount));
            if (allocated == 0)
                m_resources.Remove(_resource);
            else
                m_resources[_resource] = allocated;
        }

        private void TriggerChange(UIDecryptionData.OnDataChangeHandler _handler)
        {
            if (_handler != null)
                _handler();
        }
    }

}

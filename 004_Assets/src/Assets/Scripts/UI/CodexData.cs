/*
 * Rebuilds a codex tab hierarchy from the current profile's assassin codex entries and updates
 * each tab's read and unlock markers. GetData groups the entries by era and by entry type into
 * three lookup tables, and CreateElements then creates era, category and entry tabs from those
 * tables as children of this object. UpdateReadStatus runs both steps, then links tabs back to
 * their records and hides read markers. UpdateLockedAndReadStatus works only on the tab lists that
 * this rebuild fills, so it needs a prior UpdateReadStatus.
 */
using System.Collections.Generic;
using AcierProtocol;
using Assets.Scripts.Database;
using Assets.Scripts.UI.Localization;
using Assets.Scripts.UI.ScreenManager;
using Assets.Scripts.UI.Screens.CharacterInfo;
using Database;
using SharedBaseLib.Core;
using UnityEngine;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;

namespace Assets.Scripts.UI
{
    /// <summary>
    /// Prefab fields are the templates that CreateElements clones, and the tab lists and lookup
    /// tables are shared state rebuilt on every GetData call.
    /// </summary>
    public class CodexData : MonoBehaviour
    {
        #region Types

        /// <summary>
        /// One record per codex entry that has a resolvable era, carrying that entry's era, type
        /// and structure for grouping and tab creation.
        /// </summary>
        public class CodexEntryClass
        {
            public EEra era;
            public CodexDefinition.EEntryType category;
            public CodexDefinition entry;
            public CodexDefinition.EStructureType structure;

            public bool unlocked = false;
            public bool read = false;
            /// <summary>
            /// Set by UpdateReadStatus when a created tab's data matches this record's entry,
            /// otherwise it stays null.
            /// </summary>
            public GenericTab correspondingTab = null;
        }

        #endregion

        #region Fields

        [SerializeField]
        private UITable RootContainer;
        [SerializeField]
        private GenericTab EraTabPrefab;
        [SerializeField]
        private GenericTab CategoryTabPrefab;
        [SerializeField]
        private GenericTab EntryTabPrefab;
        [SerializeField]
        private UIScreen Screen;

        /// <summary>
        /// Tab lists filled by CreateElements; they stay null until the first GetData call and are
        /// nulled again in OnDestroy.
        /// </summary>
        private List<GenericTab> m_EraTabs;
        private List<GenericTab> m_CategoryTabs;
        private List<GenericTab> m_EntryTabs;

        /// <summary>
        /// Concatenation of the era, category and entry lists, rebuilt on each UpdateReadStatus
        /// call.
        /// </summary>
        private List<GenericTab> m_allTabs;

        /// <summary>
        /// Holds the first record seen for each era, so there is one era tab per era, headed from
        /// that record's structure.
        /// </summary>
        private BBDictionary<EEra, CodexEntryClass> EraEntryDictionary;
        /// <summary>
        /// Every record of an era in profile order; CreateElements makes one category tab per
        /// record here, not one per entry type.
        /// </summary>
        private BBDictionary<EEra, BBList<CodexEntryClass>> categoryEntryDicionary;
        /// <summary>
        /// Era to entry type to records, with all five entry types pre-created per era so lookups
        /// by a known type don't need a presence check.
        /// </summary>
        private BBDictionary<EEra, BBDictionary<CodexDefinition.EEntryType, BBList<CodexEntryClass>>> entryDicionary;
        /// <summary>
        /// Flat list of every record, searched by UpdateReadStatus to attach tabs.
        /// </summary>
        private List<CodexEntryClass> codexEntryClassList;

        #endregion

        #region Unity Handling

        private void Start()
        {

        }

        /// <summary>
        /// Drops references to the tab lists and tables; the tab GameObjects are children of this
        /// object and are not destroyed here.
        /// </summary>
        private void OnDestroy()
        {
            m_EraTabs = null;
            m_CategoryTabs = null;
            m_EntryTabs = null;

            ClearDict();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Empties the inner lists before the outer tables and then nulls each table, so a later
        /// GetData always starts from new instances.
        /// </summary>
        private void ClearDict()
        {
            if (EraEntryDictionary != null)
            {
                EraEntryDictionary.Clear();
                EraEntryDictionary = null;
            }

            if (categoryEntryDicionary != null)
            {
                foreach (KeyValuePair<EEra, BBList<CodexEntryClass>> t_pair in categoryEntryDicionary)
                {
                    t_pair.Value.Clear();
                }
                
                categoryEntryDicionary.Clear();
                categoryEntryDicionary = null;
            }

            if (entryDicionary != null)
            {
                foreach (KeyValuePair<EEra, BBDictionary<CodexDefinition.EEntryType, BBList<CodexEntryClass>>> t_pair in entryDicionary)
                {
                    foreach (KeyValuePair<CodexDefinition.EEntryType,BBList<CodexEntryClass>> t_pair2 in t_pair.Value )
                    {
                        t_pair2.Value.Clear();
                    }
                    t_pair.Value.Clear();
                }
                
                entryDicionary.Clear();
                entryDicionary = null;
            }
        }

        /// <summary>
        /// For each era tab, scans all entry tabs of the same era. Entries at or below the
        /// assassin's level show their read marker only if the tab is not yet read, and they make
        /// the era tab show its entry count label. Entries above the level always hide the marker.
        /// Example: at assassin level 5, an entry of level 3 is unlocked and one of level 6 is not.
        /// Throws if m_EraTabs or m_EntryTabs is null, that is, before the first UpdateReadStatus
        /// or after OnDestroy.
        /// </summary>
        public void UpdateLockedAndReadStatus()
        {
            Profile myProfile = BbUiCallHandler.Instance.GetProfile();

            // for each era check for lowest level of each category for current era
            m_EraTabs.ForEach(_tab => {
                // Era tabs store the era enum value as their GameId, set in CreateElements, so
                // casting back recovers the era.
                EEra t_currentEra = (EEra)_tab.GameId.Id;

                m_EntryTabs.ForEach(_entry =>
                {
                    // find all entries that are for this era.
                    if (_tab != null && _entry != null && _entry.data != null)
                    {
                        if (_entry.data.era == t_currentEra)
                        {
                            if (_entry.data.level <= myProfile.assassin.level)
                            {
                                // check if tab is Read or not
                                _entry.readMarker.gameObject.SetActive(!BbUiCallHandler.Instance.IsCodexTabRead(_entry.GameId));

                                // set that tab to Unlocked
                                _tab.numberOfEntries.gameObject.SetActive(true);
                                // A placeholder is shown instead of a count, and an era with no
                                // unlocked entry leaves the label as the prefab had it.
                                _tab.numberOfEntries.text = "?";
                            }
                            else
                            { 
                                _entry.readMarker.gameObject.SetActive(false);
                            }
                        }
                    }


                });
            });


        }

        /// <summary>
        /// Rebuilds everything from the profile, then for each tab whose data is one of the
        /// profile's codex entries, links the matching records to that tab and hides its read
        /// marker. CreateElements sets data only on entry tabs, so era and category tabs are
        /// skipped by the null check. The nested loops cost tabs times entries times records.
        /// </summary>
        public void UpdateReadStatus()
        {
            GetData();
            CreateElements();
            
            m_allTabs = new List<GenericTab>();
            m_allTabs.AddRange(m_EraTabs);
            m_allTabs.AddRange(m_CategoryTabs);
            m_allTabs.AddRange(m_EntryTabs);

            Profile myProfile = BbUiCallHandler.Instance.GetProfile();

            foreach (GenericTab t_tab in m_allTabs)
            {
                // Skips tabs without a definition, because they can't match any codex entry.
                if (t_tab == null || t_tab.data == null) continue;

                foreach (CodexDefinition _entry in myProfile.assassin.definition.codexEntries)
                {
                    if (_entry == t_tab.data)
                    {
                        foreach (CodexEntryClass _className in codexEntryClassList)
                        {
                            if (_entry == _className.entry)
                            {
                                _className.correspondingTab = t_tab;
                                _className.correspondingTab.readMarker.gameObject.SetActive(false);
                            }
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Clears old tabs, lists and tables, then reads the profile's codex entries into the
        /// grouping tables. Example: two entries of era X, a QUOTE then a DOSSIER, give
        /// EraEntryDictionary[X] the QUOTE record, categoryEntryDicionary[X] both records, and
        /// entryDicionary[X] one record each under QUOTE and DOSSIER, with the other three types
        /// empty.
        /// </summary>
        private void GetData()
        {
            // destroy all children
            for (int i = transform.childCount - 1; i >= 0; --i)
            {
                // Destroy is deferred to the end of the frame, so the old tabs remain as children
                // alongside the new ones CreateElements adds in the same frame.
                GameObject.Destroy(transform.GetChild(i).gameObject);
            }

            // clear all lists
            if (m_EraTabs == null)
            {
                m_EraTabs = new List<GenericTab>();
            }
            else
            {
                m_EraTabs.Clear();
            }

            if (m_CategoryTabs == null)
            {
                m_CategoryTabs = new List<GenericTab>();
            }
            else
            {
                m_CategoryTabs.Clear();
            }

            if (m_EntryTabs == null)
            {
                m_EntryTabs = new List<GenericTab>();
            }
            else
            {
                m_EntryTabs.Clear();
            }

            // clear dictionaries
            ClearDict();

            // get new dictionaries
            EraEntryDictionary = new BBDictionary<EEra, CodexEntryClass>();
            // New table instances are created here because ClearDict has just set the old ones to
            // null.
            categoryEntryDicionary = new BBDictionary<EEra,BBList<CodexEntryClass>>();
            entryDicionary = new BBDictionary<EEra, BBDictionary<CodexDefinition.EEntryType, BBList<CodexEntryClass>>>();
            codexEntryClassList = new List<CodexEntryClass>();


            // get new data
            Profile myProfile = BbUiCallHandler.Instance.GetProfile();

            // get a list of eras that contains this assassins codex entries
            foreach (CodexDefinition _entry in myProfile.assassin.definition.codexEntries)
            {
                // Entries without a structure or without an era are skipped entirely and get no
                // record or tab.
                if (_entry.structure != null && _entry.structure.eraDefinition.era != null)
                {
                    // get an Era and add it to the dictionary if it doesn't already exist
                    EEra _eraData = _entry.structure.eraDefinition.era.eraType;
                    
                    // record every entry of this era
                    {
                        CodexEntryClass _eraEntryClass = new CodexEntryClass();
                        _eraEntryClass.structure = _entry.structure;// store assigned structure
                        _eraEntryClass.category = _entry.entryType; //store assigned type
                        _eraEntryClass.entry = _entry; // store assigned definition
                        _eraEntryClass.era = _eraData; //store assigned era
                        
                        codexEntryClassList.Add(_eraEntryClass);

                        // Only the first record of an era is kept here, and later records of the
                        // same era are ignored for the era tab.
                        if (!EraEntryDictionary.ContainsKey(_eraData))
                        {
                            EraEntryDictionary.Add(_eraData, _eraEntryClass);
                        }

                        //setup the dictionary for category too

                        //catergoryEntryDictionary = EEra -> List<CodexEntryClass>
                        if (!categoryEntryDicionary.ContainsKey(_eraData))
                        {
                            BBList<CodexEntryClass> _categoryEntryList = new BBList<CodexEntryClass>();
                            categoryEntryDicionary.Add(_eraData, _categoryEntryList);
                        }
                        
                        // now that we have our era. lets get the type of category this entry is
                        CodexDefinition.EEntryType _categoryData = _entry.entryType;
                        categoryEntryDicionary[_eraData].Add(_eraEntryClass);


                        //entryDictionary typeof(EEra) -> Dictionary<category, CodexEntryClass>
                        if (!entryDicionary.ContainsKey(_eraData))
                        {
                            // new era, adding all categories
                            BBDictionary<CodexDefinition.EEntryType, BBList<CodexEntryClass>> ret = new BBDictionary<CodexDefinition.EEntryType, BBList<CodexEntryClass>>();

                            // Each era's inner table is seeded with all five entry types the first
                            // time the era is seen.
                            BBList<CodexEntryClass>  list = new BBList<CodexEntryClass>();
                            ret.Add(CodexDefinition.EEntryType.PROPERTIES, list);

                             list = new BBList<CodexEntryClass>();
                            ret.Add(CodexDefinition.EEntryType.QUOTE, list);

                             list = new BBList<CodexEntryClass>();
                            ret.Add(CodexDefinition.EEntryType.DOSSIER, list);

                             list = new BBList<CodexEntryClass>();
                            ret.Add(CodexDefinition.EEntryType.FILE_CHECK, list);

                             list = new BBList<CodexEntryClass>();
                            ret.Add(CodexDefinition.EEntryType.DATA_ANALYTICS, list);

                            entryDicionary.Add(_eraData, ret);
                        }

                        // The entry's type must be one of the five seeded keys for this lookup to
                        // find a list.
                        entryDicionary[_eraData][_categoryData].Add(_eraEntryClass);
                    }
                }
            }
        }

        /// <summary>
        /// Instantiates tabs under this object in three passes: one per era, one per record in an
        /// era's category list, and one per record across that era's type lists. It requires
        /// GetData to have filled the tables and lists first.
        /// </summary>
        private void CreateElements()
        {

            // create era tabs
            foreach (KeyValuePair<EEra, CodexEntryClass> _pairEra in EraEntryDictionary)
            {


                GameObject eraObj = NGUITools.AddChild(gameObject, EraTabPrefab.gameObject);
                GenericTab eraTab = eraObj.GetComponent<GenericTab>();


                // store our gameID
                eraTab.GameId   = new GameID();
                // The era enum value is stored as the tab id, which UpdateLockedAndReadStatus
                // casts back to match entries by era.
                eraTab.GameId.Id = (int) _pairEra.Key;

                // check if magic header exists

                if (_pairEra.Value.structure.eraDefinition.header !=  null)
                {
                    // assign magic header to tab's header Number ID
                    eraTab.Header.Id = _pairEra.Value.structure.eraDefinition.header.key;
                    // The header key is used as a localized format with the era's year as its
                    // single argument, and otherwise the description text is shown raw.
                    eraTab.Header.arguments = new string[] { _pairEra.Value.structure.eraDefinition.year.ToString() };
                }
                else
                {
                    // else assign what ever is written in the database.
                    eraTab.Header.text = _pairEra.Value.structure.eraDefinition.description.ToString();
                }

                m_EraTabs.Add(eraTab);
            }

            // create category tabs
            foreach (KeyValuePair<EEra, BBList<CodexEntryClass>> _pairEra in categoryEntryDicionary)
            {

                // Category tabs are keyed by era, not by entry type, and take their header from
                // the record's era definition without the year argument.
                foreach (CodexEntryClass _entryPair in _pairEra.Value)
                {

                    GameObject categoryObj = NGUITools.AddChild(gameObject, CategoryTabPrefab.gameObject);
                    GenericTab categoryTab = categoryObj.GetComponent<GenericTab>();

                    // store our gameID
                    categoryTab.GameId = new GameID();
                    categoryTab.GameId.Id = (int)_pairEra.Key;

                    // check if magic header exists
                    if (_entryPair.structure.eraDefinition.header != null)
                    {
                        // assign magic header to tab's header Number ID
                        categoryTab.Header.Id = _entryPair.structure.eraDefinition.header.key;
                    }
                    else
                    {
                        // else assign what ever is written in the database.
                        categoryTab.Header.text = _entryPair.structure.eraDefinition.description.ToString();
                    }

                    m_CategoryTabs.Add(categoryTab);
                }
            }


            // create entry tabs
            foreach (KeyValuePair<EEra, CodexEntryClass> _pairEra in EraEntryDictionary)
            {

                // Walks this era's five type lists, so entry tabs are grouped by type within each
                // era.
                foreach (KeyValuePair<CodexDefinition.EEntryType, BBList<CodexEntryClass>> _pairCategory in entryDicionary[_pairEra.Key])
                {
                    foreach (CodexEntryClass _entryPair in _pairCategory.Value)
                    {

                        GameObject entryObj = NGUITools.AddChild(gameObject, EntryTabPrefab.gameObject);
                        GenericTab entryTab = entryObj.GetComponent<GenericTab>();

                        // store our gameID
                        entryTab.GameId = new GameID();
                        // Entry tabs carry the definition's own id and the definition itself as
                        // data, which UpdateReadStatus and UpdateLockedAndReadStatus rely on.
                        entryTab.GameId.Id = _entryPair.entry.GameID.Id;
                        entryTab.data = _entryPair.entry;

                        // REMOVE header and instead assign text.
                        entryTab.Header.gameObject.SetActive(false);
                        // The header child is hidden, and the tab shows the entry's header text
                        // directly.
                        entryTab.text = _entryPair.entry.header.text;
                        m_EntryTabs.Add(entryTab);
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Removes all child objects at once instead of at the end of the frame.
        /// </summary>
        private void UnwrapData()
        {
            // destroy all existing codex elements
            int tabCount = this.transform.childCount;

            if (tabCount > 0)
            {
                for (int i = (tabCount - 1); i >= 0; i--)
                {
                    // Iterating from the last index down keeps the remaining indices valid while
                    // immediate destruction shrinks the child list.
                    DestroyImmediate(transform.GetChild(i).gameObject);
                }
            }
        }
 
        

    }
}

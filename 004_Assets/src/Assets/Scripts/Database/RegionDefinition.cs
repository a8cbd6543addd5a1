/*
 * A database entry for one selectable region. It holds a city identifier, localisation keys for
 * the name, short name and date, banner and map resources, list position, a generated year range,
 * lock, startup-selection and globe flags, era, region, mood, and a marker position. Values are
 * set through write-only properties and moved to and from data by Serialize after the base entry's
 * fields. The marker position is built from a Position section rather than kept in a field of its
 * own.
 */
using SharedBaseLib;
using SharedBaseLib.Serialization;

using AcierProtocol;
using UnityEngine;
using AssetBundleData;
using Database;

using static Assets.Scripts.UI.LocationSelectionData;
namespace Assets.Scripts.Database {
    [Database("RegionDefinition")]
    public class RegionDefinition : DBEntry {
        CityIdentifier m_cityIdentifier;

        LocaKey m_nameLocaKey;
        LocaKey m_nameShortLocaKey;
        LocaKey m_dateLocaKey;
        UnityResource m_banner;
        UnityResource m_map;

        int m_placeInList;
        int m_generatedYearMin;
        int m_generatedYearMax;

        bool m_locked;
        bool m_selectedOnStartup;
        bool m_isGlobe;

        EEra m_age;
        ERegion m_region;

        EMood m_mood;

        public RegionDefinition(AssetBundleInfo _assetBundleInfo)
            : base(_assetBundleInfo) {

        }
        
        public LocaKey NameLocaKey { set { m_nameLocaKey = value;} }
        public LocaKey NameShortLocaKey { set { m_nameShortLocaKey = value;} }
        public LocaKey DateLocaKey { set { m_dateLocaKey = value;} }
        public UnityResource Banner { set { m_banner = value;} }
        public UnityResource Map { set { m_map = value;} }

        public int PlaceInList { set { m_placeInList = value;} }
        /// <summary>
        /// Only Serialize fills it. The getter is private, so nothing outside the class reads it.
        /// </summary>
        public Vector3 MarkerPosition { set; private get;}

        public int GeneratedYearMin { set { m_generatedYearMin = value;} }
        public int GeneratedYearMax { set { m_generatedYearMax = value;} }

        public bool Locked { set { m_locked = value;} }
        public bool SelectedOnStartup { set { m_selectedOnStartup = value;} }
        public CityIdentifier CityIdentifier { set { m_cityIdentifier = value;}}
        public bool Globe { set { m_isGlobe = value;}}

        public EEra Age { set { m_age = value; } }
        public ERegion Region { set { m_region = value; } }

        public EMood Mood { set { m_mood = value; } }
        
        public override void Serialize(DataSerializerBase _s) {
            base.Serialize(_s);

            _s.SerializeDefSafe(ref m_cityIdentifier, "CityIdentifier");
            
            _s.SerializeDefSafe(ref m_nameLocaKey, "NameLocaKey");
            _s.SerializeDefSafe(ref m_nameShortLocaKey, "NameShortLocaKey");
            _s.SerializeDefSafe(ref m_dateLocaKey, "DateLocaKey");
            m_banner.SerializeSafe(_s, "Banner");
            m_map.SerializeSafe(_s, "Map");

            _s.Serialize(ref m_placeInList, "PlaceInList");
            _s.Serialize(ref m_generatedYearMin, "GeneratedYearMin");
            _s.Serialize(ref m_generatedYearMax, "GeneratedYearMax");

            // The block runs when SerializeEnter returns false. The stored Height becomes the
            // vector's z, so X=10, Y=20, Height=5 gives (10, 20, 5), and any missing value counts
            // as 0. SerializeExit runs in both cases.
            if (!_s.SerializeEnter("Position")) {
                float xPos = _s.Deserialize(0.0f, "X");
                float yPos = _s.Deserialize(0.0f, "Y");
                float height = _s.Deserialize(0.0f, "Height");

                MarkerPosition = new Vector3(xPos, yPos, height);
            }
            _s.SerializeExit("Position");

            _s.Serialize(ref m_locked, "Locked");
            _s.Serialize(ref m_selectedOnStartup, "SelectedOnStartup");
            _s.Serialize(ref m_isGlobe, "Globe");

            _s.Serialize(ref m_age, "Age");
            _s.Serialize(ref m_region, "Region");

            _s.Serialize(ref m_mood, "Mood");
        }

        public void ClearCache() {
        }
    }
}

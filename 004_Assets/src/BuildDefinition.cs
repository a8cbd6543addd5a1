/*
 * Holds build and start-up settings: a URI type with a cached URL, debug and feature flags,
 * language choices, avatar and hireling strings, and the build's change list and number. Of the
 * public properties, only ChangeList, BuildNumber and PreferredLanguage can be read from outside,
 * and all three are set only inside the class. The other twenty properties are write-only setters.
 */
using AcierProtocol;
using UnityEngine;

public class BuildDefinition
{
    /// <summary>
    /// Describes which server we should use.
    /// </summary>
    public enum EUriType
    {
        LocalFileSystem,

        ServerIOS,

        ServerIOS_Stable,

        ServerAndroid,

        ServerAndroid_Stable,

        ServerWebPlayer,

        Custom,
    }

    #region Variables

    /// <summary>
    /// The standard XML opening token for a CDATA section.
    /// </summary>
    private const string CdataStartStr = "<![CDATA[";

    private const string CdataEndStr = "]>";

    private EUriType m_uriType;

    private string m_cachedUriUrl;

    private bool m_showConsole;

    private bool m_editorMode;

    private bool m_dontStartLogic;

    private bool m_playIntro;

    private bool m_audioEnabled;

    private bool m_runMissionReloadStressTest;

    private bool m_tagTranslatedText;

    private bool m_useLongestString;

    private bool m_enableCollectionTracker;

    private ELanguages m_language;

    private string m_missionURL;

    private string m_url;

    private string m_Avatar;

    private string m_Hireling;

    private string m_avatarDefinitions;

    private bool m_avatarFixed;

    private bool m_hasUsedDebugAvatarSelection;

    private int m_animusLastMissionMenu;

    private bool m_showBaseName;

    /// <summary>
    /// A const is copied into calling code when that code is compiled, so code in other assemblies
    /// sees a changed path only after it is rebuilt.
    /// </summary>
    public const string IntroMission = "Missions/tutorial_0001.xml";

    #endregion

    public BuildDefinition()
    {
    }

    #region Properties

    /// <summary>
    /// The changelist used to build this version of the game
    /// </summary>

    public string ChangeList { get; private set; }

    public string BuildNumber { get; private set; }

    public string MissionURL
    {
        set
        {
        }
    }

    public bool ShowConsole
    {
        set
        {
        }
    }

    public bool EditorMode
    {
        set
        {
        }
    }

    public bool DontStartLogic
    {
        set
        {
        }
    }

    public bool PlayIntro
    {
        set
        {
        }
    }

    public bool AudioEnabled
    {
        set
        {
        }
    }

    public bool RunMissionReloadStressTest
    {
        set
        {
        }
    }

    public bool TagTranslatedText
    {
        set
        {
        }
    }

    public bool UseLongestString
    {
        set
        {
        }
    }

    public bool EnableCollectionTracker
    {
        set
        {
        }
    }

    public ELanguages Language
    {
        set
        {
        }
    }

    /// <summary>
    /// Unlike Language, which is write-only, this can be read from outside but set only within the
    /// class.
    /// </summary>
    public ELanguages PreferredLanguage { private set; get; }

    public string Avatar
    {
        set
        {
        }
    }

    public string Hireling
    {
        set
        {
        }
    }

    public string AvatarDefinitions
    {
        set
        {
        }
    }

    public bool AvatarFixed
    {
        set
        {
        }
    }

    public bool HasUsedDebugAvatarSelection
    {
        set
        {
        }
    }

    public int AnimusLastMissionMenu
    {
        set
        {
        }
    }

    public bool ShowBaseName
    {
        set
        {
        }
    }

    public EUriType UriType
    {
        set
        {
        }
    }

    public string Url
    {
        set
        {
        }
    }

    #endregion
}

/*
 * Singleton for analytics tracking. Nested record classes describe each tracked event kind, public
 * fields hold those records, and __Internal externs read store, network, app lifecycle and bundle
 * data. One Track method per event kind, plus the mission methods, gives callers a single place to
 * report each event.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.UI;
using Assets.Scripts.UI.Types;
using Assets.Scripts.UI.Utils;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SolraDor;
using SolraDor.Utils;


public class TrackingManager : Singleton<TrackingManager>
{
	#region Types
	
	/// <summary>
	/// Each nested class holds the fields of one event record. The fields default to empty strings,
	/// false or zero, so a new record has no null strings.
	/// </summary>
	public class CAnimusUserflow
	{
		public string action = "";
	}

	public class CError
	{
		public string errorType = "";
		public string errorCode = "";
	}

	public class CPushNotification
	{
		public bool isLocallyTriggered = false;
	}

	public class CAchievementUnlocked
	{
		public string achievementId = "";
	}

	public class CShopVisit
	{
		public bool isShopOpened = false;
	}

	public class CShopCategoryVisit
	{
		public bool isCategoryOpened  = false;
		/// <summary>
		/// This is the enum's zero value, cast directly, so it compiles whether or not a member is
		/// named 0.
		/// </summary>
		public AcierProtocol.EShopCategory categoryType = (AcierProtocol.EShopCategory)0;
	}

	public class CFactionHired
	{
		public string factionId = "";
	}

	public class CDamageInflicted
	{
		public float damage = 0.0f;
	}

	public class CHidingSpotUsed
	{
		public EHidingSpotFlags hidingSpotFlag = EHidingSpotFlags.Haystack;
	}

	/// <summary>
	/// These fields match TrackKills' five parameters one for one.
	/// </summary>
	public class CKill
	{
		public bool isAssassination = false;
		public bool isCleanAssassination = false;
		public string assassinationType = "";
		public string enemyType = "";
		public string killedBySkillType = "";
	}

	public class CSkillUsed
	{
		public string skillId = "";
	}
	
	#endregion

	#region Values

	/// <summary>
	/// m_startTimeInMs uses milliseconds as a long, the same unit and type the native time getters
	/// return.
	/// </summary>
	private long m_startTimeInMs = 0;
	private bool m_isAnimusOpen = false;
	private bool m_isShopCategoryOpen = false;
	private AcierProtocol.EShopCategory m_currentShopCategoryOpened = (AcierProtocol.EShopCategory)0;

    #endregion

    #region Lists
	
	/// <summary>
	/// None of these has an initializer here, so code that adds records must make sure the list
	/// exists first.
	/// </summary>
	public List<CAnimusUserflow> animusUserflowList;
	public List<CError> errorList;
	public List<CPushNotification> notificationsList;
	public List<CAchievementUnlocked> achievementUnlockedList;
	public List<CShopVisit> shopVisitorsList;
	public List<CShopCategoryVisit> shopCategoryList;
	/// <summary>
	/// Unlike the lists, this is a single record, so only one hired faction is held at a time.
	/// </summary>
	public CFactionHired factionHired;
	public List<CDamageInflicted> damageInflictedList;
	public List<CHidingSpotUsed> hidingSpotUsedList;
	public List<CKill> killsList;
	public List<CSkillUsed> skillsUsedList;
	
	#endregion
	
	#region Some native methods

	/// <summary>
	/// "__Internal" binds each extern to native code linked into the player itself, not to a
	/// separate library.
	/// </summary>
	[DllImport( "__Internal" )]
	private static extern string _GetStoreCountry();

	[DllImport( "__Internal" )]
	private static extern string _GetDataCarrierName();

	[DllImport( "__Internal" )]
	private static extern string _GetRadioAccessTechnology();

	[DllImport( "__Internal" )]
	private static extern long _GetFinishLaunchingTimeInMs();

	[DllImport( "__Internal" )]
	private static extern long _GetDidBecomeActiveTimeInMs();

	[DllImport( "__Internal" )]
	private static extern long _GetWillResignActiveTimeInMs();

	[DllImport( "__Internal" )]
	private static extern long _GetDidEnterBackgroundTimeInMs();

	[DllImport( "__Internal" )]
	private static extern long _GetWillEnterForegroundTimeInMs();

	[DllImport( "__Internal" )]
	private static extern long _GetWillTerminateTimeInMs();

	[DllImport( "__Internal" )]
	private static extern string _GetBundleVersion();

	#endregion
	
	#region Events

	/// <summary>
	/// Each Track method takes exactly the values of its record class; for example,
	/// TrackErrorEncountered's type and code match CError.
	/// </summary>
	public void TrackAchievementUnlocked( string _achievementId )
	{
	}

	public void TrackAnimusOpened()
	{
	}

	public void TrackAnimusClosed()
	{
	}

	public void TrackAnimusUserflow( string _userAction )
	{
	}

	public void TrackCDNDownloadStarted()
	{
	}

	public void TrackCDNDownloadFinished()
	{
	}

	public void TrackCDNDownloadInstalled()
	{
	}

	public void TrackDamageInflicted( float _dmg )
	{
	}

	public void TrackDeaths()
	{
	}

	public void TrackErrorEncountered( string _errorType, string _errorCode )
	{
	}

	public void TrackExposedStateStart()
	{
	}

	public void TrackExposedStateEnd()
	{
	}

	public void TrackFactionHired( string _factionId )
	{
	}

	public void TrackHealingUsed()
	{
	}

	public void TrackHidingSpotUsed( EHidingSpotFlags _hidingSpotFlag )
	{
	}

	public void TrackKills( bool _isAssassination, bool _isCleanAssassination, string _assassinationType, string _enemyType, string _killedBySkillType )
	{
	}

	public void TrackNotEnouchCreditsPopup()
	{
	}

	public void TrackPushNotifications( bool _isLocallyTriggered )
	{
	}

	public void TrackReviveUsed()
	{
	}

	public void TrackRoofStart()
	{
	}

	public void TrackRoofEnd()
	{
	}

	public void TrackSkillUsed( string _skillId )
	{
	}

	/* Analytic::ShopVisit Open && Close */
	public void TrackShopVisits( bool _isOpen )
	{
	}

	/* Analytic::ShopCategoryVisit Open && Close */
	public void TrackShopCategoryVisits( bool _isOpen, AcierProtocol.EShopCategory _categoryType )
	{
	}

	public void TrackSupportContact()
	{
	}

	/* Analytic::Performance::MissionTimer && Analytic::UserFlow::MissionStarted */
	public void MissionStarted()
	{
    }

    public void MissionFinishedSuccessfully()
    {
    }

    /* Analytic::MissionFailed */
    public void MissionFailed()
    {
    }
    #endregion
}

using static FensaZa.Provider.MissionList;
using static Assets.Scripts.Mission.SceneLoader;
using SharedDataLib.Mission;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Utils;
using UnityEngine;
using Assets.Scripts.Mission;

public class TestMissionReload : MonoBehaviour
{
	#region Public

	public float TimeSecMissionLoaded { get; private set; }

	public float TimeSecStayingInMission { get; private set; }

	public int CountMissionLoad { get; private set; }

	public int CountAnimusLoad { get; private set; }

	public int CurrentMissionIndex { get; private set; }

	#endregion

	#region MonoBehaviour

	private void Start()
	{
		m_rcText = new Rect( 0f , 0f , Screen.width * 0.5f , Screen.height );

#if UNITY_EDITOR
		MissionTimerActive = true;
#endif
		// Limitation to 2 first missions.
		MissionList = MissionManager.Instance.MissionList.Where( item => item.MissionType == MissionType.Mission ).Take( 2 ).ToList();
		
		NextMissionToLoad = MissionList[ CurrentMissionIndex % MissionList.Count ];
	}

	private void Update()
	{
		if ( MissionTimerActive )
		{
			TimeSecMissionLoaded += Time.deltaTime;
			TimeSecStayingInMission += Time.deltaTime;
		}

		switch ( LoadingModule.Instance.CurrentLoadingStep )
		{
			case ELoadingStep.WaitingAnimus:
			case ELoadingStep.LoadingMission:
			case ELoadingStep.LoadingSpawn:
				break;

			default:
				MissionTimerActive = false;
				break;
		}
	}

	private void OnSwitchToNextMission( MissionDesc _desc )
	{
		++CurrentMissionIndex;
		
		NextMissionToLoad = MissionList[ CurrentMissionIndex % MissionList.Count ];

		// Switch to Animus
		++CountAnimusLoad;
	}

	public void OnGUI()
	{
		IEnumerable<ELoadingStep> values = ( ELoadingStep[] )Enum.GetValues( typeof( ELoadingStep ) );

		string str = values.Aggregate( "", ( current, next ) => current + string.Format( "\n{0}", next ) );

		GUI.Label( m_rcText , string.Format( "Mission Count : {0} | Current Mission Scene ( Index = {5} , Name = {4} )" + 
		                                     "\nMission Load : {1}" + 
											 "\nAnimus Load : {2}" + 
											 "\nMission Time : {3}sec" +
											 "\n\nMission Load Steps : {6}", MissionList.Count,
											 CountMissionLoad,
											 CountAnimusLoad,
											 TimeSecStayingInMission,
											 MissionList[ CurrentMissionIndex % MissionList.Count ].DisplayName,
											 MissionList[ CurrentMissionIndex % MissionList.Count ].LevelIndex, str ) );
	}

	#endregion

	#region public

	private bool MissionTimerActive
	{
		get
		{
			return m_MissionTimerActive;
		}
		set
		{
			if ( m_MissionTimerActive == value )
			{
				return;
			}

			m_MissionTimerActive = value;

			if ( m_MissionTimerActive )
			{
				++CountMissionLoad;
			}
		}
	}

	private const string c_scCameraInFirstLevel = "CameraInitial";
	#endregion

	#region Private

	private FensaZa.Provider.MissionList.MissionDescExt NextMissionToLoad
	{
		set
		{
			m_NextMissionToLoad = value;

			LoadingModule.Instance.LaunchGameMission( m_NextMissionToLoad.LevelIndex , c_scCameraInFirstLevel , null , OnSwitchToNextMission , false , false );
		}
	}

	private List<FensaZa.Provider.MissionList.MissionDescExt> MissionList
	{
		get
		{
			return m_MissionList;
		}
		set
		{
			m_MissionList = value;
			CurrentMissionIndex = 0;  //! reset CurrentMissionIndex.
		}
	}

	#endregion

	#region Field

	private int m_count;
	private Rect m_rcText;

	private float m_TimeSecMissionLoaded = 0f;
	private float m_TimeSecStayingInMission = 0f;
	private int m_CountMissionLoad = 0;
	private int m_CountAnimusLoad = 0;

	private bool m_MissionTimerActive = false;

	private FensaZa.Provider.MissionList.MissionDescExt m_NextMissionToLoad = null;
	private List<FensaZa.Provider.MissionList.MissionDescExt> m_MissionList = null;

	#endregion
}

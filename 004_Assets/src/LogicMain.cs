/*
 * Static hub of the mission logic: it owns the entity manager, game logic, job executor and turn
 * handler. The static constructor creates the turn handler and registers the per-turn callbacks
 * and the singletons before any member is used. OnMissionLoad marks loading and records the
 * mission type. OnMissionLoaded initializes entities, flushes the executor, restarts turns from
 * Time.time, initializes notoriety and seeds the random generator on first use, and InitPlayer
 * builds and registers the player entity. UpdateFrame advances entities, game logic and jobs for
 * one frame, ExecuteTurns runs the due turns, and OnMissionUnloaded stops the logic.
 */
using System;
using Assets.Scripts.Mission.Logic.Components.HourBasedReset;
using Assets.Scripts.Mission.Logic.Entities.Spawn;
using Assets.Scripts.Mission.Logic.Interfaces;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.MissionManagement;
using Assets.Scripts.Mission.UI.Combat.Effects.EffectPools;
using SharedBaseLib.Logging;
using SharedBaseLib.System;
using UnityEngine;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using static Assets.Scripts.Mission.Logic.Components.Vision;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.ApplicationLogic;
using Assets.Scripts.Mission.Logic.States;
using Assets.Scripts.Mission.Utilities;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.UI.Combat;
using Assets.Scripts.Mission.Logic.Stats;
using AcierProtocol;

public static partial class LogicMain
{
    private static readonly EntityManager m_entityManager = new EntityManager();
    private static readonly GameLogic m_gameLogic = new GameLogic();
    private static readonly LogicExecutor m_logicExecutor = new LogicExecutor();
    /// <summary>
    /// Assigned in the static constructor, which runs after the field initializers, so it is set
    /// before any member can use it.
    /// </summary>
    private static readonly TurnHandler m_turnHandler = null;
    private static CombatController m_CombatController = null;

    private static bool m_IsLoading;
    /// <summary>
    /// TurnDuration of 0.1 s and TurnsPerSecond of 10 describe the same rate, so change them
    /// together.
    /// </summary>
    public const float TurnDuration = 0.1f;
    public const int TurnsPerSecond = 10;

    /// <summary>
    /// The turn the logic is in (0 before the turn handler runs).
    /// </summary>
    public static int CurrentTurn
    {
        get { return m_turnHandler != null ? m_turnHandler.CurrentTurn : 0; }
    }
    static bool isRunning;
    public static bool IsRunning
    {
        get { return isRunning; }
        private set { isRunning = value; }
    }
    /// <summary>
    /// Applied to Time.timeScale at the start of each UpdateFrame, so a new value takes effect on
    /// the next call.
    /// </summary>
    private static float m_globalTimeScale = 1f;

    public static float GlobalTimeScale
    {
        set { m_globalTimeScale = value; }
    }
    static EMissionType missionType;
    public static EMissionType MissionType
    {
        get { return missionType; }
        private set { missionType = value; }
    }

    static GameObject player;
    public static GameObject Player
    {
        get { return player; }
        private set 
        { 
            player = value; 
        }
    }
    static PlayerCharacter playerEntity;
    public static PlayerCharacter PlayerEntity
    {
        get { return playerEntity; }
        private set { playerEntity = value; }
    }

    static GameObject hireling;
    public static GameObject Hireling
    {
        get { return hireling; }
        private set 
        { 
            hireling = value;
        }
    }

    private static Random32 random;
    public static Random32 Random
    {
        get
        {
            return random;
        }
        private set
        {
            random = value;
        }
    }

    public static void OnMissionLoad(EMissionType _missionType)
    {
        m_IsLoading = true;
        MissionType = _missionType;
    }

    public static void OnMissionLoaded()
    {
        m_IsLoading = false;
        IsRunning = true;
        m_entityManager.Initialize();
        // Jobs left from an earlier mission run immediately and queued ones are filed, all before
        // turns restart.
        m_logicExecutor.Reset();
        // Turns are counted from Unity's current Time.time.
        StartTurns(Time.time);

        Singletons.Get<INotorietyCalculator>().Initialize();

        // The generator is created only on the first load, so later missions continue its sequence
        // instead of reseeding it.
        if (random == null)
            random = new Random32(1337);

        MemoryDebug.Snapshot("LogicMain.OnMissionLoaded");
    }

    public static void OnMissionUnloaded()
    {
        IsRunning = false;
        LayoutCameraTeleportManager.RemoveAllActiveTeleport();
        // the messages the mission's entities left unread go with it (an NPC's last awareness would alert the next player)
        SolraDor.Messenger.EventManager.Broadcaster.Clear();
    }

    public static void InitPlayer(GameObject _go)
    {
        Player = _go;

        // This assigns the static field directly; the local named player below hides the static
        // GameObject field, so within this method player means the component set.
        playerEntity = new PlayerCharacter();

        // The entity manager is initialized before the player is built and added; FinalizeEntities
        // comes last, once the player has its state.
        m_entityManager.Initialize();
        var player = new PlayerComponentSet(playerEntity);
        LogicComponentHelper.AttachSharedComponents(playerEntity);
        LogicComponentHelper.AttachPlayerComponents(player);
        playerEntity.AttachGameObject(_go.AddComponent<EntityWrapperComponent>());

        // The player cannot be selected and loses its selection icon before it is registered.
        playerEntity.Params.IsSelectable = false;
        playerEntity.DetachSelectionIcon();
        m_entityManager.AddEntity(playerEntity);
        
        playerEntity.AddState(new PlayerMoveBackwardsState());

        m_entityManager.FinalizeEntities();
    }

    public static void UpdateFrame(float _timeDelta)
    {
        Time.timeScale = m_globalTimeScale;

        // Entities update first, then the game logic, then due jobs, and only after all of them
        // each character finalizes its states.
        m_entityManager.UpdateFrame();
        m_gameLogic.UpdateFrame();
        m_logicExecutor.UpdateFrame();

        // IterateCharacters walks a copy of the entity list, so finalizing states may add or
        // remove entities.
        foreach (var character in IterateCharacters())
            character.FinalizeStatesUpdate();

        HourResetManager.Update(_timeDelta);
        ParticleEffectPool.Update(_timeDelta);
    }

    public static void Initialize()
    {
        EffectsBuilder.Initialize();

        // This has to happen after every context has registered its calls.
        Singletons.Get<ApplicationContext>().InitProperties();
        Singletons.Get<LogicInterfaceModule>().InitProperties();

        PatrolManager.Initialize();
    }

    public static void AddJob(ILogicExecutorJob _job)
    {
        m_logicExecutor.AddJob(_job);
    }

    #region The logic clock: the turn handler, game time and turn, the registered entities

    static LogicMain()
    {
        m_turnHandler = new TurnHandler(TurnDuration);
        // the turn is known everywhere before the entities run it
        Persistables.Register(() => EventSystem.s_Turn = m_turnHandler.CurrentTurn);
        Persistables.Register(m_entityManager.UpdateTurn);
        Singletons.Register<IEntityManager>(m_entityManager);
        Singletons.Register<INotorietyCalculator>(new NotorietyCalculator());
        Singletons.Register<ApplicationContext>(new ApplicationContext());
        Singletons.Register<LogicInterfaceModule>(new LogicInterfaceModule());
    }

    /// <summary>
    /// The game time of the current frame
    /// </summary>
    public static float GameTime
    {
        get { return m_turnHandler.GameTime; }
    }

    /// <summary>
    /// The game time at which the last turn ran
    /// </summary>
    public static float LastTurnTime
    {
        get { return m_turnHandler.LastTurnTime; }
    }

    /// <summary>
    /// The registered entities, in id order
    /// </summary>
    public static System.Collections.Generic.IEnumerable<IEntity> Entities
    {
        // Returns a copy, so callers may add or remove entities while iterating it.
        get { return m_entityManager.Entities.ToArray(); }
    }

    /// <summary>
    /// The registered entity with this id, or null
    /// </summary>
    public static IEntity GetEntity(EntityId _id)
    {
        return m_entityManager.GetEntity(_id);
    }

    /// <summary>
    /// Gives a level's entity its id; it is registered with the next entities (the player's)
    /// </summary>
    public static void AddEntity(Entity _entity)
    {
        m_entityManager.AddEntity(_entity);
    }

    /// <summary>
    /// Starts counting turns from the current game time
    /// </summary>
    internal static void StartTurns(float _time)
    {
        // The handler is reset before it is restarted at the given time.
        m_turnHandler.Reset();
        m_turnHandler.StartAt(_time);
    }

    /// <summary>
    /// Runs the turns that are due by the current game time (the player's id is kept up to date for them)
    /// </summary>
    internal static void ExecuteTurns()
    {
        // The player id is refreshed before the turns run, and is InvalidId when there is no
        // player.
        m_entityManager.PlayerEntityId = playerEntity != null ? playerEntity.Id : EntityId.InvalidId;
        int turn;
        // Execute is called again after each call that moves CurrentTurn on, so several overdue
        // turns run in one call, and the loop stops after the first call that leaves the turn
        // unchanged. If three turns are due and each Execute advances one, the loop makes four
        // calls.
        do
        {
            turn = m_turnHandler.CurrentTurn;
            m_turnHandler.Execute();
        }
        while (turn != m_turnHandler.CurrentTurn);
    }

    private static System.Collections.Generic.IEnumerable<Character> IterateCharacters()
    {
        // Iterates a copy of the entity list, so callers may add or remove entities while going
        // through the characters.
        foreach (IEntity entity in m_entityManager.Entities.ToArray())
        {
            Character character = entity as Character;
            if (character != null)
            {
                yield return character;
            }
        }
    }

    #endregion
}

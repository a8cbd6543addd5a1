using System.Collections.Generic;
using Assets.Scripts.Mission.ApplicationLogic;
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Interfaces;

/// <summary>
/// The logic clock of <see cref="LogicMain"/>: its turn handler, the game time and turn, the registered entities
/// </summary>
public static partial class LogicMain
{
    static LogicMain()
    {
        m_turnHandler = new TurnHandler(TurnDuration);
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
    public static IEnumerable<IEntity> Entities
    {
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
    /// Starts counting turns from the current game time
    /// </summary>
    internal static void StartTurns(float _time)
    {
        m_turnHandler.Reset();
        m_turnHandler.StartAt(_time);
    }

    /// <summary>
    /// Runs the turns that are due by the current game time (the player's id is kept up to date for them)
    /// </summary>
    internal static void ExecuteTurns()
    {
        m_entityManager.PlayerEntityId = playerEntity != null ? playerEntity.Id : EntityId.InvalidId;
        int turn;
        do
        {
            turn = m_turnHandler.CurrentTurn;
            m_turnHandler.Execute();
        }
        while (turn != m_turnHandler.CurrentTurn);
    }

    private static IEnumerable<Character> IterateCharacters()
    {
        foreach (IEntity entity in m_entityManager.Entities.ToArray())
        {
            Character character = entity as Character;
            if (character != null)
            {
                yield return character;
            }
        }
    }
}

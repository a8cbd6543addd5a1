using Assets.Scripts.UI.Utils;
using UnityEngine;

/// <summary>
/// The game's logic per frame: runs the logic turns that are due, counting from its first frame
/// </summary>
public class GameLogic : BehaviourSingleton<GameLogic>
{
    private bool m_IsStarted;

    /// <summary>
    /// The game logic made with new (by LogicMain) is the one Instance.
    /// </summary>
    public GameLogic()
    {
        HoldAsInstance();
    }

    /// <summary>
    /// Whether the mission being played is a tutorial one.
    /// </summary>
    public bool InTutorial { get; set; }

    /// <summary>
    /// The logic of the mission being played.
    /// </summary>
    public MissionLogic Mission
    {
        get { return MissionLogic.Instance; }
    }

    public void UpdateFrame()
    {
        // First frame only: turns are counted from this frame's time, and StartTurns must run
        // before the first ExecuteTurns.
        if (!m_IsStarted)
        {
            m_IsStarted = true;
            LogicMain.StartTurns(Time.time);
        }
        LogicMain.ExecuteTurns();
    }
}

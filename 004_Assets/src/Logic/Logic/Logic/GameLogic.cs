using UnityEngine;

/// <summary>
/// The game's logic per frame: runs the logic turns that are due, counting from its first frame
/// </summary>
public class GameLogic
{
    private bool m_IsStarted;

    public void UpdateFrame()
    {
        if (!m_IsStarted)
        {
            m_IsStarted = true;
            LogicMain.StartTurns(Time.time);
        }
        LogicMain.ExecuteTurns();
    }
}

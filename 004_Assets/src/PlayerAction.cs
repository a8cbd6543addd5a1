/// <summary>
/// An input of the player: which action, from which kind of input, and the code of the button released.
/// </summary>
public class PlayerAction
{
    public enum E_Action
    {
        /// <summary>
        /// none is value 0, so a new PlayerAction starts with no action.
        /// </summary>
        none
    }

    public enum E_Type
    {
        touch,
        gamepad
    }

    public E_Action m_id;

    public E_Type m_type;

    public int m_codeUp;
}

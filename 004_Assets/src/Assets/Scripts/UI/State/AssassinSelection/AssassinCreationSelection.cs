using static AcierProtocol.Assassin;

namespace Assets.Scripts.UI.State.AssassinSelection
{
  public class AssassinCreationSelection
  {
    private bool m_validType;

    private EClassTypeId m_avatarType;

    /// <summary>The class chosen for the assassin to create, while one is.</summary>
    public bool Valid
    {
      get { return m_validType; }
    }

    /// <summary>
    /// Setting a type marks the selection valid. Clear resets only the validity, and the last type
    /// stays readable.
    /// </summary>
    public EClassTypeId AvatarType
    {
      get { return m_avatarType; }
      set
      {
        m_validType = true;

        m_avatarType = value;
      }
    }

    public void Clear()
    {
      m_validType = false;
    }
  }
}

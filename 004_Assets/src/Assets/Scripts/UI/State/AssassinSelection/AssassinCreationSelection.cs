using static AcierProtocol.Assassin;

namespace Assets.Scripts.UI.State.AssassinSelection
{
  public class AssassinCreationSelection
  {
    private bool m_validType;

    private EClassTypeId m_avatarType;

    public EClassTypeId AvatarType
    {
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

using System.Collections.Generic;
using AcierProtocol;

namespace Assets.Scripts.UI.SocialScreen
{
  /// <summary>
  /// A list of the user's friends as the friend screen shows it, and how many friends the user may have.
  /// </summary>
  public class FriendListResponse
  {
    /// <summary>The friends by key: key 1 is kept for the user himself, the friends follow from 2 in their order.</summary>
    public readonly Dictionary<int, FriendProfile> m_friends = new Dictionary<int, FriendProfile>();

    public int m_friendLimit;

    /// <summary>The list of the friends; _fromServer is false for a list built from the cached profile.</summary>
    public FriendListResponse(List<FriendProfile> _friends, bool _fromServer)
    {
      for (int i = 0; i < _friends.Count; ++i)
      {
        m_friends.Add(i + 2, _friends[i]);
      }
    }
  }
}

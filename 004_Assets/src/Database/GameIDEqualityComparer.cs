using System.Collections.Generic;

namespace Database
{
    /// <summary>Game ids are equal when their hashes are.</summary>
    public class GameIDEqualityComparer : IEqualityComparer<GameID>
    {
        public bool Equals(GameID _a, GameID _b)
        {
            return _a.Guid == _b.Guid;
        }

        public int GetHashCode(GameID _id)
        {
            // The hash itself is the hash code, in step with Equals comparing hashes.
            return _id.Guid;
        }
    }
}

using Database;
using UnityEngine;

namespace Assets.Scripts.Database.Hack
{
    /// <summary>
    /// Finds the objects that the game database's entries stand for.
    /// </summary>
    public class DataExplorer
    {
        /// <summary>
        /// The accessory (hat...) of the id: a copy of the hairpiece's model; null when the id names none.
        /// </summary>
        public GameObject GetAccessoire(GameID _gameID)
        {
            // A null id, no database, or an entry that isn't a hairpiece all give null.
            HairpieceDef hairpiece = !_gameID.IsNull && GameDB.Instance != null ? GameDB.Instance.GetEntry(_gameID) as HairpieceDef : null;
            if (hairpiece == null)
            {
                return null;
            }
            // Each call makes a new GameObject named after the hairpiece; destroying it is left to
            // the caller.
            return new GameObject(hairpiece.Name);
        }
    }
}

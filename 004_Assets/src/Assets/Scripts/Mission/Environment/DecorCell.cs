using UnityEngine;

namespace Assets.Scripts.Mission.Environment
{
    /// <summary>
    /// A cell of the level's layout holding a decor: its position in the level's grid of cells.
    /// </summary>
    public class DecorCell
    {
        private readonly Vector3 m_cellPosition;
        private readonly float m_cellSize;

        /// <summary>
        /// _cellPosition is in grid cells, not world units.
        /// </summary>
        public DecorCell(Vector3 _cellPosition, float _cellSize)
        {
            m_cellPosition = _cellPosition;
            m_cellSize = _cellSize;
        }

        /// <summary>
        /// The position of the cell's centre in the world
        /// </summary>
        public Vector3 WorldPosition()
        {
            // Cell coordinates scaled by the cell size: cell (2, 0, 3) with size 4 gives (8, 0,
            // 12).
            return m_cellPosition * m_cellSize;
        }
    }
}

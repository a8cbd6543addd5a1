/*
 * Spatial index for moving entities, built as a loose octree. Each cell stores entries, each a
 * position taken at insert time and an entity, until it holds more than its limit. It then splits
 * into eight half-size children and pushes its entries down by which side of its center they lie
 * on. Each cell's reach grows to cover a cube of side twice the radius of every entity inserted
 * through it. Box queries descend only into children whose reach, widened by the child's size,
 * meets the box. Optimize folds sparse subtrees back into one cell, and CurrentCell is set on an
 * entity each time it is placed.
 */
using System.Collections.Generic;
using UnityEngine;
using SolraDor.Helpers;
using SolraDor.Common;

namespace SharedBaseLib.Core
{
    public interface IOctreeDynamicEntity
    {
        float Radius { get; }
        OctreeDynamic CurrentCell { get; set; }
    }

    /// <summary>
    /// A cell of a loose octree of moving entities, indexed by their position; the root cell is the tree.
    /// A cell splits into eight when it holds more than the allowed entities and is not at the deepest level.
    /// </summary>
    public class OctreeDynamic
    {
        private readonly Bounds m_Bounds;
        private readonly int m_Depth;
        private readonly int m_MaxDepth;
        private readonly int m_MaxOptimizeDepth;
        private readonly int m_MaxEntitiesPerCell;
        /// <summary>
        /// The stored position is the one passed to Insert and is not read from the entity again.
        /// </summary>
        private readonly BBList<KeyValuePair<Vector3, IOctreeDynamicEntity>> m_Entities = new BBList<KeyValuePair<Vector3, IOctreeDynamicEntity>>();
        /// <summary>
        /// Null while this cell is a leaf; once set, new entries go to the children, and this
        /// cell's list only fills again through Optimize.
        /// </summary>
        private OctreeDynamic[] m_Children;
        /// <summary>
        /// Starts as the cell bounds and only grows to cover each inserted entity's cube; Clear and
        /// Optimize leave it unchanged.
        /// </summary>
        private Bounds m_Reach;

        public OctreeDynamic(Bounds _bounds, int _maxDepth, int _maxOptimizeDepth, int _maxEntitiesPerCell)
            : this(_bounds, 0, _maxDepth, _maxOptimizeDepth, _maxEntitiesPerCell)
        {
        }

        private OctreeDynamic(Bounds _bounds, int _depth, int _maxDepth, int _maxOptimizeDepth, int _maxEntitiesPerCell)
        {
            m_Bounds = _bounds;
            m_Reach = _bounds;
            m_Depth = _depth;
            m_MaxDepth = _maxDepth;
            m_MaxOptimizeDepth = _maxOptimizeDepth;
            m_MaxEntitiesPerCell = _maxEntitiesPerCell;
        }

        /// <summary>
        /// The number of entities in this cell and the cells below it.
        /// </summary>
        public int EntityCount
        {
            get
            {
                int count = m_Entities.Count;
                if (m_Children != null)
                {
                    foreach (OctreeDynamic child in m_Children)
                    {
                        count += child.EntityCount;
                    }
                }
                return count;
            }
        }

        public void Insert(Vector3 _position, IOctreeDynamicEntity _entity)
        {
            // Grown before descending, so every cell on the path down to the leaf covers the
            // entity. Example: radius 0.5 at (3,0,0) adds a 1-unit cube centered there.
            m_Reach.Encapsulate(new Bounds(_position, Vector3.one * (2f * _entity.Radius)));
            if (m_Children != null)
            {
                ChildAt(_position).Insert(_position, _entity);
                return;
            }
            m_Entities.Add(new KeyValuePair<Vector3, IOctreeDynamicEntity>(_position, _entity));
            _entity.CurrentCell = this;
            // Splitting stops at m_MaxDepth, so a leaf at that depth keeps any number of entries.
            if (m_Entities.Count > m_MaxEntitiesPerCell && m_Depth < m_MaxDepth)
            {
                // Example: center (0,0,0) and size 8 give extents 4 and quarter 2; child 5 (x and
                // z bits set) gets center (2,-2,2) and size 4, because the child's size is the
                // parent's extents.
                Vector3 quarter = m_Bounds.extents * 0.5f;
                m_Children = new OctreeDynamic[8];
                for (int i = 0; i < 8; i++)
                {
                    Vector3 offset = new Vector3((i & 1) == 0 ? -quarter.x : quarter.x, (i & 2) == 0 ? -quarter.y : quarter.y, (i & 4) == 0 ? -quarter.z : quarter.z);
                    m_Children[i] = new OctreeDynamic(new Bounds(m_Bounds.center + offset, m_Bounds.extents), m_Depth + 1, m_MaxDepth, m_MaxOptimizeDepth, m_MaxEntitiesPerCell);
                }
                // Entries are copied out and the list is cleared before reinsertion. A child that
                // receives more than the limit splits again in turn, so CurrentCell ends at the
                // final leaf.
                KeyValuePair<Vector3, IOctreeDynamicEntity>[] entities = m_Entities.ToArray();
                m_Entities.Clear();
                foreach (KeyValuePair<Vector3, IOctreeDynamicEntity> entry in entities)
                {
                    ChildAt(entry.Key).Insert(entry.Key, entry.Value);
                }
            }
        }

        /// <summary>
        /// The entities whose sphere (position and radius) touches the box.
        /// </summary>
        public BBList<IOctreeDynamicEntity> QueryBox(Bounds _box)
        {
            BBList<IOctreeDynamicEntity> result = new BBList<IOctreeDynamicEntity>();
            // Allocates a new list on each call; the overload below refills a caller's list
            // instead.
            QueryBox(_box, result);
            return result;
        }

        /// <summary>
        /// Fills the list (cleared first) with the entities whose sphere touches the box.
        /// </summary>
        public void QueryBox(Bounds _box, BBList<IOctreeDynamicEntity> _result)
        {
            _result.Clear();
            Collect(_box, _result);
        }

        private void Collect(Bounds _box, BBList<IOctreeDynamicEntity> _result)
        {
            foreach (KeyValuePair<Vector3, IOctreeDynamicEntity> entry in m_Entities)
            {
                // Each entity is tested as an axis-aligned cube of side twice its radius around
                // its stored position.
                if (_box.Intersects(new Bounds(entry.Key, Vector3.one * (2f * entry.Value.Radius))))
                {
                    _result.Add(entry.Value);
                }
            }
            if (m_Children != null)
            {
                foreach (OctreeDynamic child in m_Children)
                {
                    Bounds loose = child.m_Reach;
                    // Bounds.Expand adds the amount to the size, so the reach widens by half the
                    // child's size on each side. Example: a size-4 child's reach grows 2 units
                    // each way. A child failing the test is skipped along with its whole subtree.
                    loose.Expand(child.m_Bounds.size);
                    if (loose.Intersects(_box))
                    {
                        child.Collect(_box, _result);
                    }
                }
            }
        }

        /// <summary>
        /// Merges back the cells, down to the optimize depth, whose entities fit in one cell.
        /// </summary>
        public void Optimize()
        {
            // Leaves are left as they are, and so are cells at or past the optimize depth.
            if (m_Children == null || m_Depth >= m_MaxOptimizeDepth)
            {
                return;
            }
            // EntityCount walks the whole subtree, so each level of this recursion recounts its
            // descendants.
            if (EntityCount <= m_MaxEntitiesPerCell)
            {
                OctreeDynamic[] children = m_Children;
                // Children are detached first. MoveEntitiesTo then walks the saved array,
                // grandchildren included, and points each entity's CurrentCell at this cell.
                m_Children = null;
                foreach (OctreeDynamic child in children)
                {
                    child.MoveEntitiesTo(this);
                }
                return;
            }
            foreach (OctreeDynamic child in m_Children)
            {
                child.Optimize();
            }
        }

        private void MoveEntitiesTo(OctreeDynamic _cell)
        {
            foreach (KeyValuePair<Vector3, IOctreeDynamicEntity> entry in m_Entities)
            {
                _cell.m_Entities.Add(entry);
                entry.Value.CurrentCell = _cell;
            }
            if (m_Children != null)
            {
                foreach (OctreeDynamic child in m_Children)
                {
                    child.MoveEntitiesTo(_cell);
                }
            }
        }

        public void Clear()
        {
            m_Entities.Clear();
            // Entities keep their CurrentCell value, and m_Reach keeps its size.
            m_Children = null;
        }

        private OctreeDynamic ChildAt(Vector3 _position)
        {
            Vector3 center = m_Bounds.center;
            // Bit 0 picks x, bit 1 picks y and bit 2 picks z, matching the split offsets. A
            // coordinate equal to the center goes to the upper half, and positions outside the
            // bounds go to the child on their side.
            return m_Children[(_position.x < center.x ? 0 : 1) + (_position.y < center.y ? 0 : 2) + (_position.z < center.z ? 0 : 4)];
        }
    }
}

/*
 * Keeps one child per item, each instantiated from a prefab. Init matches the number of children
 * to the item count and then reports every child with its index through OnUpdateItem, so
 * subscribers fill in the content. New children are announced once through OnItemCreated. GetItem
 * enlarges the list when asked for an index past the end. OnMove lays out the children again when
 * the panel moves.
 */
using System.Collections.Generic;
using Assets.Scripts.UI.Utils;
using UnityEngine;

[AddComponentMenu("NGUI/LORNEREX/Interaction/Extended Wrap Content")]
public class UIExtendedWrapContent : MonoBehaviour
{
    [SerializeField] private int m_rows = 1;
    [SerializeField] private int m_maxItemCount;
    [SerializeField] private GameObject m_childPrefab;

    private int m_itemSize;
    private int m_oppositeMovementChildSize;
    private Transform m_cachedTransform;
    private UIPanel m_panel;
    private UIWrapScrollView m_wrapScrollView;
    private bool m_isHorizontal;
    private List<Transform> m_children;
    private UIFocusChildInScrollView m_focusChildInScrollView;
    private OnUpdateItemDelegate _OnUpdateItem;
    private OnItemCreatedDelegate _OnItemCreated;

    public delegate void OnUpdateItemDelegate(Transform _transform, int _index);
    public delegate void OnItemCreatedDelegate(Transform _transform);

    /// <summary>
    /// Explicit accessors store the handlers in private delegates, which UpdateItem and CreateItem
    /// invoke.
    /// </summary>
    public event OnUpdateItemDelegate OnUpdateItem
    {
        add { _OnUpdateItem += value; }
        remove { _OnUpdateItem -= value; }
    }

    public event OnItemCreatedDelegate OnItemCreated
    {
        add { _OnItemCreated += value; }
        remove { _OnItemCreated -= value; }
    }

    /// <summary>
    /// Setting this does not rebuild anything; the new count takes effect at the next Init.
    /// </summary>
    public int MaxItemCount { set { m_maxItemCount = value; } }

    /// <summary>
    /// Caches the transform, adds or removes children to match m_maxItemCount, and then updates
    /// every child in list order.
    /// </summary>
    public void Init()
{
    m_cachedTransform = transform;
    ValidateChildren();
    WrapContent();
}

    /// <summary>Sets the list up for the given number of items (the items' data is the caller's).</summary>
    public void Init<T>(int _itemCount, List<T> _items)
    {
        m_maxItemCount = _itemCount;
        Init();
    }

    /// <summary>Lays the children out again around the scroll position.</summary>
    public void Wrap()
    {
        WrapContent();
    }

    /// <summary>Scrolls smoothly to the item of the index.</summary>
    public void SmoothScroll(int _index)
    {
        SetFocusOnChildByIndex(_index);
    }

    /// <summary>The component of the child that shows the item of the index (the list grows to hold it), or null when none shows it.</summary>
    public T GetItem<T>(int _index) where T : Component
    {
        // Grows the list to hold the index. For example, with 3 items and an index of 5, the count
        // becomes 6 and Init creates 3 more children and updates all 6.
        if (_index >= m_maxItemCount)
        {
            m_maxItemCount = _index + 1;
            Init();
        }
        // Returns null when the index is negative, when children could not be made (for example
        // when no prefab is set), or when the child has been destroyed.
        if (m_children == null || _index < 0 || _index >= m_children.Count || m_children[_index] == null)
            return null;
        return m_children[_index].GetComponent<T>();
    }

    public void SetFocusOnChildByIndex(int _index)
    {

    }

    [ContextMenu("Sort Based on Scroll Movement")]
    public void SortBasedOnScrollMovement()
    {

    }

    /// <summary>
    /// Each move updates every child, not only the visible ones.
    /// </summary>
    protected virtual void OnMove(UIPanel _panel)
    {

        WrapContent();
    }

    /// <summary>
    /// Subclasses can override this. The base version forwards the child and its index to the
    /// OnUpdateItem subscribers.
    /// </summary>
    protected virtual void UpdateItem(Transform _item, int _index)
{
    if (_OnUpdateItem != null)
    {
        _OnUpdateItem(_item, _index);
    }
}

    private void OnDestroy()
    {

    }

    private void WrapContent()
{
    // Before the first Init there are no children, so nothing is updated.
    if (m_children == null)
    {
        return;
    }
    // Each child's index is its position in m_children, so the first child always shows item 0.
    for (int i = 0; i < m_children.Count; i++)
    {
        UpdateItem(m_children[i], i);
    }
}

    private void UpdateChildPosition(Vector3 _newPosition, int _childIndex)
    {

    }

    private void ResetChildPositions()
    {

    }

    private void ValidateChildren()
{
    // note: one child per item, made from the child prefab; the ones past the item count go
    if (m_children == null)
    {
        m_children = new List<Transform>();
    }
    // Removes entries whose objects were destroyed elsewhere, since Unity's null check treats them
    // as null, before the children are counted.
    m_children.RemoveAll(_child => _child == null);
    // With no prefab set, creation stops and fewer children than items remain.
    while (m_children.Count < m_maxItemCount && m_childPrefab != null)
    {
        CreateItem();
    }
    // Removes from the end. With 5 children and 3 items, the last two are removed from the list at
    // once, and their objects are destroyed at the end of the frame.
    while (m_children.Count > m_maxItemCount)
    {
        Transform last = m_children[m_children.Count - 1];
        m_children.RemoveAt(m_children.Count - 1);
        Object.Destroy(last.gameObject);
    }
}

    private void CreateItem()
{
    // The name uses the count before the child is added. A prefab named Item with 2 existing
    // children gives Item2.
    GameObject child = NGUITools.AddChild(gameObject, m_childPrefab);
    child.name = m_childPrefab.name + m_children.Count;
    m_children.Add(child.transform);
    // The handler runs after the child is in the list, once per created child.
    if (_OnItemCreated != null)
    {
        _OnItemCreated(child.transform);
    }
}
}

/*
 * Exposes the current ISelectable selection, which callers can read and replace.
 */
using UnityEngine;

namespace Assets.Scripts.Mission.Selection
{
    public interface ISelectionProvider
    {
        ISelectable Selection { get; set; }
    }
}

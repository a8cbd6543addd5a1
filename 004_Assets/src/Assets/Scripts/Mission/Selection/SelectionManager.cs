/*
 * Serves as the one shared selection provider. Selection returns the selectable held in
 * m_selection, which MoveInterpreterTouch checks before falling back to the nearest entity.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Entities;
using SharedBaseLib;
using UnityEngine;
using SolraDor.Messenger;
using SolraDor.Utils;

namespace Assets.Scripts.Mission.Selection
{
    public class SelectionManager : Singleton<SelectionManager>, ISelectionProvider
    {
        public SelectionManager()
        {
        }

        private ISelectable m_selection;

        public void UpdateSelection()
        {
        }

        public ISelectable Selection
        {
            get { return m_selection; }
            set
            {
            }
        }
    }
}

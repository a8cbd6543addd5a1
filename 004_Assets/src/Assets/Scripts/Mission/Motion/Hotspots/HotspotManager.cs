/*
 * Base for the hotspot managers. It keeps the name of the manager's node in the level. Initialize
 * looks that node up under the level root and, only when it is found, lets the subclass build its
 * objects from it. The manager's object count is logged whether or not the node existed.
 */
using Assets.Scripts.Mission.Logic;
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using UnityEngine;

namespace Assets.Scripts.Mission.Motion.Hotspots
{
    public abstract partial class HotspotManager<T> : IHotspotManager where T : class, IEntity
    {
        protected abstract void CreateObject(GameObject _go);

        protected readonly string m_rootNodeName;

        protected HotspotManager(string _rootNodeName)
        {
            m_rootNodeName = _rootNodeName;
        }

        protected abstract bool Interact(AssassinCharacter _assassin, T _entity, NavMeshAgent _agent);

        public virtual void Initialize()
        {
            GameObject goContainer = MissionLogic.Instance.LevelRoot.FindNode(m_rootNodeName);
            if (goContainer != null)
            {
                CreateObject(goContainer);
            }
            Log.Message(Log.Const.SOLRADOR_TITLE, "{0}: InteractiveObjects:{1}", GetType().Name, m_Objects.Count);
        }
    }
}

/*
 * Static helpers around spawning npcs and hirelings. DespawnHireling ends a dying hireling's dying
 * state, destroys the entity, queues its view for the destroy check and hands it to the entity
 * manager's deactivated npcs. PostSetupNpc attaches the npc role components and, if the npc's game
 * object has no animation controller yet, adds an animator, a navigation agent and a controller
 * owned by the npc.
 */
using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;
using SharedBaseLib.Core;

using AcierProtocol;

using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.UI.LogicInterface;

using Assets.Scripts.Mission.Camera;
using static Assets.Scripts.Mission.Definitions.AvatarData;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.UI.Combat;

namespace Assets.Scripts.Mission.Logic
{
    public static class SpawnHelper
    {
        public static void DespawnHireling(HirelingCharacter _entity)
        {
            // Hirelings should be infinite. This method will only despawn them.
            if (_entity.State == CharacterStates.Dying)
                _entity.StateMachine.FinishState(CharacterStates.Dying);

            _entity.Destroy();

            ViewService viewService = _entity.ProxyGameObject.GetComponent<ViewService>();
            // A proxy without a ViewService skips the destroy check list.
            if(viewService != null)
            {
                viewService.AddToDestroyCheckList();
            }

            ((EntityManager)Singletons.Get<IEntityManager>()).AddDeactivatedNpc(_entity);
        }

        #region Public methods

        public static void PostSetupNpc(NpcCharacter _entity, bool _isRelevant, EMapIconType _mapIconType)
        {
            LogicComponentHelper.AttachNpcRoleComponents(_entity, _mapIconType);

            // the NPC's prefab: its animator, navigation agent and animation controller, which its behaviour moves
            GameObject gameObject = _entity.GameObject;
            // The controller also serves as a marker: an object that already has one gets nothing
            // added, so calling PostSetupNpc again does not duplicate the three components. A null
            // game object gets only the role components.
            if (gameObject != null && gameObject.GetComponent<Assets.Scripts.Animation.AnimationController>() == null)
            {
                gameObject.AddComponent<Animator>();
                gameObject.AddComponent<NavMeshAgent>();
                // The controller's owner is set to the npc as soon as the component is added.
                gameObject.AddComponent<Assets.Scripts.Animation.AnimationController>().Owner = _entity;
            }
        }
        #endregion

        #region Private methods

        private static void SetupEffects(IAvatarDefinition _definition)
        {
            Character entity = null;

            GameObject effectGo = null;
            //InLevelRightDraw
            if(!string.IsNullOrEmpty(_definition.UIElements.InLevelRightDraw))
            {    
                effectGo = PoolManager.CreatePoolGameObject("EffectObjects/" + _definition.UIElements.InLevelRightDraw);
                Transform effectTransform = effectGo.transform.parent;
                effectTransform.parent = entity.ProxyGameObject.transform;
                effectTransform.localPosition = Vector3.zero;
                effectTransform.localRotation = Quaternion.identity;
            }

            //WorldMapItem
            if(!string.IsNullOrEmpty(_definition.UIElements.WorldMapItem))
            {
                GameObject tempGo = effectGo != null ? effectGo : entity.ProxyGameObject;
                Transform iconTransform = tempGo.transform.FindChild(_definition.UIElements.WorldMapItem);

                entity.WorldMapItem = iconTransform.gameObject;
            }
        }

        #endregion
    }
}

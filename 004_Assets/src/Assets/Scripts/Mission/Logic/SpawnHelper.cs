using Assets.Scripts.Mission.Logic.Components;
using Assets.Scripts.Mission.Logic.Entities;
using Assets.Scripts.Mission.Logic.Entities.Items;
using Assets.Scripts.Mission.Logic.RuleSystem.Effects;
using Assets.Scripts.Mission.Utilities;
using UnityEngine;
using SharedBaseLib.Core;

using AcierProtocol;
using AcierProtocol.GameLogicInterface;

using Assets.Scripts.Mission.ApplicationLogic;
using Assets.Scripts.Mission.ApplicationLogic.Replay;
using Assets.Scripts.Mission.Logic.Components.HourBasedReset;
using Assets.Scripts.Mission.Logic.Interfaces;
using Assets.Scripts.Mission.Logic.RuleSystem;
using Assets.Scripts.Mission.Logic.States;
using Assets.Scripts.Mission.MissionLibrary;
using Assets.Scripts.Mission.SpawnPoints;
using Assets.Scripts.Mission.UI.Combat.Effects.EffectPools;
using Assets.Scripts.Mission.UI.LogicInterface;
using Assets.Scripts.Mission.UI.SelectionIcon;
using Assets.Scripts.Mission.Utilities.Pooling;

using Assets.Scripts.Mission.Camera;
using static Assets.Scripts.Mission.Definitions.AvatarData;
using Assets.Scripts.Mission.Definitions.BuffDbEntry;
using Assets.Scripts.Mission.Definitions.CombatGroupData;
using Assets.Scripts.Mission.Definitions.ComponentDefinition;
using Assets.Scripts.Mission.Definitions.Donations;
using Assets.Scripts.Mission.Definitions.SkillDbEntry;
using Assets.Scripts.Mission.Definitions.WeaponDefinition;
using Assets.Scripts.Mission.Logic.Entities.EntityStats;
using Assets.Scripts.Mission.Logic.Entities.Spawn;
using Assets.Scripts.Mission.Logic.Services;
using Assets.Scripts.Mission.Logic.Stats;
using Assets.Scripts.Mission.MissionManagement;
using Assets.Scripts.Mission.UI.Combat;
using Assets.Scripts.Mission.UI.Combat.EntityListener;
using Assets.Scripts.Mission.UI.EscortQueue;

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

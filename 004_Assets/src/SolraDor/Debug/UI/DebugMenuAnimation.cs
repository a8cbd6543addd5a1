/*
 * Animation debug menu page. It has animation settings and toggles that show active and pending
 * animation tasks, state machine info, general state info, current parameters, bone locations, and
 * game object and agent positions.
 */
using UnityEngine;
using Random = UnityEngine.Random;

namespace SolraDor.Debug.UI {
    public class DebugMenuAnimation : DebugMenuItem {
        public override void OnApply() { }

        public override void OnMenu() { }

        void OnMenuAnimationSettings() { }

        public override void OnOpen() { }

        void OnMenuToggleShowActiveTasks() { }

        void OnMenuToggleShowPendingAnimationTasks() { }

        void OnMenuToggleShowStateMachineInfo() { }

        void OnMenuToggleShowGeneralStateInfo() { }

        void OnMenuToggleShowCurrentParameterInfo() { }

        void OnMenuToggleShowBoneLocation() { }

        void OnMenuToggleShowGameObjectAndAgentPositions() { }
    }
}

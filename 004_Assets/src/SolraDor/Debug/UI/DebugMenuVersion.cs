/*
 * Version debug menu page set up from a BuildDefinition, with a static helper that takes a game
 * object and a BBHashSet of game objects.
 */
using SharedBaseLib.Core;
using UnityEngine;

namespace SolraDor.Debug.UI {
    public class DebugMenuVersion : DebugMenuItem {
        
        public void Initialize(BuildDefinition _buildDefinition) { }

        public override void OnMenu() { }

        public override void OnApply() { }

        public override void OnOpen() { }

        static void FindStaticFlag(GameObject _go, BBHashSet<GameObject> _hashSet) { }
    }
}

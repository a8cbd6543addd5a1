/*
 * System debug menu page. It shows language, atlas and network info and toggles for the frame time
 * graph, GC, CPU and memory statistics. It also toggles UI alignment and hiding the flee button,
 * and it can force an exception chosen from a selector, with a clipboard copy helper.
 */
using UnityEngine;

namespace SolraDor.Debug.UI {
    public class DebugMenuSystem : DebugMenuItem {
        void OnLanguageInfo() { }

        void OnAtlasInfo() { }
        
        public override void OnOpen() { }

        /// <summary>
        /// Public OnDestroy is a Unity message, called when the component or its object is
        /// destroyed.
        /// </summary>
        public void OnDestroy() { }

        void OnMenuToggleShowFrameTimeGraph() { }

        void OnMenuToggleGCStats() { }

        void OnMenuToggleFreeMemoryPages() { }

        void OnMenuToggleFreeMemoryBytes() { }

        void OnMenuToggleUsedMemoryBytes() { }

        void OnMenuToggleCPUStats() { }

        void OnMenuToggleUIAlignment() { }

        void OnMenuHideFleeButton() { }

        void OnNetworkInfo() { }

        void OnMenuForceException() { }

        void DrawExceptionSelector(bool drawCodes) { }

        void ToClipBoard(string _copy) { }

        void OnForceExceptionChanged() { }

        public override void OnApply() { }

        public override void OnMenu() { }
    }
}

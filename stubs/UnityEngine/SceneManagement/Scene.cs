// Stand-in for Unity's UnityEngine.SceneManagement.Scene: a loaded scene, by name.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal Scene(string name)
        {
            this.name = name;
        }

        public string name { get; private set; }
        public int buildIndex { get { return PlayerLoop.SceneNames.IndexOf(name); } }
        /// <summary>
        /// Any scene with a name counts as loaded here; Unity reports real load state.
        /// </summary>
        public bool isLoaded { get { return name != null; } }
        public bool IsValid() { return name != null; }
        public GameObject[] GetRootGameObjects() { return System.Linq.Enumerable.ToArray(PlayerLoop.RootObjects); }
    }
}

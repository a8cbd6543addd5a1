/*
 * Holds meshes by guid so they can be destroyed together. Add keeps the first mesh stored for a
 * guid and ignores any later ones.
 */
using UnityEngine;
using SharedBaseLib;
using SharedBaseLib.Core;

public class HumanoidMeshCache {
    private BBDictionary<string, Mesh> m_MeshDatabase;

    public HumanoidMeshCache() {
        m_MeshDatabase = new BBDictionary<string, Mesh>(1000);
    }

    public void Add(string _guid, Mesh _mesh) {
        if (m_MeshDatabase.ContainsKey(_guid)) return;

        m_MeshDatabase.Add(_guid, _mesh);
    }

    public void Clear() {
        
        // Unity defers Object.Destroy to the end of the frame, but the entries leave the cache at
        // once.
        foreach (var keyValuePair in m_MeshDatabase) {
            Object.Destroy(keyValuePair.Value);
        }
        m_MeshDatabase.Clear();
    }
}

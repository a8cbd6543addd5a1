/*
 * Walks a GameObject hierarchy and adds an ItemLod to each object that has a MeshFilter. The
 * ItemLod gets the cull distance, the object's mesh and a bounding billboard mesh built from that
 * mesh.
 */
using UnityEngine;

using SharedBaseLib.Core;

namespace Database {
    public static class ItemHelper {
        public static void SetupLOD(GameObject _go, float _cullDistance) {
            if (_go == null) {
                return;
            }
            var meshFilter = _go.GetComponent<MeshFilter>();
            // Once an object with a MeshFilter is handled, its children are not visited. An object
            // without one passes the call on to each of its children.
            if (meshFilter != null) {
                var lodComponent = _go.AddComponent<ItemLod>();
                lodComponent.CullDistance = _cullDistance;
                lodComponent.OriginalMesh = meshFilter.mesh;
                lodComponent.CullMesh = BBMeshUtility.CreateBoundingBillboard(meshFilter.mesh, "item " + _go.GetDumpName());
            }
            else {
                var len = _go.transform.childCount;
                for (var i = 0; i < len; ++i) {
                    SetupLOD(_go.transform.GetChild(i).gameObject, _cullDistance);
                }
            }
        }
    }
}

using System.Collections.Generic;
using UnityEngine;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// Builds the meshes of an avatar's equipment pieces under its body: each piece is the prefab of its name in
    /// the avatars' resources (a blank skinned mesh when there is none), tagged as the harmonic piece it is.
    /// </summary>
    public class AvatarMeshBuilder
    {
        /// <summary>
        /// Folder under Resources: a piece named X loads from Avatars/X.
        /// </summary>
        private const string PiecesPath = "Avatars/";

        private readonly HumanoidMeshCache m_meshCache;
        private readonly GameObject m_body;
        private readonly List<string> m_pieces;

        public AvatarMeshBuilder(HumanoidMeshCache _meshCache, GameObject _body, List<string> _pieces)
        {
            m_meshCache = _meshCache;
            m_body = _body;
            m_pieces = _pieces;
        }

        public SkinnedMeshRenderer LoadCloak()
        {
            return LoadPiece(AnimalFrontend.EQUIPMENT_HARMONIC_CAPE);
        }

        public SkinnedMeshRenderer LoadCoif()
        {
            return LoadPiece(AnimalFrontend.EQUIPMENT_HARMONIC_HAT);
        }

        public SkinnedMeshRenderer LoadClothes()
        {
            return LoadPiece(AnimalFrontend.EQUIPMENT_HARMONIC_GARMENT);
        }

        private SkinnedMeshRenderer LoadPiece(string _tag)
        {
            // Every Load method takes the first name in the list, whichever tag it sets. A null or
            // empty list gives an empty name and no prefab load.
            string piece = m_pieces != null && m_pieces.Count > 0 ? m_pieces[0] : string.Empty;
            GameObject prefab = string.IsNullOrEmpty(piece) ? null : Resources.Load<GameObject>(PiecesPath + piece);
            // With no prefab, either because the name is empty or nothing exists at that path, a
            // bare object is made. It then gets a SkinnedMeshRenderer without a mesh.
            GameObject pieceObject = prefab != null ? Object.Instantiate(prefab) : new GameObject(piece);
            pieceObject.name = piece;
            // In Unity, assigning a tag that is not defined in the project's tag list throws.
            pieceObject.tag = _tag;
            // Setting parent keeps the piece's world position, so its local transform is adjusted
            // to the body.
            pieceObject.transform.parent = m_body.transform;

            SkinnedMeshRenderer renderer = pieceObject.GetComponentInChildren<SkinnedMeshRenderer>();
            if (renderer == null)
            {
                renderer = pieceObject.AddComponent<SkinnedMeshRenderer>();
            }
            // Only pieces that have a mesh are added to the cache, under their name.
            if (m_meshCache != null && renderer.sharedMesh != null)
            {
                m_meshCache.Add(piece, renderer.sharedMesh);
            }
            return renderer;
        }
    }
}

using UnityEngine;

namespace Assets.Scripts.Mission.Utilities
{
    /// <summary>
    /// Fits equipment pieces onto an avatar: the arm and leg hacks fold the body's arms or legs under a piece that
    /// covers them (their blend shape) and tint the piece with the given colour.
    /// </summary>
    public static class AvatarEditor
    {
        private const int ArmBlendShape = 9;
        private const int LegBlendShape = 15;

        public static void EquipArmHack(string _piece, SkinnedMeshRenderer[] _renderers, Color _color)
        {
            Equip(_piece, _renderers, _color, ArmBlendShape);
        }

        public static void EquipLegHack(string _piece, SkinnedMeshRenderer[] _renderers, Color _color)
        {
            Equip(_piece, _renderers, _color, LegBlendShape);
        }

        private static void Equip(string _piece, SkinnedMeshRenderer[] _renderers, Color _color, int _blendShape)
        {
            if (string.IsNullOrEmpty(_piece) || _renderers == null)
            {
                return;
            }
            foreach (SkinnedMeshRenderer renderer in _renderers)
            {
                if (renderer == null)
                {
                    continue;
                }
                renderer.SetBlendShapeWeight(_blendShape, 100);
                renderer.material.color = _color;
            }
        }
    }
}

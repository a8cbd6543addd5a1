/*
 * Declares something that exposes a read-only 3D position.
 */
using SharedDataLib.Math;

namespace SharedDataLib.Mission
{
    public interface IHotspot
    {
        Point3D Position { get; }
    }
}

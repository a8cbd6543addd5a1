/*
 * Describes a point with a coordinate count and indexed float coordinates.
 */
namespace SharedDataLib.Math
{
    public interface IPoint
    {
        int Length { get; }

        float this[int _i] { get; set; }
    }
}

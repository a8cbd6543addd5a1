using UnityEngine;

/// <summary>
/// The map of the loaded mission as the mini map and the audio see it: the region it is in and the
/// world area (x, z) that the map texture covers.
/// </summary>
public class UIMapData
{
    public AcierProtocol.ERegion RegionId { get; set; }

    /// <summary>
    /// The rect's x and y hold world x and z.
    /// </summary>
    public Rect OuterBounds { get; set; }
}

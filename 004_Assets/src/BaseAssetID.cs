/// <summary>
/// The id of a base asset (a texture...) that a widget shows: its number and its kind.
/// </summary>
public class BaseAssetID
{
    public int Id { get; set; }

    public Brick.Environment.eBaseAssetCategory Category { get; set; }
}

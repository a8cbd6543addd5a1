/// <summary>
/// Supplies a time scale through one Evaluate call that returns a float.
/// </summary>
public interface ITimeScaleProvider
{
    float Evaluate();
}

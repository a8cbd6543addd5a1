/*
 * Kinds of parameter sets, from plain values to comparisons and random floats; Invalid is 0.
 */
namespace Assets.Scripts.Crowd
{
    public enum EParametersType
    {
        Invalid = 0,
        FloatParameters,
        IntParameters,
        BoolParameters,
        StringParameters,
        CompareFloatParameters,
        CompareIntParameters,
        RandomFloatParameters
    }
}

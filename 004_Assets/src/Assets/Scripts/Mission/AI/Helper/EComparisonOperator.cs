/*
 * Five relational operators. Less is 0, the default value.
 */
namespace Assets.Scripts.Mission.AI.Helper
{
    public enum EComparisonOperator
    {
        Less,
        LessOrEqual,
        Equal,
        Greater,
        GreaterOrEqual
    }
}

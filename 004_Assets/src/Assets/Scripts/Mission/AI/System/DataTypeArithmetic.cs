/*
 * Combines two values of any number type under one arithmetic operator, using the operators that
 * INumber<T> supplies.
 */
using System.Numerics;
using ArithmeticOperator = Assets.Scripts.Mission.AI.Helper.ArithmeticOperator;

namespace Assets.Scripts.Mission.AI.System
{
    /// <summary>
    /// Applies an arithmetic operator to two values of a numeric type.
    /// </summary>
    public static class DataTypeArithmetic<T> where T : INumber<T>
    {
        public static T Modify(ArithmeticOperator _operator, T _value, T _operand)
        {
            switch (_operator)
            {
                case ArithmeticOperator.Subtract:
                    return _value - _operand;
                case ArithmeticOperator.Multiply:
                    return _value * _operand;
                // Integer types truncate and throw on a zero operand, while floating types give
                // infinity or NaN; for int, Divide with 7 and 2 returns 3.
                case ArithmeticOperator.Divide:
                    return _value / _operand;
                // Every operator not matched above, including Add, falls through to addition.
                default:
                    return _value + _operand;
            }
        }
    }
}

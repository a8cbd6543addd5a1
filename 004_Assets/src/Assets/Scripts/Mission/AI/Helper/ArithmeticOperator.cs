/*
 * Lists the four basic arithmetic operations: add, subtract, multiply, divide.
 */
namespace Assets.Scripts.Mission.AI.Helper
{
    public enum ArithmeticOperator
    {
        Add,
        Subtract,
        Multiply,
        Divide
    }
}

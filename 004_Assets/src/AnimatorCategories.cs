/// <summary>
/// Animator categories: Undefined is 0 and AttackMelee is 1.
/// </summary>
public enum AnimatorCategory
{
    Undefined,
    AttackMelee
}

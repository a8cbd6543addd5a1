/// <summary>
/// The kinds of animation states; a state's kind is named after its class (AnimationState + kind).
/// </summary>
public enum AnimationStateType
{
    /// <summary>
    /// Being first, Unknown is the enum's default value (0).
    /// </summary>
    Unknown,
    Accelerate,
    ApproachLink,
    Balance,
    BenchEnter,
    Decelerate,
    Dismiss,
    FollowPath,
    HayStackEnter,
    HideoutEnter,
    JumpDown,
    JumpHorizontal,
    LootChest,
    LureReaction,
    PlayGeneric,
    PlaySimple,
    PushInstigator,
    PushTarget,
    RooftopGardenEnter,
    ThrowSmokeBomb,
    Vanilla,
    VanillaAutoExit
}

/// <summary>
/// Icon kinds grouped by hundreds: 100 for combat entry, 200 to 213 for interactions, 300s for
/// awareness, 400s for conditions, 500s for combat annotations, 600s for mission target indicators
/// and 700 for tools; Invalid is 0.
/// </summary>
public enum IconMaterial
{
    Invalid = 0,

    CombatEnter = 100,

    InteractHaystack = 200,
    InteractAssassinate = 201,
    InteractAttack = 202,
    InteractDoctor = 203,
    InteractAccept = 204,
    InteractReject = 205,
    InteractDeliver = 206,
    InteractCodex = 207,
    InteractCourtesans = 208,
    InteractSeduce = 209,
    InteractFreeCaptured = 210,
    InteractObject = 211,
    InteractUnavailableExposed = 212,
    InteractBuyMedicine = 213,

    AwarenessLow = 300,
    AwarenessHigh = 301,
    AwarenessMomentOfChaos = 302,
    AwarenessAlarmed = 303,

    ConditionSidetracked = 400,
    ConditionStunned = 401,
    ConditionStickyBomb = 402,

    CombatAnnotationStun = 500,
    CombatAnnotationBleed = 501,
    CombatAnnotationDodge = 502,

    MissionTargetIndicatorAlly = 600,
    MissionTargetIndicatorDestination = 601,
    MissionTargetIndicatorKill = 602,
    MissionTargetIndicatorTarget = 603,

    Tool = 700
}

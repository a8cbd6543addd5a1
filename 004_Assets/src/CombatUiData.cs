using System;

/// <summary>
/// The combat UI settings that the combat controller carries.
/// </summary>
[Serializable]
public class CombatUiData
{
}

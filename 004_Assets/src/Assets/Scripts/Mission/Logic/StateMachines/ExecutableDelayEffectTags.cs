using System;

namespace Assets.Scripts.Mission.Logic.StateMachines
{
    /// <summary>
    /// What delays the execution of an interaction.
    /// </summary>
    [Flags]
    public enum ExecutableDelayEffectTags
    {
        NONE = 0,
        EXECUTABLE_DELAY_ON_SIMPLE_INTERACTION = 1 << 0
    }
}

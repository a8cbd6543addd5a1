/*
 * Hosts ModificationComparison, a record of a stat's name StringId, float Value and Diff, and its
 * stat type and unit.
 */
using AcierProtocol;
using static Assets.Scripts.Mission.Logic.Stats.StatTypes;
using Assets.Scripts.UI.Localization;
using System;
using Database;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public static class ItemExtensions
    {
        public class ModificationComparison
        {
            public StringId NameId;

            public Single Value;

            public Single Diff;

            public EStatType StatType;

            public EStatUnit StatUnit;
        }
    }
}

/*
 * Adds FillResourceStringBuilder to Resources, taking a StringMapper and a suffix string.
 */
using AcierProtocol;
using Assets.Scripts.UI.Localization;
using System;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public static class ResourcesExtension
    {
        /// <summary>
        /// The mapper is passed by ref, so any reassignment inside is seen by the caller.
        /// </summary>
        public static void FillResourceStringBuilder(this Resources _resources, ref StringMapper _stringMapper, String _sufix)
        {
        }
    }
}

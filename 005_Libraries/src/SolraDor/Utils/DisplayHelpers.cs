/*
 * Static display constants: a default DPI of 160, 72 points per inch, a channel name, and a
 * read-only DPI.
 */
using System;

namespace SolraDor.Utils
{
    public static class DisplayHelpers
    {
        private const String sChannel = "Helpers";
        private const Single DEFAULT_DPI = 160f;
        private const Single POINTS_PER_INCH = 72f;

        public static Single DPI { get; }
    }
}

/*
 * A Clean extension on DirectoryInfo and a path overload, both with empty bodies.
 */
using UnityEngine;
using System.IO;

namespace Assets.Scripts.UI.Utils.Extensions
{
    public static class DirectoryExtensions
    {
        public static void Clean(this System.IO.DirectoryInfo _dir)
        {
        }

        public static void Clean(string _path)
        {
        }
    }
}

// Stand-in for Unity's UnityEngine.Caching: the files WWW.LoadFromCacheOrDownload keeps, in
// Application.temporaryCachePath/UnityCache.
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public static class Caching
    {
        public static bool enabled { get; set; } = true;
        public static bool ready { get { return true; } }
        public static int expirationDelay { get; set; } = 150 * 24 * 3600;
        public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
        public static bool compressionEnabled { get; set; } = true;

        private static string Root
        {
            get { return Path.Combine(Application.temporaryCachePath, "UnityCache"); }
        }

        internal static string PathFor(string url, int version)
        {
            string noQuery = url.Split('?')[0];
            using (SHA1 sha = SHA1.Create())
            {
                string hash = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(noQuery)).Select(b => b.ToString("x2")));
                return Path.Combine(Root, hash, version.ToString());
            }
        }

        public static long spaceOccupied
        {
            get { return Directory.Exists(Root) ? Directory.GetFiles(Root, "*", SearchOption.AllDirectories).Sum(f => new FileInfo(f).Length) : 0L; }
        }

        public static long spaceFree
        {
            get { return maximumAvailableDiskSpace - spaceOccupied; }
        }

        public static bool IsVersionCached(string url, int version)
        {
            return File.Exists(PathFor(url, version));
        }

        /// <summary>
        /// This only checks that the file exists here; Unity also updates the entry's last-used
        /// time.
        /// </summary>
        public static bool MarkAsUsed(string url, int version)
        {
            return IsVersionCached(url, version);
        }

        /// <summary>
        /// This deletes even while files are in use and always returns true; Unity returns false
        /// when cached files are in use.
        /// </summary>
        public static bool CleanCache()
        {
            if (Directory.Exists(Root))
            {
                Directory.Delete(Root, true);
            }
            return true;
        }
    }
}

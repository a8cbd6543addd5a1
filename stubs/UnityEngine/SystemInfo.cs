// Stand-in for Unity's UnityEngine.SystemInfo: an iPhone; the device id is ACIER_DEVICE_ID or a fixed
// value, and a host or test may set it.
using System;

namespace UnityEngine
{
    public static class SystemInfo
    {
        public const string unsupportedIdentifier = "n/a";

        public static string deviceUniqueIdentifier { get; set; } = Environment.GetEnvironmentVariable("ACIER_DEVICE_ID") ?? "0f3c2a9e4b7d4e1a8c6b5d2f1e0a9b8c";
        /// <summary>
        /// Unlike Unity, where these are read-only, deviceName, deviceModel, operatingSystem and
        /// deviceUniqueIdentifier can be set.
        /// </summary>
        public static string deviceName { get; set; } = "iPhone";
        public static string deviceModel { get; set; } = "iPhone7,2";
        /// <summary>
        /// The getters from here on give fixed values instead of querying the hardware as Unity
        /// does.
        /// </summary>
        public static DeviceType deviceType { get { return DeviceType.Handheld; } }
        public static string operatingSystem { get; set; } = "iPhone OS 9.3.5";
        public static string processorType { get { return "arm64"; } }
        public static int processorCount { get { return 2; } }
        public static int processorFrequency { get { return 1400; } }
        public static int systemMemorySize { get { return 1024; } }
        public static int graphicsMemorySize { get { return 256; } }
        public static string graphicsDeviceName { get { return "Apple A8 GPU"; } }
        public static string graphicsDeviceVendor { get { return "Apple"; } }
        public static string graphicsDeviceVersion { get { return "OpenGL ES 3.0"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsShaderLevel { get { return 30; } }
        public static bool graphicsMultiThreaded { get { return true; } }
        public static int maxTextureSize { get { return 4096; } }
        public static bool supportsGyroscope { get { return true; } }
        public static bool supportsAccelerometer { get { return true; } }
        public static bool supportsVibration { get { return true; } }
        public static bool supportsLocationService { get { return true; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static bool supportsImageEffects { get { return true; } }
        public static bool supportsShadows { get { return true; } }
        public static bool supportsInstancing { get { return false; } }
        public static int supportedRenderTargetCount { get { return 4; } }
        public static float batteryLevel { get { return 1f; } }
    }
}

/*
 * Reports the device type, OS name and OS version as strings, read from `Environment`. Nothing is
 * cached, so each call reads the current values again.
 */
using System;

namespace pritaFen
{
    /// <summary>
    /// 端末・OS情報（サーバへの通知、OS別の表示切替に使う）
    /// </summary>
    public static class OSInformation
    {
        /// <summary>
        /// 端末機種名
        /// </summary>
        public static string GetDeviceType()
        {
            // A 64-bit OS gives "PC64". A 32-bit OS gives "PC", whatever the process bitness.
            return Environment.Is64BitOperatingSystem ? "PC64" : "PC";
        }

        /// <summary>
        /// OS名（Windows は "WindowsXP"、"Windows8.1" の形、それ以外はプラットフォーム名）
        /// </summary>
        public static string GetOSName()
        {
            OperatingSystem os = Environment.OSVersion;
            // On a non-NT platform the enum name itself is returned, for example PlatformID.Unix
            // gives "Unix".
            if (os.Platform != PlatformID.Win32NT)
            {
                return os.Platform.ToString();
            }
            Version v = os.Version;
            // Any major version 5 maps to "WindowsXP", whatever the minor version.
            if (v.Major == 5) return "WindowsXP";
            if (v.Major == 6 && v.Minor == 0) return "WindowsVista";
            if (v.Major == 6 && v.Minor == 1) return "Windows7";
            if (v.Major == 6 && v.Minor == 2) return "Windows8";
            if (v.Major == 6 && v.Minor == 3) return "Windows8.1";
            // Any other NT version falls back to the major number, so 10.0 gives "Windows10" and
            // 6.4 gives "Windows6".
            return "Windows" + v.Major;
        }

        /// <summary>
        /// OSバージョン、又はエディション
        /// </summary>
        public static string GetOSEdition()
        {
            return Environment.OSVersion.Version.ToString();
        }
    }
}

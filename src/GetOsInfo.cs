using System;

namespace HIDSP15
{
    /// <summary>
    /// Names and word size of the operating system the program runs on.
    /// </summary>
    public class GetOsInfo
    {
        /// <summary>
        /// Windows release name from the NT version: 5.1/5.2 "XP", 6.0 "Vista", 6.1 "7", 6.2 "8",
        /// 6.3 "8.1", 10.0 "10". Any other system returns its platform name (e.g. "Unix"), so it
        /// never reads as XP or Vista.
        /// </summary>
        public string getOSLegacy()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT)
            {
                return os.Platform.ToString();
            }
            Version v = os.Version;
            if (v.Major == 5 && v.Minor >= 1) return "XP";
            if (v.Major == 6 && v.Minor == 0) return "Vista";
            if (v.Major == 6 && v.Minor == 1) return "7";
            if (v.Major == 6 && v.Minor == 2) return "8";
            if (v.Major == 6 && v.Minor == 3) return "8.1";
            if (v.Major == 10) return "10";
            return v.ToString();
        }

        /// <summary>
        /// 64 on a 64-bit operating system, otherwise 32.
        /// </summary>
        public int getOSArchitectureLegacy()
        {
            return Environment.Is64BitOperatingSystem ? 64 : 32;
        }
    }
}

/*
 * Holds the program-wide settings the login form reads: debug window placement, the product id,
 * the display name with its version, and the API base URL, which the EYE_API_URL environment
 * variable replaces when set.
 */
using System;
using System.Drawing;
using System.Reflection;

namespace eyeControlSystem
{
    public static class Common
    {
        public static Boolean debugMode = false;
        
        // debug mode windows location
        public static Point debugWindowsPosition = new Point(-1900, 100);

        // 從程式集的 InformationalVersion 動態讀取版本號(避免在多處手動更新造成不同步)
        public static String version = GetAssemblyVersion();

        private static String GetAssemblyVersion()
        {
            var attr = typeof(Common).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>();
            var fullVersion = attr?.InformationalVersion ?? "1.0.0";
            // For example "1.2.3+abc" becomes "1.2.3"; with no '+', or a '+' at index 0, the whole
            // string is kept.
            int plus = fullVersion.IndexOf('+');      // 去掉 +commit-hash 後綴
            return plus > 0 ? fullVersion.Substring(0, plus) : fullVersion;
        }

        public static int productId = 11;
        public static String programName = "眼球控制系統";
        public static String programNameVersion = programName + " v." + version;

        // API url
        public static String apiUrl = Environment.GetEnvironmentVariable("EYE_API_URL") ?? "https://portal.example/api/";
    }
}

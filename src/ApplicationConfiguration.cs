/*
 * Applies the process-wide Windows Forms visual-style and text-rendering settings, which have to
 * be set before the first window is created.
 */
namespace eyeControlSystem
{
    // .NET 6 以後由編譯器產生；net48 沒有，所以在這裏寫出它代表的設定
    internal static class ApplicationConfiguration
    {
        public static void Initialize()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
        }
    }
}

/*
 * Starts the application: installs handlers that show exception messages in error boxes, applies
 * the default application configuration, then runs the login form as the main form.
 */
namespace eyeControlSystem
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.ThreadException += (sender, e) =>
            {
                MessageBox.Show($"應用程序錯誤:\n{e.Exception.Message}", "錯誤",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            // Fires for exceptions no other handler catches, including those on non-UI threads.
            // This handler only displays the message.
            AppDomain.CurrentDomain.UnhandledException += (sender, e) =>
            {
                var ex = (Exception)e.ExceptionObject;
                MessageBox.Show($"致命錯誤:\n{ex.Message}", "致命錯誤",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            };

            ApplicationConfiguration.Initialize();
            Application.Run(new Login());
        }
    }
}

/*
 * Hosts one Login form per test on its own STA thread and gives the test thread helpers to control
 * the reader stub file and to read controls safely across threads. Disposing closes the form and
 * waits for the thread to end. Parallel runs are turned off because all tests share the single
 * card file and static settings.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace eyeControlSystem.Tests
{
    // 像 Program 一樣在 STA 執行緒以 Application.Run 顯示 Login；讀卡器替身的檔案由 stubs/env 的 HFRDAPI_CARD 指定
    sealed class LoginRun : IDisposable
    {
        static readonly String cardFile = Environment.GetEnvironmentVariable("HFRDAPI_CARD");

        /// <summary>
        /// The static constructor runs once per process, before any LoginRun creates a form, which
        /// these settings require.
        /// </summary>
        static LoginRun()
        {
            ApplicationConfiguration.Initialize();
        }

        public Login Login;
        readonly Thread uiThread;

        public LoginRun()
        {
            // Writing an empty file first means each run starts with a reader connected and no
            // card on it.
            RemoveCard();
            var shown = new ManualResetEvent(false);
            uiThread = new Thread(() =>
            {
                // The form is created on the UI thread itself, so its handle belongs to that
                // thread and Invoke calls from the test thread are marshalled to it.
                Login = new Login();
                Login.Shown += (sender, e) => shown.Set();
                Application.Run(Login);
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            Assert.True(shown.WaitOne(20000), "Login 沒有顯示");
        }

        public static void TapCard(String uid) => File.WriteAllText(cardFile, uid);
        public static void RemoveCard() => File.WriteAllText(cardFile, "");
        public static void Unplug() => File.Delete(cardFile);

        public T OnUi<T>(Form form, Func<T> read) => (T)form.Invoke(read);

        public String Text(Form form, String name) => OnUi(form, () => form.Controls.Find(name, true)[0].Text);

        // 每 100ms 讀一次，直到 ok 成立或逾時；傳回最後讀到的值
        public T WaitFor<T>(Func<T> read, Func<T, bool> ok, int seconds = 15)
        {
            T value = read();
            // The loop checks the value read before it sleeps. For example, with 15 seconds and a
            // condition that never holds, there are about 150 reads, and the last value is
            // returned so the caller's assertion shows what was actually seen.
            for (var end = DateTime.Now.AddSeconds(seconds); !ok(value) && DateTime.Now < end; value = read())
                Thread.Sleep(100);
            return value;
        }

        public String WaitFor(String name, Func<String, bool> ok) => WaitFor(() => Text(Login, name), ok);

        public void Dispose()
        {
            // Closing the main form ends Application.Run and lets the thread exit. The close is
            // queued rather than invoked, so the test thread never blocks on the UI thread here.
            if (uiThread.IsAlive)
                Login.BeginInvoke(new MethodInvoker(Login.Close));
            uiThread.Join(20000);
            RemoveCard();
        }
    }
}

/*
 * Tests of the login form's reader handling: the title and name label, the connected and unplugged
 * states driven by the stub file, and the background polling thread ending when the form closes.
 */
using System.Reflection;
using System.Threading;
using Xunit;

namespace eyeControlSystem.Tests
{
    public class LoginReaderTests
    {
        [Fact]
        public void Login_ShowsNameAndVersion()
        {
            using (var run = new LoginRun())
            {
                Assert.Equal("眼球控制系統 v.1.0.0", Common.programNameVersion);
                Assert.Equal(Common.programNameVersion, run.OnUi(run.Login, () => run.Login.Text));
                Assert.Equal(Common.programNameVersion, run.Text(run.Login, "labNameVersion"));
            }
        }

        [Fact]
        public void ReaderPluggedIn_NoCard_ShowsConnectedAndScanning()
        {
            using (var run = new LoginRun())
            {
                Assert.Equal("己連接", run.WaitFor("labConnectStatus", text => text == "己連接"));
                Assert.Equal("讀卡器連接成功，正在掃瞄會員卡...", run.Text(run.Login, "labUserLog"));
            }
        }

        [Fact]
        public void ReaderUnplugged_ShowsNotConnectedAndLO93()
        {
            using (var run = new LoginRun())
            {
                run.WaitFor("labConnectStatus", text => text == "己連接");
                // Deleting the stub file makes the reader appear unplugged. The test first waits
                // for "connected", so the change to "not connected" is caused by this step.
                LoginRun.Unplug();
                Assert.Equal("未連接", run.WaitFor("labConnectStatus", text => text == "未連接"));
                Assert.StartsWith("LO93", run.Text(run.Login, "labSystemLog"));
            }
        }

        [Fact]
        public void ClosingLogin_StopsPollingThread()
        {
            var run = new LoginRun();
            // usbThread is private, so it is read by reflection; the thread is captured before
            // Dispose so it can still be joined afterwards.
            var usbThread = (Thread)typeof(Login).GetField("usbThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(run.Login);
            Assert.True(usbThread.IsAlive);
            run.Dispose();
            // Join returns false if the thread is still running after five seconds, and that fails
            // the test.
            Assert.True(usbThread.Join(5000), "關閉 Login 後讀卡執行緒仍在執行");
        }
    }
}

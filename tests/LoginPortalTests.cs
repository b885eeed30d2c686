/*
 * End-to-end login tests that drive the card-reader stub by writing a card number to its file,
 * then poll the login form's labels until the portal's answer appears. They cover three cases: a
 * registered card opening the main scene and returning to login when it closes, an unknown card,
 * and an unreachable portal.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace eyeControlSystem.Tests
{
    // 拍卡後由雲端服務 (stubs/portal.py，經 stubs/env 的 EYE_API_URL) 驗證
    public class LoginPortalTests
    {
        [Fact]
        public void MemberCard_OpensSceneMain_AndClosingItShowsLoginAgain()
        {
            using (var run = new LoginRun())
            {
                run.WaitFor("labConnectStatus", text => text == "己連接");
                LoginRun.TapCard("04A1B2C3");
                Assert.Equal("雲端服務驗證成功，正在登入系統...", run.WaitFor("labUserLog", text => text.StartsWith("雲端")));

                // SceneMain is opened by the login form, so OpenForms is read on its UI thread,
                // and the test polls until the scene appears.
                var scene = run.WaitFor(() => run.OnUi(run.Login, () => Application.OpenForms.OfType<SceneMain>().FirstOrDefault()), form => form != null);
                Assert.NotNull(scene);
                Assert.False(run.OnUi(run.Login, () => run.Login.Visible));
                Assert.Equal(Common.programNameVersion, run.OnUi(scene, () => scene.Text));
                var userName = run.Text(scene, "labUserName");
                Assert.Contains("陳大文", userName);
                Assert.Contains("1001", userName);

                // The card is removed before the scene closes, so the reader file is empty when
                // the login form is shown again.
                LoginRun.RemoveCard();
                // Close is queued on the scene's own thread; the test thread then polls until
                // Login becomes visible again.
                scene.BeginInvoke(new MethodInvoker(scene.Close));
                Assert.True(run.WaitFor(() => run.OnUi(run.Login, () => run.Login.Visible), visible => visible));
            }
        }

        [Fact]
        public void UnknownCard_ShowsPortalMessageWithCardNo_ThenScansAgainAfterCardTakenAway()
        {
            using (var run = new LoginRun())
            {
                run.WaitFor("labConnectStatus", text => text == "己連接");
                LoginRun.TapCard("DEADBEEF");
                Assert.Equal("此會員卡未有登記。拍卡編號:DEADBEEF", run.WaitFor("labUserLog", text => text.Contains("拍卡編號")));

                LoginRun.RemoveCard();
                // Timing starts at card removal, so the assertion checks how long the error text
                // stays after the card is gone, not after it was tapped.
                var taken = Stopwatch.StartNew();
                Assert.Equal("讀卡器連接成功，正在掃瞄會員卡...", run.WaitFor("labUserLog", text => text.StartsWith("讀卡器")));
                Assert.True(taken.Elapsed.TotalSeconds > 3, "錯誤信息應保留約五秒");
            }
        }

        [Fact]
        public void PortalUnreachable_ReportsNetworkError()
        {
            // Binding to port 0 gets a free port from the OS; stopping the listener at once leaves
            // nothing listening there, so the HTTP call is refused.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            // Common.apiUrl is static and shared by every test, so the original value is saved
            // here and restored in finally even when an assertion fails.
            var apiUrl = Common.apiUrl;
            Common.apiUrl = "http://127.0.0.1:" + closedPort + "/api/";
            try
            {
                using (var run = new LoginRun())
                {
                    run.WaitFor("labConnectStatus", text => text == "己連接");
                    LoginRun.TapCard("04A1B2C3");
                    Assert.StartsWith("LO228", run.WaitFor("labSystemLog", text => text.StartsWith("LO")));
                    Assert.Equal("網絡傳送或接收發生錯誤。拍卡編號:04A1B2C3", run.Text(run.Login, "labUserLog"));
                }
            }
            finally
            {
                Common.apiUrl = apiUrl;
            }
        }
    }
}

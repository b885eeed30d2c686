/*
 * Runs a card-reader login screen. When the form loads, a worker thread starts a loop that sleeps
 * half a second on each pass, reopens the reader through the native hfrdapi.dll calls, switches on
 * the antenna and tries to read one card's serial number as uppercase hex. A serial that is read
 * is posted to the login API with a SHA-256 token. The reply decides between a cross image with a
 * buzz and a held error message, or a tick image followed by SceneMain opening modally on the UI
 * thread. The worker changes labels and images only through BeginInvoke or Invoke, mostly via
 * setLogInfo. Closing the form clears the flag that ends the loop, and the worker then closes the
 * reader.
 */
using eyeControlSystem.Properties;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;


namespace eyeControlSystem
{
    public partial class Login : Form
    {
        /// <summary>
        /// Login_FormClosed clears this flag. The worker checks it only at the top of each pass, so
        /// the current pass finishes before the loop ends and the reader is closed.
        /// </summary>
        bool usbThreadEnabled;
        Thread usbThread;
        /// <summary>
        /// After a failed login the worker enables timKeepMsg and sets msgHoldSecond to 0. Each
        /// one-second Elapsed then adds 1, and once the count passes 5 with no card present, the
        /// worker stops the timer and restores the idle image.
        /// </summary>
        System.Timers.Timer timKeepMsg;
        int msgHoldSecond;

        [DllImport("kernel32.dll")]
        private static extern void Sleep(int dwMilliseconds);

        /// <summary>
        /// The worker treats a return of 0 from these functions as success. Any other value from
        /// the open, init and antenna calls is logged as a failure.
        /// </summary>
        [DllImport("hfrdapi.dll", EntryPoint = "Sys_IsOpen")]
        private static extern bool Sys_IsOpen(IntPtr device);
        [DllImport("hfrdapi.dll", EntryPoint = "Sys_Open")]
        private static extern Int32 Sys_Open(ref IntPtr device, uint index, ushort vid, UInt16 pid);
        [DllImport("hfrdapi.dll", EntryPoint = "Sys_SetAntenna")]
        private static extern Int32 Sys_SetAntenna(IntPtr device, byte mode);
        [DllImport("hfrdapi.dll", EntryPoint = "Sys_InitType")]
        private static extern Int32 Sys_InitType(IntPtr device, byte type);
        [DllImport("hfrdapi.dll", EntryPoint = "Sys_SetBuzzer")]
        private static extern Int32 Sys_SetBuzzer(IntPtr device, byte msec);
        [DllImport("hfrdapi.dll", EntryPoint = "Sys_Close")]
        private static extern Int32 Sys_Close(ref IntPtr device);
        [DllImport("hfrdapi.dll", EntryPoint = "TyA_Request")]
        private static extern Int32 TyA_Request(IntPtr device, byte mode, ref ushort pTagType);
        [DllImport("hfrdapi.dll", EntryPoint = "TyA_Anticollision")]
        private static extern Int32 TyA_Anticollision(IntPtr device, byte bcnt, byte[] pSnr, ref byte pLen);
        [DllImport("hfrdapi.dll", EntryPoint = "TyA_Select")]
        private static extern Int32 TyA_Select(IntPtr device, byte[] pSnr, byte snrLen, ref byte pSize);
        [DllImport("hfrdapi.dll", EntryPoint = "Sys_SetLight")]
        private static extern Int32 Sys_SetLight(IntPtr device, byte color);

        /// <summary>
        /// This reader handle is shared by every native call. It starts at -1, and Sys_Open and
        /// Sys_Close both take it by ref.
        /// </summary>
        private IntPtr g_hDevice = new IntPtr(-1);
        public static string portName = "";


        public Login()
        {
            InitializeComponent();
        }

        private void Login_Load(object sender, EventArgs e)
        {

            this.Icon = eyeControlSystem.Properties.Resources.icon;

            if (Common.debugMode)
            {
                // The designer sets CenterScreen, which would otherwise override Location, so
                // Manual is needed for the debug position to take effect.
                this.StartPosition = FormStartPosition.Manual;
                this.Location = Common.debugWindowsPosition;
            }

            labNameVersion.Text = Common.programNameVersion;
            this.Text = Common.programNameVersion;

            // System.Timers.Timer raises Elapsed on a thread-pool thread rather than the UI
            // thread. Its handler touches only msgHoldSecond.
            timKeepMsg = new System.Timers.Timer(1000);
            timKeepMsg.Enabled = false;
            timKeepMsg.Elapsed += timKeepMsg_Tick;

            usbThreadEnabled = true;
            usbThread = new Thread(() =>
            {
                // Holds the last card whose login failed, so a card left on the reader beeps only
                // once. It is reset when no card is seen after the hold ends, or when a login
                // succeeds.
                String lastCardNo = "";
                char[] HEX_CHAR = { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };

                while (true)
                {
                    if (!usbThreadEnabled)
                        break;

                    Thread.Sleep(500);

                    try
                    {
                        JObject card;

                        int eRc;
                        StringBuilder strBuf = new StringBuilder();

                        bool powerON = false;

                        // The device is closed and opened again on every pass, so each pass works
                        // with a handle from a fresh Sys_Open. A failed close is logged, but the
                        // open is still attempted.
                        if (Sys_IsOpen(g_hDevice))
                        {
                            eRc = Sys_Close(ref g_hDevice);
                            if (eRc != 0)
                            {
                                setLogInfo("LO65  Sys_Close failed", "讀卡器還未正確運作，嘗試重新連接讀卡器。", "未連接", "red");
                            }
                        }

                        // Any nonzero result from here through the second antenna switch logs a
                        // red "not connected" status, and continue starts the next pass.
                        eRc = Sys_Open(ref g_hDevice, 0, 1046, 0x8020);

                        if (eRc == 0)
                        {
                            // 關閉內置天線
                            eRc = Sys_SetAntenna(g_hDevice, 0);
                            if (eRc == 0)
                            {
                                Sleep(5);

                                eRc = Sys_InitType(g_hDevice, (byte)'A');
                                if (eRc == 0)
                                {
                                    Sleep(5);

                                    // 開啟內置天線
                                    eRc = Sys_SetAntenna(g_hDevice, 1);
                                    if (!powerON)
                                    {
                                        powerON = true;
                                        Sys_SetLight(g_hDevice, 0x01);
                                    }

                                    if (eRc == 0)
                                    {
                                        byte Req_Code = 0x52;

                                        UInt16 TagType = 0;
                                        byte bcnt = 0x04;


                                        byte[] pSnr = new byte[256];
                                        byte len = 0xFF;
                                        byte size = 0;
                                        int rcCounter = 0;
                                        // Makes up to two read attempts. An attempt succeeds only
                                        // when request, anticollision and select all return 0, and
                                        // the first success breaks out. If both fail, strBuf stays
                                        // empty and the pass counts as no card present.
                                        for (rcCounter = 0; rcCounter < 2; rcCounter++)
                                        {
                                            eRc = TyA_Request(g_hDevice, Req_Code, ref TagType);
                                            if (eRc == 0)
                                            {
                                                eRc = TyA_Anticollision(g_hDevice, bcnt, pSnr, ref len);
                                                if (eRc == 0)
                                                {

                                                    eRc = TyA_Select(g_hDevice, pSnr, len, ref size);
                                                    if (eRc == 0)
                                                    {
                                                        strBuf = new StringBuilder();
                                                        // Each of the len serial bytes becomes two uppercase
                                                        // hex digits, high nibble first. For example, bytes
                                                        // 0x04 0xA1 give "04A1".
                                                        for (int i = 0; i < len; i++)
                                                            strBuf.Append(HEX_CHAR[pSnr[i] >> 4 & 0x0F]).Append(HEX_CHAR[pSnr[i] & 0x0F]);

                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        setLogInfo("LO84 Sys_SetAntenna failed", "讀卡器還未正確運作，嘗試重新連接讀卡器。", "未連接", "red");
                                        continue;
                                    }
                                }
                                else
                                {
                                    setLogInfo("LO87  Sys_InitType failed", "讀卡器還未正確運作，嘗試重新連接讀卡器。", "未連接", "red");
                                    continue;
                                }
                            }
                            else
                            {
                                setLogInfo("LO90  Sys_SetAntenna failed", "讀卡器還未正確運作，嘗試重新連接讀卡器。", "未連接", "red");
                                continue;
                            }

                        }
                        else
                        {
                            setLogInfo("LO93  Sys_Open failed", "讀卡器還未正確運作，嘗試重新連接讀卡器。", "未連接", "red");
                            continue;
                        }

                        // No card and no error being held: show the green ready status and forget
                        // the last failed card.
                        if (strBuf.ToString() == "" && !timKeepMsg.Enabled)
                        {
                            setLogInfo("", "讀卡器連接成功，正在掃瞄會員卡...", "己連接", "green");

                            lastCardNo = "";
                        }
                        else if (strBuf.ToString() == "" && timKeepMsg.Enabled)
                        {
                            if (msgHoldSecond > 5)
                            {
                                timKeepMsg.Enabled = false;
                                picRfid.BeginInvoke(new MethodInvoker(() =>
                                {
                                    picRfid.SizeMode = PictureBoxSizeMode.Zoom;
                                    picRfid.Image = Resources.rfidBg;
                                }));
                            }

                        }
                        else if (strBuf.ToString() != "")
                        {
                            // A card was read: its serial, method, productId, version and token
                            // are posted as a form-urlencoded body.
                            HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(Common.apiUrl + "ews_login/application");

                            httpWebRequest.Method = "POST";
                            httpWebRequest.ContentType = "application/x-www-form-urlencoded";

                            var nvc = HttpUtility.ParseQueryString(string.Empty);
                            nvc.Add("method", "login");
                            nvc.Add("rfid", strBuf.ToString());
                            nvc.Add("productId", Common.productId.ToString());
                            nvc.Add("version", Common.version);

                            // 新的 token 是使用卡號 + 當月日期(dd)造成
                            DateTime serverTime = DateTime.UtcNow;// gets current time in UTC (GMT0)
                            TimeZoneInfo hkTimeZone = TimeZoneInfo.FindSystemTimeZoneById("China Standard Time"); //getting hong kong time zone
                            DateTime hkTime = TimeZoneInfo.ConvertTimeFromUtc(serverTime, hkTimeZone); // converting UTC time to hong kong time

                            // The token input is the serial followed by the two-digit day of the
                            // month in the China Standard Time zone. It is hashed with SHA-256 and
                            // written as lowercase hex, so serial "04A1B2C3" on the 7th hashes
                            // "04A1B2C307" into 64 hex characters.
                            var enteredPhrase = strBuf.ToString() + hkTime.ToString("dd");
                            StringBuilder Sb = new StringBuilder();

                            using (SHA256 sha256 = SHA256.Create())
                            {
                                Encoding enc = Encoding.UTF8;
                                Byte[] hashBytes = sha256.ComputeHash(enc.GetBytes(enteredPhrase));

                                foreach (Byte b in hashBytes)
                                {
                                    Sb.Append(b.ToString("x2"));
                                }
                            }

                            nvc.Add("token", Sb.ToString());


                            // ToString on the collection from ParseQueryString gives the
                            // URL-encoded key=value&... body.
                            byte[] postBytes = Encoding.UTF8.GetBytes(nvc.ToString());
                            String result = "";

                            int messageCode = 0; // 1 = success, 2 = error returned, 3 = network or response error

                            card = new JObject();
                            String errorMessage = "";

                            try
                            {
                                using (var stream = httpWebRequest.GetRequestStream())
                                {
                                    stream.Write(postBytes, 0, postBytes.Length);
                                }

                                // webResponse
                                using (WebResponse response = httpWebRequest.GetResponse())
                                {
                                    using (var sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                                    {
                                        result = sr.ReadToEnd();
                                        sr.Close();
                                    }
                                }

                                // The reply's status field picks code 1 or 2. Any exception from
                                // sending, reading, parsing or checking the reply lands in the
                                // catch as code 3, with its message kept.
                                card = (JObject)JsonConvert.DeserializeObject(result);

                                if (Convert.ToBoolean(card["status"]))
                                {
                                    messageCode = 1;
                                }
                                else
                                {
                                    messageCode = 2;
                                }


                            }
                            catch (Exception ex)
                            {
                                messageCode = 3;
                                errorMessage = ex.Message;
                            }

                            // On failure the server or network error is logged and the cross is
                            // shown. The buzzer sounds only if this card differs from the last
                            // failed one. The message hold then starts, and the worker pauses 1.5
                            // s before its next pass.
                            if (messageCode != 1)
                            {
                                if (messageCode == 2)
                                {
                                    setLogInfo("LO227 ", card["errorMessage"].ToString() + "拍卡編號:" + strBuf.ToString(), "己連接", "green");
                                }
                                else if (messageCode == 3)
                                {
                                    setLogInfo("LO228 " + errorMessage, "網絡傳送或接收發生錯誤。拍卡編號:" + strBuf.ToString(), "己連接", "green");
                                }

                                picRfid.BeginInvoke(new MethodInvoker(() =>
                                {
                                    picRfid.Image = Resources.cross;
                                    picRfid.SizeMode = PictureBoxSizeMode.CenterImage;
                                }));

                                if (lastCardNo != strBuf.ToString())
                                {
                                    Sys_SetBuzzer(g_hDevice, 0x0A);
                                    Sys_SetBuzzer(g_hDevice, 0x05);
                                }
                                lastCardNo = strBuf.ToString();

                                msgHoldSecond = 0;
                                timKeepMsg.Enabled = true;

                                Thread.Sleep(1500);

                            }
                            else if (messageCode == 1)
                            {
                                // On success the tick is shown, and a shorter buzz is used in
                                // debug mode. After a 2 s pause the idle image is restored before
                                // the main scene opens.
                                picRfid.BeginInvoke(new MethodInvoker(() =>
                                {
                                    picRfid.Image = Resources.correct;
                                }));

                                if (Common.debugMode)
                                {
                                    Sys_SetBuzzer(g_hDevice, 0x02);
                                }
                                else
                                {
                                    Sys_SetBuzzer(g_hDevice, 0x05);
                                }

                                lastCardNo = "";

                                setLogInfo("", "雲端服務驗證成功，正在登入系統...", "己連接", "green");
                                Sys_SetLight(g_hDevice, 0x02);
                                Thread.Sleep(2000);

                                picRfid.BeginInvoke(new MethodInvoker(() =>
                                {
                                    picRfid.SizeMode = PictureBoxSizeMode.Zoom;
                                    picRfid.Image = Resources.rfidBg;
                                }));

                                // Invoke blocks this worker until the delegate returns, and
                                // ShowDialog returns only when SceneMain closes. Reader polling
                                // therefore stops for the whole session and resumes after the
                                // login form is shown again.
                                this.Invoke(new MethodInvoker(() =>
                                {
                                    // SceneMain receives the same hex token that was posted, plus
                                    // the id and name from the reply's fetch_assoc object.
                                    SceneMain fLoginSuccess = new SceneMain(token: Sb.ToString(), userId: ((JObject)card["fetch_assoc"])["id"].ToString(), userName: ((JObject)card["fetch_assoc"])["name"].ToString());
                                    this.Hide();
                                    fLoginSuccess.ShowDialog();
                                    this.Show();
                                }));

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // setLogInfo relies on BeginInvoke, which throws without a window handle,
                        // so errors are shown only once the form has one. The empty colour leaves
                        // the status lamp unchanged.
                        if (this.IsHandleCreated)
                        {
                            setLogInfo("LO230 ", ex.Message, "", "red");
                        }
                    }
                }

                // 關閉 Login 後釋放讀卡器
                if (Sys_IsOpen(g_hDevice))
                    Sys_Close(ref g_hDevice);
            });
            usbThread.Start();

        }

        /// <summary>
        /// Only signals the worker and does not wait for it. The worker closes the reader after its
        /// current pass.
        /// </summary>
        private void Login_FormClosed(object sender, FormClosedEventArgs e)
        {
            usbThreadEnabled = false;
        }

        /// <summary>
        /// Queues four independent UI updates, one per control, so it can be called from the worker
        /// thread. The lamp image changes only for "red" or "green"; any other colour leaves it as
        /// it is.
        /// </summary>
        private void setLogInfo(String strSystemLog, String strUserLog, String strConnectStatus, String connectStatusColor)
        {
            labSystemLog.BeginInvoke(new MethodInvoker(() =>
            {
                labSystemLog.Text = strSystemLog;
            }));
            labUserLog.BeginInvoke(new MethodInvoker(() =>
            {
                labUserLog.Text = strUserLog;
            }));
            labConnectStatus.BeginInvoke(new MethodInvoker(() =>
            {
                labConnectStatus.Text = strConnectStatus;
            }));
            picConnectStatus.BeginInvoke(new MethodInvoker(() =>
            {
                if (connectStatusColor == "red")
                {
                    picConnectStatus.Image = Resources.lightRed;
                }
                else if (connectStatusColor == "green")
                {
                    picConnectStatus.Image = Resources.lightGreen;
                }
            }));
        }



        /// <summary>
        /// Runs on a thread-pool thread once per second while the timer is enabled. The worker
        /// reads this count to end the error hold.
        /// </summary>
        private void timKeepMsg_Tick(object sender, EventArgs e)
        {
            msgHoldSecond++;
        }
    }

}

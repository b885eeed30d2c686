/*
 * Shows the screen reached after a successful login: the constructor keeps the member's number and
 * name, and the load handler writes them into the label as "name (number)".
 */
using System;
using System.Windows.Forms;

namespace eyeControlSystem
{
    public partial class SceneMain : Form
    {
        String userId;
        String userName;

        public SceneMain(String token, String userId, String userName)
        {
            InitializeComponent();

            this.userId = userId;
            this.userName = userName;
        }

        private void SceneMain_Load(object sender, EventArgs e)
        {
            this.Icon = eyeControlSystem.Properties.Resources.icon;
            this.Text = Common.programNameVersion;

            // 顯示已登入會員的名稱及編號
            labUserName.Text = userName + " (" + userId + ")";
        }
    }
}

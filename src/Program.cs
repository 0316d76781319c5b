/*
 * Starts the program as a single instance and puts a login before the main window. A second launch
 * is recognised because the named event already exists or because a pipe connection to the first
 * instance succeeds; it sets ProgramStarted and exits. The first instance keeps a background
 * thread that sets the same event once per pipe connection, shows the login dialog, which on
 * success fills m_tUser, and then runs FormMain.
 */
using System;
using System.Drawing;
using System.IO.Pipes;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SqlLiteHelper;

namespace GALROLOR
{
    public static class Program
    {
        /// <summary>
        /// Auto-reset, so each Set releases one waiting thread.
        /// </summary>
        public static EventWaitHandle ProgramStarted;
        public static UserInfo m_tUser;

        [STAThread]
        static void Main()
        {
            bool m_bCreateNew;
            ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset, "GALROLOR_ProgramStarted", out m_bCreateNew);
            // The || short-circuits: the pipe is tried only when this process created the event.
            if (!m_bCreateNew || ConnectRunningInstance())
            {
                //程序已运行: 通知已运行的窗口显示
                ProgramStarted.Set();
                return;
            }
            // Started before the login dialog so launches made during login are also caught; as a
            // background thread it does not keep the process alive after Main returns.
            new Thread(WaitOtherInstance) { IsBackground = true }.Start();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!ShowLoginDlg())
                return;
            Application.Run(new FormMain());
        }

        //Mono 的命名事件只在本进程内有效: 另经命名管道通知已运行的程序
        private static bool ConnectRunningInstance()
        {
            try
            {
                // Connect waits up to 200 ms; no listener or a timeout throws, and the false
                // result lets this launch carry on as the first instance.
                using (NamedPipeClientStream m_Pipe = new NamedPipeClientStream(".", "GALROLOR_ProgramStarted", PipeDirection.Out))
                    m_Pipe.Connect(200);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static void WaitOtherInstance()
        {
            while (true)
            {
                // A fresh server instance each round: it is disposed once a client connects, then
                // the loop listens again.
                using (NamedPipeServerStream m_Pipe = new NamedPipeServerStream("GALROLOR_ProgramStarted", PipeDirection.In))
                    m_Pipe.WaitForConnection();
                ProgramStarted.Set();
            }
        }

        //检查用户名密码, 成功则记下当前用户
        public static bool Login(string m_sUserID, string m_sUserPwd)
        {
            uint m_uID = 0, m_uPrivl = 0;
            // CheckUser returns the ID and the privilege through ref; only the privilege is kept.
            if (!new HCOperaDB().CheckUser(m_sUserID, m_sUserPwd, ref m_uID, ref m_uPrivl))
                return false;
            m_tUser.m_sUsrIDShow = m_sUserID;
            m_tUser.m_iUsrRole = (int)m_uPrivl;
            return true;
        }

        //登录窗口, 取消则退出程序
        private static bool ShowLoginDlg()
        {
            Office2007Form m_LoginWnd = new Office2007Form();
            LabelX m_UserLable = new LabelX();
            LabelX m_PwdLable = new LabelX();
            TextBoxX m_UserID = new TextBoxX();
            TextBoxX m_UserPwd = new TextBoxX();
            ButtonX m_LoginBtn = new ButtonX();
            ButtonX m_CancelBtn = new ButtonX();
            m_UserLable.Text = "用户名:";
            m_UserLable.SetBounds(20, 20, 70, 23);
            m_PwdLable.Text = "密码:";
            m_PwdLable.SetBounds(20, 55, 70, 23);
            m_UserID.SetBounds(95, 20, 150, 23);
            m_UserPwd.SetBounds(95, 55, 150, 23);
            m_UserPwd.PasswordChar = '*';
            m_LoginBtn.Text = "登录";
            m_LoginBtn.DialogResult = DialogResult.OK;
            m_LoginBtn.SetBounds(45, 95, 87, 32);
            m_CancelBtn.Text = "取消";
            m_CancelBtn.DialogResult = DialogResult.Cancel;
            m_CancelBtn.SetBounds(150, 95, 87, 32);
            m_LoginWnd.Controls.AddRange(new Control[] { m_UserLable, m_PwdLable, m_UserID, m_UserPwd, m_LoginBtn, m_CancelBtn });
            m_LoginWnd.AcceptButton = m_LoginBtn;
            m_LoginWnd.CancelButton = m_CancelBtn;
            m_LoginWnd.ClientSize = new Size(280, 145);
            m_LoginWnd.FormBorderStyle = FormBorderStyle.FixedDialog;
            m_LoginWnd.MaximizeBox = false;
            m_LoginWnd.MinimizeBox = false;
            m_LoginWnd.StartPosition = FormStartPosition.CenterScreen;
            m_LoginWnd.Text = "用户登录";
            // A wrong login shows the warning and reopens the same dialog with its fields kept;
            // Cancel, Esc or closing the window ends with false, and Main exits without the main
            // window.
            while (m_LoginWnd.ShowDialog() == DialogResult.OK)
            {
                if (Login(m_UserID.Text, m_UserPwd.Text))
                    return true;
                MessageBoxEx.Show("用户名或密码错误!", "用户登录", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return false;
        }
    }
}

/*
 * Edits user records through HCOperaDB in a small dialog. The grid is refilled from the database
 * after every add, change or delete; selecting a row copies its name and privilege bits into the
 * edit fields, and GetPrivl turns the two check boxes back into bits, 0x01 for deleting records
 * and 0x02 for parameter settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using SqlLiteHelper;

namespace GALROLOR
{
    /* 用户管理: Tab_User 的增加, 修改, 删除 */
    public class UserMgr : Office2007Form
    {
        private DataGridViewX m_UserGrid;
        private LabelX m_UserLable;
        private LabelX m_PwdLable;
        private TextBoxX m_UserName;
        private TextBoxX m_UserPwd;
        private CheckBoxX m_DeleteRole;
        private CheckBoxX m_ConfigRole;
        private ButtonX m_AddUser;
        private ButtonX m_ModifyUser;
        private ButtonX m_DeleteUser;
        private HCOperaDB m_OperaDB = new HCOperaDB();

        public UserMgr()
        {
            InitializeComponent();
            LoadUserItem();
        }

        //列出所有用户
        public void LoadUserItem()
        {
            m_UserGrid.Rows.Clear();
            // Cells go in as ID, name, privilege; the handlers read them by index 0, 1 and 2.
            foreach (DataRow m_Row in m_OperaDB.GetAllUserItem().Tables[0].Rows)
                m_UserGrid.Rows.Add(m_Row["ID"].ToString(), m_Row["UserS"].ToString(), m_Row["User_Priv"].ToString());
        }

        //选中用户
        private void UserGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (m_UserGrid.CurrentRow == null || m_UserGrid.CurrentRow.Cells[2].Value == null)
                return;
            // int.Parse needs a numeric privilege; 3 checks both boxes, 2 only the settings box.
            int m_iPrivl = int.Parse(m_UserGrid.CurrentRow.Cells[2].Value.ToString());
            m_UserName.Text = m_UserGrid.CurrentRow.Cells[1].Value.ToString();
            // The password box is cleared, so Modify passes true as its last argument only when a
            // new password has been typed.
            m_UserPwd.Text = "";
            m_DeleteRole.Checked = (m_iPrivl & 0x01) == 0x01;
            m_ConfigRole.Checked = (m_iPrivl & 0x02) == 0x02;
        }

        private uint GetPrivl()
        {
            return (uint)((m_DeleteRole.Checked ? 0x01 : 0) | (m_ConfigRole.Checked ? 0x02 : 0));
        }

        private void AddUser_Click(object sender, EventArgs e)
        {
            if (m_UserName.Text == "" || m_UserPwd.Text == "")
            {
                MessageBoxEx.Show("请输入用户名和密码!", "用户设置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (m_OperaDB.CheckUserIsExsit(m_UserName.Text))
            {
                MessageBoxEx.Show("用户已存在!", "用户设置", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_OperaDB.AddUserItem(m_UserName.Text, m_UserName.Text, m_UserPwd.Text, GetPrivl());
            LoadUserItem();
        }

        private void ModifyUser_Click(object sender, EventArgs e)
        {
            if (m_UserGrid.CurrentRow == null || m_UserName.Text == "")
                return;
            m_OperaDB.ModifyUserItem(m_UserName.Text, m_UserName.Text, m_UserPwd.Text, GetPrivl(),
                m_UserGrid.CurrentRow.Cells[0].Value.ToString(), m_UserPwd.Text != "");
            LoadUserItem();
        }

        private void DeleteUser_Click(object sender, EventArgs e)
        {
            if (m_UserGrid.CurrentRow == null)
                return;
            // Deletes by the ID in column 0 without asking for confirmation.
            m_OperaDB.DeletemUserItem(m_UserGrid.CurrentRow.Cells[0].Value.ToString());
            LoadUserItem();
        }

        /// <summary>
        /// ReadOnly, single full-row selection and no blank new row keep CurrentRow on one real
        /// user whose cells all hold values.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_UserGrid = new DataGridViewX();
            this.m_UserLable = new LabelX();
            this.m_PwdLable = new LabelX();
            this.m_UserName = new TextBoxX();
            this.m_UserPwd = new TextBoxX();
            this.m_DeleteRole = new CheckBoxX();
            this.m_ConfigRole = new CheckBoxX();
            this.m_AddUser = new ButtonX();
            this.m_ModifyUser = new ButtonX();
            this.m_DeleteUser = new ButtonX();
            this.m_UserGrid.SetBounds(10, 10, 400, 180);
            this.m_UserGrid.AllowUserToAddRows = false;
            this.m_UserGrid.ReadOnly = true;
            this.m_UserGrid.RowHeadersVisible = false;
            this.m_UserGrid.MultiSelect = false;
            this.m_UserGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_UserGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.m_UserGrid.Columns.Add("ID", "ID");
            this.m_UserGrid.Columns.Add("UserS", "用户名");
            this.m_UserGrid.Columns.Add("User_Priv", "权限");
            this.m_UserGrid.SelectionChanged += new EventHandler(this.UserGrid_SelectionChanged);
            this.m_UserLable.Text = "用户名:";
            this.m_UserLable.SetBounds(10, 200, 70, 23);
            this.m_UserName.SetBounds(85, 200, 120, 23);
            this.m_PwdLable.Text = "密码:";
            this.m_PwdLable.SetBounds(215, 200, 60, 23);
            this.m_UserPwd.SetBounds(280, 200, 130, 23);
            this.m_UserPwd.PasswordChar = '*';
            this.m_DeleteRole.Text = "删除记录";
            this.m_DeleteRole.SetBounds(85, 232, 110, 23);
            this.m_ConfigRole.Text = "参数设置";
            this.m_ConfigRole.SetBounds(215, 232, 110, 23);
            this.m_AddUser.Text = "添加";
            this.m_AddUser.SetBounds(60, 268, 87, 32);
            this.m_AddUser.Click += new EventHandler(this.AddUser_Click);
            this.m_ModifyUser.Text = "修改";
            this.m_ModifyUser.SetBounds(167, 268, 87, 32);
            this.m_ModifyUser.Click += new EventHandler(this.ModifyUser_Click);
            this.m_DeleteUser.Text = "删除";
            this.m_DeleteUser.SetBounds(274, 268, 87, 32);
            this.m_DeleteUser.Click += new EventHandler(this.DeleteUser_Click);
            this.Controls.AddRange(new Control[] { m_UserGrid, m_UserLable, m_UserName, m_PwdLable, m_UserPwd,
                m_DeleteRole, m_ConfigRole, m_AddUser, m_ModifyUser, m_DeleteUser });
            this.BackColor = SystemColors.GradientActiveCaption;
            this.ClientSize = new Size(420, 310);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "用户设置";
        }
    }
}

/*
 * Login dialog for operators. On load it creates a default administrator if SysUser is empty, then
 * fills the user list from the saved config. The login button checks the name and the hashed
 * password against SysUser and copies the matching row into Program.SysLogin. It then saves the
 * name to config, with the password only when the save box is ticked, and closes. Cancel closes
 * without writing Program.SysLogin.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 操作员登录
    /// </summary>
    public partial class FrmLogin : Form
    {
        /// <summary>
        /// 0：主窗口登录；3：收银台（POS）登录
        /// </summary>
        int LoginType;

        /// <summary>
        /// LoginType 3 only changes the window title here.
        /// </summary>
        public FrmLogin(int loginType)
        {
            LoginType = loginType;
            InitializeComponent();
            Icon = Program.ICO;
            if (LoginType == 3)
                Text = "收银台登录";
        }

        private void FrmLogin_Load(object sender, EventArgs e)
        {
            //没有操作员时，建立初始管理员
            if (Convert.ToInt32(mySQL.ExecuteScalar("SELECT count(1) FROM SysUser")) == 0)
            {
                // The password is stored through the same myCipher.MD5 hashing that Login compares
                // against, so this account can sign in straight away.
                mySQL.Exec("INSERT INTO SysUser (LoginName,UserName,LoginPwd,Privilege) VALUES('admin','管理员','" + myCipher.MD5("admin") + "'," + (int)UserPrivilege.Admin + ")");
            }
            string[] users = myConfigXml.UserList();
            if (users != null && users.Length > 0)
            {
                i_User.Items.AddRange(users);
                // Setting index 0 fires i_User_SelectedIndexChanged, which fills in any saved
                // password for the first user.
                i_User.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 验证登录名和密码，成功时写入 Program.SysLogin
        /// </summary>
        public bool Login(string loginName, string pwd)
        {
            // Only the MD5 hash of the typed password is compared, and only the first matching row
            // is used.
            DataTable dt = mySQL.Table("SELECT ID,UserName,Privilege FROM SysUser WHERE LoginName='" + loginName.Replace("'", "''")
                + "' and LoginPwd='" + myCipher.MD5(pwd) + "'");
            if (dt == null || dt.Rows.Count < 1)
                return false;
            Program.SysLogin.UserID = Convert.ToInt32(dt.Rows[0]["ID"]);
            Program.SysLogin.UserName = dt.Rows[0]["UserName"].ToString();
            Program.SysLogin.PrivilegeValue = (UserPrivilege)Convert.ToInt32(dt.Rows[0]["Privilege"]);
            return true;
        }

        private void btLogin_Click(object sender, EventArgs e)
        {
            // The name is trimmed but the password is used exactly as typed.
            if (!Login(i_User.Text.Trim(), i_Pwd.Text))
            {
                MessageBox.Show("用户名或密码错误！");
                i_Pwd.Focus();
                i_Pwd.SelectAll();
                return;
            }
            // An empty string is stored when saving is off, so the one-argument UserList overload
            // later returns no password for this user.
            myConfigXml.UserList(i_User.Text.Trim(), IsSavePwd.Checked ? i_Pwd.Text : "");
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void i_User_SelectedIndexChanged(object sender, EventArgs e)
        {
            i_Pwd.Text = myConfigXml.UserList(i_User.Text);
            // The save box is ticked only when a saved password came back, so a remembered
            // password stays remembered at the next login.
            IsSavePwd.Checked = i_Pwd.Text.Length > 0;
        }
    }
}

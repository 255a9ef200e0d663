/*
 * Starts the program. It enables visual styles, brings the database up to date through
 * CheckData.UpdateDB, and then runs one of two forms. A first argument of "POS", in any letter
 * case, runs only the order form; anything else runs the main form. SysLogin holds the logged-in
 * operator, which printing, stock and loading code read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ShopSys._LG;

namespace ShopSys
{
    /// <summary>
    /// 操作员权限（SysUser.Privilege）
    /// </summary>
    public enum UserPrivilege
    {
        Admin = 1,
        Staff = 2
    }

    /// <summary>
    /// 登录的操作员
    /// </summary>
    public class LoginUser
    {
        public int UserID;
        public string UserName;
        public UserPrivilege PrivilegeValue;

        public string ShopName
        {
            // Read from the settings on every access, with a single space when ShopName is not
            // set.
            get { return myConfigXml.Get("ShopName", " "); }
        }
    }

    static class Program
    {
        public static LoginUser SysLogin = new LoginUser();
        public static Icon ICO = ResX.ProUser;
        public static bool SoftReg;

        /// <summary>
        /// 启动：ShopSys.exe 为收银系统主窗口，ShopSys.exe POS 只开收银页
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The database update runs before either form is created.
            CheckData.UpdateDB();

            if (args.Length > 0 && args[0].ToUpper() == "POS")
                Application.Run(new FrmOrder());
            else
                Application.Run(new FrmMain());
        }
    }
}

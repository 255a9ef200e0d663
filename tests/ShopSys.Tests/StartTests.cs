/*
 * Checks the state after Db.New: the SysUser table exists, the seeded administrator is logged in
 * and the software is unregistered. A wrong password on FrmLogin must then be refused, leaving no
 * user logged in.
 */
using System;
using ShopSys;
using Xunit;

namespace ShopSys.Tests
{
    public class StartTests
    {
        [Fact]
        public void NewDatabaseGetsTablesAndSeededAdministratorLogsIn()
        {
            Db.New();
            // object_id gives the id of SysUser only when that table exists, so the count is 1.
            Assert.Equal(1, Convert.ToInt32(mySQL.ExecuteScalar("select count(1) from sysobjects where id = object_id('SysUser')")));
            Assert.Equal("管理员", Program.SysLogin.UserName);
            Assert.Equal(UserPrivilege.Admin, Program.SysLogin.PrivilegeValue);
            Assert.True(Program.SysLogin.UserID > 0);
            Assert.False(ShopSys._LG.SoftReg.IsReg());
        }

        [Fact]
        public void WrongPasswordIsRefusedAndLeavesNobodyLoggedIn()
        {
            Db.New();
            Program.SysLogin = new LoginUser();
            // The answer fills and submits only the login form; the refusal message box falls
            // through to Ui.Run's default and is recorded.
            Ui.Run(() => { using (FrmLogin login = new FrmLogin(0)) login.ShowDialog(); }, f =>
            {
                if (!(f is FrmLogin)) return false;
                Ui.Type(f, "i_User", "admin");
                Ui.Type(f, "i_Pwd", "wrong");
                Ui.Click(f, "btLogin");
                f.Close();
                return true;
            });
            Assert.Equal(new[] { "用户名或密码错误！" }, Ui.Messages.ToArray());
            Assert.Equal(0, Program.SysLogin.UserID);
        }
    }
}

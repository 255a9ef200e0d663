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
            using (FrmLogin login = new FrmLogin(0))
            {
                Assert.False(login.Login("admin", "wrong"));
                Assert.False(login.Login("nobody", "admin"));
            }
            Assert.Equal(0, Program.SysLogin.UserID);
        }
    }
}

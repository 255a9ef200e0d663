/*
 * Each test gets a fresh database built the way program startup builds it, with the seeded
 * administrator logged in. There are insert helpers for products, members and a staff account, and
 * a scalar query. New must run first, because every other helper and test relies on the schema it
 * creates. Parallel runs are turned off because all tests share one database file and one config.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ShopSys;
using ShopSys._LG;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ShopSys.Tests
{
    /// <summary>
    /// A new database, set up as the program's Main does, and the seeded administrator logged in.
    /// </summary>
    public static class Db
    {
        public static void New()
        {
            string file = mySub.Root("ShopSys.db");
            // Removing the file first means UpdateDB starts from nothing, so row counts such as
            // one SysUser hold.
            if (File.Exists(file)) File.Delete(file);
            CheckData.UpdateDB();
            using (FrmLogin login = new FrmLogin(0))
            {
                login.Show();
                // Shown and pumped before Login is called, so the form's Load handler has run.
                Application.DoEvents();
                Assert.True(login.Login("admin", "admin"));
                login.Close();
            }
            // Drops messages raised during setup, so each test's Ui.Messages checks see only its
            // own.
            Ui.Messages.Clear();
        }

        public static void Pro(string bar, string name, double price, int stock, double purchase = 0)
        {
            // Stock may be zero or negative. SalesTests uses 0 and -1. The purchase value fills
            // both the purchase and wholesale prices.
            mySQL.Exec("INSERT INTO ProList (InData,BarCode,NameStr,StyleNo,SellingPrice,PurchasePrice,WholesalePrice,StockCount,RebateVal,Supplier) VALUES(getdate(),'"
                + bar + "','" + name + "','K1'," + price + "," + purchase + "," + purchase + "," + stock + ",1,'')");
        }

        public static void Member(int id, string name, double accMoney, double discount = 1, string pwd = "")
        {
            // An empty pwd stores an empty string, not a hash. A discount of 1 leaves prices
            // unchanged, while 0.9 turns 100 into 90.
            mySQL.Exec("INSERT INTO MemberInfo (ID,UserName,PWD,MobTel,AccMoney,Integral,DiscountVal) VALUES(" + id + ",'" + name + "','"
                + (pwd == "" ? "" : myCipher.MD5(pwd)) + "',''," + accMoney + ",0," + discount + ")");
        }

        /// <summary>Logs in as a staff account (made here).</summary>
        public static void Staff()
        {
            // Privilege 2 logs in as UserPrivilege.Staff, as MainTests checks.
            mySQL.Exec("INSERT INTO SysUser (LoginName,UserName,LoginPwd,Privilege) VALUES('li','小李','" + myCipher.MD5("1") + "',2)");
            using (FrmLogin login = new FrmLogin(0))
                Assert.True(login.Login("li", "1"));
        }

        public static object Scalar(string sql) { return mySQL.ExecuteScalar(sql); }
    }
}

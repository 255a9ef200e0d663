/*
 * These tests drive FrmMain through its real startup, a login dialog first, then the pages hosted
 * in its FrmColPanel and the dialogs its buttons open. They check both the controls and the rows
 * written to the database. Ui.Run starts an action and passes each form that appears to a
 * callback. The callback returns true once it has dealt with a form and false to let it pass. Page
 * calls a main-window click handler directly and picks the resulting page out of the host panel.
 * Settings written with myConfigXml outlast a test, so tests that change one set it back.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ShopSys.Tests
{
    /// <summary>
    /// The main window (FrmMain) and the pages and dialogs its buttons open.
    /// </summary>
    public class MainTests : IDisposable
    {
        /// <summary>
        /// Assigned inside the Ui.Run action, so the callbacks and later Page calls all work on the
        /// same window.
        /// </summary>
        FrmMain main;

        /// <summary>Closing a main window quits the program (the test runner) unless IsCloseMainWinQuit is off: it stays off.</summary>
        public MainTests()
        {
            Db.New();
            myConfigXml.Set("IsCloseMainWinQuit", "False");
        }

        public void Dispose()
        {
            // Open forms are copied to a list before hiding them, so the loop does not walk the
            // live OpenForms collection.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Hide();
        }

        /// <summary>Starts the main window as the program does, logging in at its login dialog.</summary>
        FrmMain Main(string login = "admin", string pwd = "admin")
        {
            Ui.Run(() => main = new FrmMain(), f =>
            {
                // Returning false for anything but the login dialog leaves that form to Ui.Run and
                // keeps waiting for the login.
                if (!(f is FrmLogin)) return false;
                Ui.Type(f, "i_User", login);
                Ui.Type(f, "i_Pwd", pwd);
                Ui.Click(f, "btLogin");
                return true;
            });
            // The second run shows the window and ends once FrmMain or the FrmOrder sales page it
            // hosts appears.
            Ui.Run(() => Ui.Show(main), f => f is FrmMain || f is FrmOrder);
            return main;
        }

        T Page<T>(string button) where T : Form
        {
            // Calls the click handler by name with a null sender, as a button press would.
            Ui.Call(main, button, null, EventArgs.Empty);
            // First throws if no control of type T sits in FrmColPanel, which makes the test fail
            // when the page did not open.
            return (T)Ui.Find<Panel>(main, "FrmColPanel").Controls.Cast<Control>().First(c => c is T);
        }

        [Fact]
        public void MainWindowStartsWithTheSalesPageUnregisteredAndTheBirthdayIcon()
        {
            // The birthday is exactly thirty years before today, which is enough to make
            // BirthdayIco visible at startup.
            mySQL.Exec("INSERT INTO MemberInfo (ID,UserName,Birthday,AccMoney,Integral) VALUES(8,'张三','" + DateTime.Today.AddYears(-30) + "',0,0)");
            myConfigXml.Set("ShopName", "阳光服装店");
            Main();
            Assert.Equal("未注册", Ui.Find<Label>(main, "s_Reg").Text);
            Assert.True(Ui.Find<PictureBox>(main, "BirthdayIco").Visible);
            // The title is the current page's name, " -- ", then the ShopName setting.
            Assert.Equal("销售开单 -- 阳光服装店", main.Text);
            Assert.Contains(Ui.Find<Panel>(main, "FrmColPanel").Controls.Cast<Control>(), c => c is FrmOrder);
            Assert.Contains("操作人：管理员", Ui.Find<Label>(main, "s_Oper").Text);
        }

        [Fact]
        public void MembersAreAddedEditedAndToppedUp()
        {
            Main();
            FrmMember page = Page<FrmMember>("btMember_Click");
            // The add dialog's fields are filled and saved, and the new member then heads the
            // page's grid.
            Ui.Run(() => Ui.Click(page, "btAdd"), f =>
            {
                Ui.Type(f, "i_ID", "66");
                Ui.Type(f, "i_UserName", "王芳");
                Ui.Type(f, "i_MobTel", "13800000000");
                Ui.Click(f, "btSave");
                return true;
            });
            DataGridView list = Ui.Find<DataGridView>(page, "dataGridView1");
            Assert.Equal("王芳", list.Rows[0].Cells["姓名"].Value);
            Ui.Run(() => Ui.Click(page, "btEdit"), f =>
            {
                Ui.Type(f, "i_UserName", "王小芳");
                Ui.Click(f, "btSave");
                return true;
            });
            Assert.Equal("王小芳", Ui.Find<DataGridView>(page, "dataGridView1").Rows[0].Cells["姓名"].Value);

            // With no amounts typed, button1 only raises a prompt and the dialog stays open, so
            // the callback closes it.
            Ui.Run(() => Ui.Click(page, "btAddMoney"), f =>
            {
                if (!(f is FrmAddMoney)) return false;
                Ui.Click(f, "button1");
                f.Close();
                return true;
            });
            Assert.Equal("请输入充入金额", Ui.Messages.Single());
            // Two top-ups each pay 100 and credit 120, so stored value goes 0, 120, 240.
            for (int i = 0; i < 2; i++)
                Ui.Run(() => Ui.Click(page, "btAddMoney"), f =>
                {
                    if (!(f is FrmAddMoney)) return false;
                    Ui.Type(f, "i_PayMoney", "100");
                    Ui.Type(f, "i_InMoney", "120");
                    Ui.Click(f, "button1");
                    return true;
                });
            // Log row 1 is the second top-up: TypeID 1, paid 100, credited 120, balance 240, under
            // the edited name.
            Assert.Equal(240m, Db.Scalar("SELECT AccMoney FROM MemberInfo WHERE ID=66"));
            DataTable log = mySQL.Table("SELECT TypeID,PayMoney,InMoney,BalanceVal,MemberName FROM AddMoneyLog order by ID");
            // Decimals are turned into doubles first, so a value such as 100.00 prints as 100 in
            // the joined text.
            Assert.Equal("1,100,120,240,王小芳", string.Join(",", log.Rows[1].ItemArray.Select(v => Convert.ToString(v is decimal ? (object)(double)(decimal)v : v))));
            Assert.Equal(240.0, Convert.ToDouble(Ui.Find<DataGridView>(page, "dataGridView1").Rows[0].Cells["储值"].Value));
        }

        [Fact]
        public void SalesRecordsShowOrdersLinesAndTotalsAndReloadOnReturn()
        {
            // Three orders are dated now, three days ago, and a day less than a year ago. Only
            // today's order falls in the page's starting range.
            mySQL.Exec("INSERT INTO OrderInfo (SellDate,MemberNob,MemberName,SumVal,SumMoney,OperMan,StateID,RebateVal) VALUES('" + DateTime.Now + "','0','',200,180,'管理员',1,100)");
            mySQL.Exec("INSERT INTO OrderInfo (SellDate,MemberNob,MemberName,SumVal,SumMoney,OperMan,StateID,RebateVal) VALUES('" + DateTime.Now.AddDays(-3) + "','0','',50,50,'管理员',1,100)");
            mySQL.Exec("INSERT INTO OrderInfo (SellDate,MemberNob,MemberName,SumVal,SumMoney,OperMan,StateID,RebateVal) VALUES('" + DateTime.Now.AddDays(1).AddYears(-1) + "','0','',70,70,'管理员',1,100)");
            mySQL.Exec("INSERT INTO OrderPro (OrderID,BarCode,ProName,SellingPrice,SellCount,SumValue,StateID) VALUES(1,'1001','T恤_K1',100,2,200,1)");
            Main();
            FrmSell page = Page<FrmSell>("btSell_Click");
            Assert.Equal(1, Ui.Find<DataGridView>(page, "dgOrder").Rows.Count);
            Assert.Equal("T恤_K1", Ui.Find<DataGridView>(page, "dgPro").Rows[0].Cells["名称"].Value);
            // This line has one order worth 200 with 180 collected. The OrderPro line at 100 × 2
            // is shown in dgPro.
            Assert.Equal("订单：1 笔   金额：200.00 元   实收：180.00 元", Ui.Find<Label>(page, "s_Sum").Text);
            // Widening From to seven days ago only takes effect when the page reloads.
            Ui.Find<DateTimePicker>(page, "i_From").Value = DateTime.Today.AddDays(-7);
            mySQL.Exec("INSERT INTO OrderInfo (SellDate,MemberNob,MemberName,SumVal,SumMoney,OperMan,StateID,RebateVal) VALUES('" + DateTime.Now + "','0','',30,30,'管理员',1,100)");
            // Switching to the sales page and back reloads the sales-records page. This picks up
            // the new order and the wider range: 200 + 50 + 30 = 280 total and 180 + 50 + 30 = 260
            // collected. The year-old order stays out.
            Page<FrmOrder>("btOrder_Click");
            Page<FrmSell>("btSell_Click");
            Assert.Equal("订单：3 笔   金额：280.00 元   实收：260.00 元", Ui.Find<Label>(page, "s_Sum").Text);
            Ui.Find<DateTimePicker>(page, "i_From").Value = DateTime.Today.AddDays(-30);
            Ui.Find<DateTimePicker>(page, "i_To").Value = DateTime.Today.AddDays(-20);
            // No order falls between 30 and 20 days ago, so every total is zero.
            Ui.Click(page, "btSearch");
            Assert.Equal("订单：0 笔   金额：0.00 元   实收：0.00 元", Ui.Find<Label>(page, "s_Sum").Text);
        }

        [Fact]
        public void SettingsAreKeptAndUsedAndAStaffAccountGetsStaffLimits()
        {
            Main();
            object refused = null;
            // The grid's columns are the ID, login name, user name, privilege and new password.
            // The blank row is saved along with the others.
            Ui.Run(() => Ui.Call(main, "btSysSetup_Click", null, EventArgs.Empty), f =>
            {
                if (!(f is FrmSetup)) return false;
                Ui.Type(f, "ShopName", "阳光店");
                Ui.Type(f, "PrtCountOrder", "2");
                Ui.Find<CheckBox>(f, "FrmMemberCheckPWD").Checked = true;
                DataTable users = (DataTable)Ui.Find<DataGridView>(f, "dgUser").DataSource;
                users.Rows.Add(null, "li", "小李", 2, "123");
                users.Rows.Add();
                // The first save is refused because wang has no password, and the count taken
                // afterwards shows that li was not stored either. After NewPwd is filled in, the
                // second save stores li and wang together.
                DataRow wang = users.Rows.Add(null, "wang", "小王", 2, "");
                Ui.Click(f, "btSave");
                refused = Db.Scalar("SELECT count(1) FROM SysUser");
                wang["NewPwd"] = "456";
                Ui.Click(f, "btSave");
                f.Close();
                return true;
            });
            Assert.Equal(new[] { "新操作员要有登录名和密码！" }, Ui.Messages.ToArray());
            Assert.Equal(1, Convert.ToInt32(refused));
            Assert.Equal("li,wang", string.Join(",", mySQL.Table("SELECT LoginName FROM SysUser WHERE ID>1 order by ID").Rows.Cast<DataRow>().Select(r => r[0])));
            Assert.Equal("2", myConfigXml.Get("PrtCountOrder", "1"));
            Assert.Equal("True", myConfigXml.Get("FrmMemberCheckPWD", "False"));
            Page<FrmStore>("btStore_Click");
            // The new ShopName appears in the title as soon as another page opens.
            Assert.Equal("库存查看 -- 阳光店", main.Text);
            // Set back now because the config file outlives this test, and the staff login below
            // does not need it.
            myConfigXml.Set("FrmMemberCheckPWD", "False");

            // li logs in with the password set in the dialog. As staff, li sees the shift prompt
            // FrmSuccession and the handed-over state in s_Oper.
            Main("li", "123");
            Assert.Equal(UserPrivilege.Staff, Program.SysLogin.PrivilegeValue);
            Assert.Equal("小李", Program.SysLogin.UserName);
            Assert.Contains("已交班", Ui.Find<Label>(main, "s_Oper").Text);
            Assert.Contains("window:FrmSuccession", Ui.Messages);
            // Backup is refused for staff and only raises the no-permission message.
            Ui.Run(() => Ui.Call(main, "btDataBak_Click", null, EventArgs.Empty));
            Assert.Equal("您没有权限操作！", Ui.Messages.Last());
        }

        [Fact]
        public void BackupAndRestoreBringTheDataBack()
        {
            Main();
            Ui.Call(main, "btDataBak_Click", null, EventArgs.Empty);
            FrmDataBak f = Ui.Open<FrmDataBak>();
            // GetTempFileName creates an empty file whose path is used as the backup target.
            string file = System.IO.Path.GetTempFileName();
            Ui.Type(f, "i_Path", file);
            Ui.Run(() => Ui.Click(f, "btBak"));
            // A member added after the backup should vanish after the restore.
            Db.Member(9, "李四", 10);
            Assert.NotNull(ShopSys._LG.Member.Info(9));
            Ui.Run(() => Ui.Click(f, "btRestore"));
            // Backup done, the restore confirmation, then restore done, in that order.
            Assert.Equal(new[] { "备份完成！", "恢复后当前数据将被备份文件中的数据替换，确定要恢复吗？", "恢复完成！" }, Ui.Messages.ToArray());
            Assert.Null(ShopSys._LG.Member.Info(9));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM SysUser")));
            // A file of plain text is rejected. The failure message appears and the database keeps
            // its single SysUser.
            string bogus = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(bogus, "不是备份文件");
            Ui.Type(f, "i_Path", bogus);
            Ui.Run(() => Ui.Click(f, "btRestore"));
            Assert.Equal("恢复失败，请查看日志！", Ui.Messages.Last());
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM SysUser")));
        }

        [Fact]
        public void ClosingTheMainWindowKeepsItRunningWhenTheSettingSaysSo()
        {
            Main();
            // With IsCloseMainWinQuit off, Close leaves the window alive and visible.
            main.Close();
            Application.DoEvents();
            Assert.False(main.IsDisposed);
            Assert.True(main.Visible);
        }
    }
}

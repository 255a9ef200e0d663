/*
 * The sales page FrmOrder is driven as a cashier would drive it, through its handlers and function
 * keys. The tests check the line grid, recorded messages, and the rows written on settling.
 * Products 1001, 1002 and 1003 start with stock 5, 0 and -1. Scan and Settle wrap Ui.Run so that
 * any dialog or message a step raises is collected. Settle fills the FrmBalance dialog and hands
 * every other form to an optional callback. Tests that change a setting restore it in finally,
 * since the config file outlives a test.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ShopSys._LG;
using Xunit;

namespace ShopSys.Tests
{
    /// <summary>
    /// The sales page (FrmOrder) and the dialogs it opens, driven as a user would.
    /// </summary>
    public class SalesTests : IDisposable
    {
        FrmOrder order;

        public SalesTests()
        {
            Db.New();
            Db.Pro("1001", "T恤", 100, 5, 40);
            Db.Pro("1002", "裤子", 80, 0, 30);
            Db.Pro("1003", "袜子", 10, -1, 2);
        }

        public void Dispose() { if (order != null) order.Dispose(); }

        /// <summary>
        /// Stored in the field so Lines, Scan, Settle and Dispose all use the latest page.
        /// </summary>
        FrmOrder Order() { return order = Ui.Show(new FrmOrder()); }

        DataGridView Lines { get { return Ui.Find<DataGridView>(order, "dataGridView1"); } }

        void Scan(string bar) { Ui.Run(() => Ui.Call(order, "AddProBarCode_InputEnter", null, bar)); }

        /// <summary>F12 and the settle dialog confirmed, with an optional whole-order discount.</summary>
        void Settle(string rebate = "100", Func<Form, bool> more = null)
        {
            // The rebate is a percentage of the whole order: "90" turns 210 into 189. Forms other
            // than FrmBalance go to more, and are left unhandled when it is null.
            Ui.Run(() => Ui.Key(order, Keys.F12), f =>
            {
                if (f is FrmBalance) { Ui.Type(f, "RebateVal", rebate); Ui.Click(f, "btOK"); return true; }
                return more != null && more(f);
            });
        }

        [Fact]
        public void ScanningAddsProductsAndRefusesUnknownOrMissingStock()
        {
            Order();
            Scan("1001");
            Scan("1001");
            // An unknown bar code raises the no-stock message and adds no line. 1002, with stock
            // 0, adds a line at count 0 and raises the short-stock message.
            Scan("9999");
            Scan("1002");
            Assert.Equal(new[] { "该条码没有库存!", "库存不足!" }, Ui.Messages.ToArray());
            Assert.Equal(2, Lines.Rows.Count);
            Assert.Equal(2, Convert.ToInt32(Lines.Rows[0].Cells["cnCount"].Value));
            Assert.Equal(0, Convert.ToInt32(Lines.Rows[1].Cells["cnCount"].Value));
            // Four more scans would make six of 1001 against stock 5. The count stops at 5 and the
            // short-stock message is raised.
            for (int i = 0; i < 4; i++) Scan("1001");
            Assert.Equal("库存不足!", Ui.Messages[2]);
            Assert.Equal(5, Convert.ToInt32(Lines.Rows[0].Cells["cnCount"].Value));
        }

        [Fact]
        public void SearchAndTypingFindProducts()
        {
            //程序再次启动：后台线程给没有拼音的商品补上拼音，同时收银页已在读库
            CheckData.UpdateDB();
            Order();
            // The search dialog's rows are all selected except 1002, so OK adds 1001 and 1003.
            Ui.Run(() => Ui.Call(order, "SearchPro_Click", null, EventArgs.Empty), f =>
            {
                DataGridView g = Ui.Find<DataGridView>(f, "dataGridView1");
                foreach (DataGridViewRow r in g.Rows) r.Selected = r.Cells[0].Value.ToString() != "1002";
                Ui.Click(f, "btOK");
                return true;
            });
            Assert.Equal(2, Lines.Rows.Count);
            // Waits up to 200 × 50 ms for the background pass to fill NameStrPY. Only after that
            // do the pinyin initials "wz" match 1003 in the drop-down.
            for (int i = 0; i < 200 && Convert.ToInt32(Db.Scalar("SELECT count(1) FROM ProList WHERE NameStrPY is null")) > 0; i++) System.Threading.Thread.Sleep(50);
            Ui.Call(order, "ShowDropDownProx", "wz");
            DataGridView drop = Ui.Find<DataGridView>(order, "DropDownPro");
            Assert.True(drop.Visible);
            Assert.Equal("1003", drop.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void MemberByCardSearchAndNewMemberGetsDiscount()
        {
            Db.Member(8, "张三", 500, 0.9);
            Order();
            order.VipNob.Text = "8";
            Ui.Call(order, "VipNob_InputEnter", null, "8");
            // A member discount of 0.9 turns the 100 price into 90 on the next scan.
            Assert.Equal(0.9, order.MemberRebateVal);
            Scan("1001");
            Assert.Equal(90.0, Convert.ToDouble(Lines.Rows[0].Cells["cnSellPrice"].Value));

            Ui.Run(() => Ui.Call(order, "SearchM_Click", null, EventArgs.Empty), f =>
            {
                DataGridView g = Ui.Find<DataGridView>(f, "dataGridView1");
                // A double-click on row 0 of the member search picks that member into i_Member.
                Ui.Call(f, "dataGridView1_CellDoubleClick", g, new DataGridViewCellEventArgs(0, 0));
                return true;
            });
            Assert.Equal("张三", order.i_Member.Text);

            // The new-member dialog fills the card box with the new ID and applies its 0.8
            // discount straight away.
            Ui.Run(() => Ui.Call(order, "pictureBox1_Click", null, EventArgs.Empty), f =>
            {
                Ui.Type(f, "i_ID", "9");
                Ui.Type(f, "i_UserName", "李四");
                Ui.Type(f, "i_DiscountVal", "0.8");
                Ui.Click(f, "btSave");
                return true;
            });
            Assert.Equal("9", order.VipNob.Text);
            Assert.Equal(0.8, order.MemberRebateVal);
            Assert.Equal("李四", Db.Scalar("SELECT UserName FROM MemberInfo WHERE ID=9"));
        }

        [Fact]
        public void SettlingSavesTheOrderAndBooksStockPointsAndStoredValue()
        {
            Db.Member(8, "张三", 500);
            Order();
            order.VipNob.Text = "8";
            Ui.Call(order, "VipNob_InputEnter", null, "8");
            Scan("1001");
            Scan("1001");
            Scan("1003");
            // The cart is 100 × 2 + 10 = 210. The 90% rebate leaves 189 collected.
            Settle("90");
            Assert.Empty(Ui.Messages);
            Assert.Equal(0, Lines.Rows.Count);
            DataRow o = mySQL.Table("SELECT * FROM OrderInfo").Rows[0];
            Assert.Equal(1, Convert.ToInt32(o["StateID"]));
            Assert.Equal(210m, o["SumVal"]);
            Assert.Equal(90m, o["RebateVal"]);
            Assert.Equal(189m, o["SumMoney"]);
            Assert.Equal("8", o["MemberNob"]);
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM OrderPro WHERE StateID=1 and OrderID=" + o["ID"])));
            // 1001 drops from 5 to 3 and its StoreLog row records -2 with balance 3. 1003 stays at
            // -1.
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("SELECT StockCount FROM ProList WHERE BarCode='1001'")));
            Assert.Equal(-1, Convert.ToInt32(Db.Scalar("SELECT StockCount FROM ProList WHERE BarCode='1003'")));
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("SELECT Balance FROM StoreLog WHERE BarCode='1001' and OperName='销售' and OperCount=-2")));
            // Points and stored value both move by 210, the total before the rebate, not by the
            // 189 collected: 500 - 210 = 290.
            Assert.Equal(210m, Db.Scalar("SELECT Integral FROM MemberInfo WHERE ID=8"));
            Assert.Equal(210m, Db.Scalar("SELECT BalanceIntegral FROM IntegralLog WHERE MemberID=8 and IntegralPro='消费'"));
            Assert.Equal(290m, Db.Scalar("SELECT AccMoney FROM MemberInfo WHERE ID=8"));
            Assert.Equal(290m, Db.Scalar("SELECT BalanceVal FROM AddMoneyLog WHERE TypeID=2 and MemberNob=8"));
        }

        [Fact]
        public void SaleThatFailsTheStockCheckAtSettlingIsNeitherSavedNorPrinted()
        {
            myConfigXml.Set("OrderRepPrintTF", "True");
            try
            {
                Order();
                Scan("1001");
                Settle();
                // With OrderRepPrintTF on, a good settle opens FrmOrderPrint, which is recorded as
                // a window message.
                Assert.Equal(new[] { "window:FrmOrderPrint" }, Ui.Messages.ToArray());
                Scan("1001");
                mySQL.Exec("UPDATE ProList SET StockCount=0 WHERE BarCode='1001'");     //另一台收银机已卖完
                Ui.Messages.Clear();
                // At settle time stock is checked again against the database. The refusal names
                // the product and its current stock, and no second order is saved or printed.
                Settle();
                Assert.Equal(new[] { "T恤 [1001]\r\n库存不足,现有库存为 0" }, Ui.Messages.ToArray());
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM OrderInfo")));
            }
            finally { myConfigXml.Set("OrderRepPrintTF", "False"); }
        }

        [Fact]
        public void StoredValueIsKeptWhenTheSettingIsOffAndShortStoredValueAsks()
        {
            // With stored-value spending off, the 500 balance is untouched but 100 points are
            // still earned.
            myConfigXml.Set("AccMoneyConsumption", "False");
            try
            {
                Db.Member(8, "张三", 500);
                Order();
                order.VipNob.Text = "8";
                Ui.Call(order, "VipNob_InputEnter", null, "8");
                Scan("1001");
                Settle();
                Assert.Equal(500m, Db.Scalar("SELECT AccMoney FROM MemberInfo WHERE ID=8"));
                Assert.Equal(100m, Db.Scalar("SELECT Integral FROM MemberInfo WHERE ID=8"));
            }
            finally { myConfigXml.Set("AccMoneyConsumption", "True"); }

            // Stored value of 50 against a 100 sale triggers a question. The callback answers No,
            // so the cart stays and the order count stays at 1 from the earlier sale.
            Db.Member(7, "王五", 50);
            Order();
            order.VipNob.Text = "7";
            Ui.Call(order, "VipNob_InputEnter", null, "7");
            Scan("1001");
            // This message box is handled here, not by Ui.Run, so its text is added to Ui.Messages
            // by hand.
            Ui.Run(() => Ui.Key(order, Keys.F12), f => { if (!Ui.IsMessage(f)) return false; Ui.Messages.Add(Ui.Text(f)); f.DialogResult = DialogResult.No; return true; });
            Assert.Equal("会员的储值不足,是否继续?", Ui.Messages[0]);
            Assert.Equal(1, Lines.Rows.Count);
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM OrderInfo")));
        }

        [Fact]
        public void MemberPasswordIsAskedWhenTheSettingIsOn()
        {
            myConfigXml.Set("FrmMemberCheckPWD", "True");
            try
            {
                Db.Member(8, "张三", 500, 1, "123");
                Order();
                order.VipNob.Text = "8";
                Ui.Call(order, "VipNob_InputEnter", null, "8");
                Scan("1001");
                // A wrong password raises the error and leaves the dialog open, so the callback
                // closes it and nothing is saved.
                Ui.Run(() => Ui.Key(order, Keys.F12), f =>
                {
                    if (!(f is FrmMemberCheckPWD)) return false;
                    Ui.Type(f, "i_Pwd", "999");
                    Ui.Click(f, "btOK");
                    f.Close();
                    return true;
                });
                Assert.Equal("会员密码错误！", Ui.Messages[0]);
                Assert.Equal(0, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM OrderInfo")));
                // On the second attempt the password dialog goes through the more callback, with
                // the correct password.
                Settle("100", f =>
                {
                    if (!(f is FrmMemberCheckPWD)) return false;
                    Ui.Type(f, "i_Pwd", "123");
                    Ui.Click(f, "btOK");
                    return true;
                });
                Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM OrderInfo WHERE StateID=1")));
            }
            finally { myConfigXml.Set("FrmMemberCheckPWD", "False"); }
        }

        [Fact]
        public void HeldOrderComesBackAndIsSettledAsTheSameOrder()
        {
            Order();
            Scan("1001");
            Scan("1003");
            // F9 holds the order as StateID 0 and clears the grid, leaving stock untouched.
            Ui.Key(order, Keys.F9);
            Assert.Equal(0, Lines.Rows.Count);
            int held = Convert.ToInt32(Db.Scalar("SELECT ID FROM OrderInfo WHERE StateID=0"));
            Assert.Equal(5, Convert.ToInt32(Db.Scalar("SELECT StockCount FROM ProList WHERE BarCode='1001'")));
            // F10 brings the held order back through its dialog and shows its ID in s_OrderID.
            Ui.Run(() => Ui.Key(order, Keys.F10), f =>
            {
                Ui.Click(f, "btOK");
                return true;
            });
            Assert.Equal(2, Lines.Rows.Count);
            Assert.Equal(held.ToString(), Ui.Find<TextBox>(order, "s_OrderID").Text);
            // Settling updates the held row to StateID 1 instead of adding a new order, and only
            // now does stock fall to 4.
            Settle();
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM OrderInfo")));
            Assert.Equal(1, Convert.ToInt32(Db.Scalar("SELECT StateID FROM OrderInfo WHERE ID=" + held)));
            Assert.Equal(4, Convert.ToInt32(Db.Scalar("SELECT StockCount FROM ProList WHERE BarCode='1001'")));

            Scan("1001");
            // F11 empties the grid.
            Ui.Run(() => Ui.Key(order, Keys.F11));
            Assert.Equal(0, Lines.Rows.Count);
        }

        [Fact]
        public void ProfitCodeShowsCostAndProfit()
        {
            Order();
            Scan("1001");
            // F4 shows a code in ErrNob, and a second F4 clears it.
            Ui.Key(order, Keys.F4);
            string code = Ui.Find<Label>(order, "ErrNob").Text;
            Assert.StartsWith("F40A", code);
            Assert.EndsWith("E60", code);
            Ui.Key(order, Keys.F4);
            Assert.Equal("", Ui.Find<Label>(order, "ErrNob").Text);
        }

        [Fact]
        public void StaffShiftTotalsCoverCashSalesAndTopUps()
        {
            Db.Staff();
            Db.Member(8, "张三", 0);
            Order();
            // Opening the shift puts 100 in the cash box.
            Ui.Run(() => order.CheckSuccession(true), f =>
            {
                if (!(f is FrmSuccession)) return false;
                Ui.Type(f, "i_BoxMoney", "100");
                Ui.Click(f, "btOK");
                return true;
            });
            Scan("1001");
            // Lines carry the logged-in staff member's name.
            Assert.Equal("小李", Lines.Rows[0].Cells["cnSellMan"].Value);
            Settle();
            // A 30 top-up is logged straight through AccMoney.Log instead of through the UI.
            AccMoney.Log(1, 8, 30, 30, "充值");
            int shiftOrders = 0;
            // F7 lists the shift's orders, here the single sale.
            Ui.Run(() => Ui.Key(order, Keys.F7), f =>
            {
                shiftOrders = Ui.Find<DataGridView>(f, "dataGridView1").Rows.Count;
                f.Close();
                return true;
            });
            Assert.Equal(1, shiftOrders);
            string totals = "";
            // The handover shows 100 cash sales, 30 in top-ups, and 100 + 100 + 30 = 230 expected
            // in the box. Counting 220 leaves -10, which is printed and stored as ErrMoney.
            string slip = Pdf.Printed(() => Ui.Run(() => Ui.Key(order, Keys.F6), f =>
            {
                if (!(f is FrmHandover)) return false;
                totals = Ui.Find<TextBox>(f, "InMoney").Text + "," + Ui.Find<TextBox>(f, "MeAddVal").Text + "," + Ui.Find<TextBox>(f, "BoxVal").Text;
                Ui.Type(f, "BoxAVal", "220");
                Ui.Click(f, "button1");
                return true;
            }))[0];
            Assert.Equal("100,30,230", totals);
            foreach (string s in new[] { "交班单", "小李", "接班钱箱", "现金销售", "会员充值", "30.00", "钱箱应有", "230.00", "钱箱实收", "220.00", "-10.00" })
                Assert.Contains(s, slip);
            DataRow h = mySQL.Table("SELECT * FROM Handover").Rows[0];
            Assert.NotEqual(DBNull.Value, h["eTime"]);
            Assert.Equal(-10m, h["ErrMoney"]);
            // Once the handover is done, CheckSuccession(false) returns false.
            Assert.False(order.CheckSuccession(false));
        }

        [Fact]
        public void F8SendsTheDrawerKickToThePort()
        {
            string port = Path.GetTempFileName();
            // The port setting points at a temp file, so the bytes F8 writes can be read back and
            // compared.
            myConfigXml.Set("POSPort", port);
            Order();
            Ui.Key(order, Keys.F8);
            Assert.Equal(new byte[] { 0x1B, 0x70, 0x00, 0x3C, 0xFF }, File.ReadAllBytes(port));
        }
    }
}

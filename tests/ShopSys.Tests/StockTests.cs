/*
 * Drives the stock page FrmStore and the dialogs its menu opens, from three products set up before
 * each test. Each test opens the page through Store() and invokes menu items or private handlers
 * by reflection through Ui. It fills the dialogs they open, then checks both the ProList table and
 * the grid. Stock reads the table and RowStock reads the grid, so asserting both shows the page
 * refreshed after the change. Dispose closes leftover windows so that Ui.Open, which takes the
 * last open form of a type, finds only the current test's dialog.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using Xunit;

namespace ShopSys.Tests
{
    /// <summary>
    /// The stock page (FrmStore) and every command of its menu.
    /// </summary>
    public class StockTests : IDisposable
    {
        /// <summary>
        /// Set only by Store(); Dispose disposes it when a test opened the page.
        /// </summary>
        FrmStore store;

        /// <summary>
        /// xUnit builds a new instance per test, so this runs before each one. The asserts below
        /// expect 1001, 1002 and 1003 to start with stock 5, 0 and -1. The list total 198 equals
        /// 5*40 + (-1)*2 from these values.
        /// </summary>
        public StockTests()
        {
            Db.New();
            Db.Pro("1001", "T恤", 100, 5, 40);
            Db.Pro("1002", "裤子", 80, 0, 30);
            Db.Pro("1003", "袜子", 10, -1, 2);
        }

        public void Dispose()
        {
            // OpenForms is copied to a list first, because closing a form removes it from the
            // collection being walked; FrmMain is left open.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (!(f is FrmMain)) f.Close();
            if (store != null) store.Dispose();
        }

        /// <summary>
        /// Ui.Show shows the page and pumps pending messages before any assert; the field keeps the
        /// page for the helpers and Dispose.
        /// </summary>
        FrmStore Store() { return store = Ui.Show(new FrmStore()); }

        /// <summary>
        /// Looked up on each use, so it reflects the grid after every reload.
        /// </summary>
        DataGridView List { get { return Ui.Find<DataGridView>(store, "dataGridView1"); } }

        /// <summary>
        /// Barcodes in displayed row order; the asserts compare arrays, so order matters.
        /// </summary>
        string[] Bars { get { return List.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["cBar"].Value.ToString()).ToArray(); } }

        int Stock(string bar) { return Convert.ToInt32(Db.Scalar("SELECT StockCount FROM ProList WHERE BarCode='" + bar + "'")); }

        /// <summary>
        /// First throws when the code is not in the grid, which fails the test.
        /// </summary>
        int RowStock(string bar) { return Convert.ToInt32(List.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cBar"].Value.ToString() == bar).Cells["cCount"].Value); }

        /// <summary>
        /// Menu items are ToolStripMenuItem fields, not controls, so they are fetched by reflection
        /// and clicked with PerformClick.
        /// </summary>
        void Menu(string item) { Ui.Field<ToolStripMenuItem>(store, item).PerformClick(); }

        /// <summary>
        /// Sets both the current cell and the row's Selected flag, as a click on the row would,
        /// before a command that works on one product.
        /// </summary>
        void Select(string bar)
        {
            DataGridViewRow row = List.Rows.Cast<DataGridViewRow>().First(r => r.Cells["cBar"].Value.ToString() == bar);
            List.CurrentCell = row.Cells[0];
            row.Selected = true;
        }

        [Fact]
        public void ListFiltersAndTotals()
        {
            // Gives 1001 a class so the class box has a value to offer.
            mySQL.Exec("UPDATE ProList SET ProClass='上衣' WHERE BarCode='1001'");
            Store();
            Assert.Contains("上衣", Ui.Offered(store, "i_ProClass"));
            // Ordinal sort keeps the expected order independent of culture.
            Assert.Equal(new[] { "T恤", "袜子", "裤子" }, Ui.Offered(store, "i_Name").OrderBy(s => s, StringComparer.Ordinal).ToArray());
            // With no filter chosen, 1002 with stock 0 is not listed, while 1001 (5) and 1003 (-1)
            // are.
            Assert.Equal(new[] { "1001", "1003" }, Bars);
            // 4 pieces is 5 + (-1), and 198 is 5*40 + (-1)*2.
            Assert.Equal("共计:4件    金额: 198元", Ui.Find<Label>(store, "AllCount").Text);
            Ui.Find<ComboBox>(store, "ShowStore").Text = "正数";
            Ui.Click(store, "btLoadData");
            // 正数 keeps only positive stock, so 1003 at -1 drops out.
            Assert.Equal(new[] { "1001" }, Bars);
            Ui.Find<ComboBox>(store, "ShowStore").Text = "全部";
            Ui.Type(store, "i_StyleNo", "K1");
            Ui.Type(store, "i_Name", "裤");
            Ui.Click(store, "btLoadData");
            // Under 全部 the zero-stock 1002 can appear, and the style and name filters narrow the
            // list to it.
            Assert.Equal(new[] { "1002" }, Bars);
        }

        [Fact]
        public void SixteenDigitCodesFindTheSameStyleColourOrSize()
        {
            //品牌 1001 + 款号 00000088 + 颜色 01/02 + 尺码 01/02，另一款 00000089
            foreach (string bar in new[] { "1001000000880101", "1001000000880102", "1001000000880201", "1001000000890101" })
                Db.Pro(bar, "衬衫", 100, 1);
            Store();
            Ui.Find<ComboBox>(store, "ShowStore").Text = "全部";
            Ui.Type(store, "i_BarCode", "1001000000880101");
            // Codes are brand 4 + style 8 + colour 2 + size 2 digits. 同款 matches the three
            // 00000088 codes but not 00000089. 同色 also keeps colour 01, and 同码 keeps size 01
            // within the style. An empty type finds only the exact code.
            foreach (var c in new[] { new { type = "同款", bars = "1001000000880101,1001000000880102,1001000000880201" },
                new { type = "同色", bars = "1001000000880101,1001000000880102" },
                new { type = "同码", bars = "1001000000880101,1001000000880201" },
                new { type = "", bars = "1001000000880101" } })
            {
                Ui.Find<ComboBox>(store, "SearchType").Text = c.type;
                Ui.Click(store, "btLoadData");
                Assert.Equal(c.bars, string.Join(",", Bars));
            }
        }

        [Fact]
        public void EditingAProductRefreshesItsRow()
        {
            Store();
            // The private double-click handler is called directly for row 0, which is 1001 in the
            // default list; the dialog it opens is then taken with Ui.Open.
            Ui.Call(store, "dataGridView1_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 0));
            FrmProInfo f = Ui.Open<FrmProInfo>();
            Ui.Type(f, "i_Name", "长袖T恤");
            Ui.Type(f, "i_SellingPrice", "120");
            Ui.Click(f, "btSave");
            // Row 0 shows the new name and price after saving, without btLoadData being clicked.
            Assert.Equal("长袖T恤", List.Rows[0].Cells["cName"].Value);
            Assert.Equal(120m, List.Rows[0].Cells["cSelling"].Value);
            // The expected value includes a trailing space, so the comparison is exact.
            Assert.Equal("CXTX ", Db.Scalar("SELECT NameStrPY FROM ProList WHERE BarCode='1001'"));
        }

        [Fact]
        public void NewProductIsBookedInStockAndTheTrialLimitHolds()
        {
            Store();
            Menu("tsmi_InStore");
            FrmAddPro f = Ui.Open<FrmAddPro>();
            // The dialog supplies the bar code itself; the test reads it rather than choosing one.
            string bar = Ui.Find<TextBox>(f, "i_BarCode").Text;
            Ui.Type(f, "i_Name", "外套");
            Ui.Type(f, "i_SellingPrice", "300");
            Ui.Type(f, "i_Count", "3");
            Ui.Click(f, "btSave");
            Assert.Equal(3, Stock(bar));
            Assert.Equal(3, RowStock(bar));
            Assert.Equal(3, Convert.ToInt32(Db.Scalar("SELECT Balance FROM StoreLog WHERE OperName='入库' and BarCode='" + bar + "'")));
            // Brings ProList to five rows: three seeded, the new one and 1005. This is the limit
            // named in the trial message while SoftReg.IsReg() is false.
            Db.Pro("1005", "帽子", 30, 1);
            Ui.Type(f, "i_Name", "围巾");
            Ui.Type(f, "i_SellingPrice", "50");
            // Wrapped in Ui.Run because the refusal opens a message box; Run records its text in
            // Ui.Messages and dismisses it.
            Ui.Run(() => Ui.Click(f, "btSave"));
            Assert.Equal("试用软件，库存只有5条数据!", Ui.Messages[0]);
            // The refused save adds no row, so the count stays 5.
            Assert.Equal(5, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM ProList")));
        }

        [Fact]
        public void BarCodeInStoreAddsToOneProduct()
        {
            Store();
            // No code is typed, so the dialog takes 1001 from the selected row: 5 + 4 = 9.
            Select("1001");
            Menu("tsmi_InStoreBarCode");
            FrmStoreInBar f = Ui.Open<FrmStoreInBar>();
            Ui.Type(f, "i_Count", "4");
            Ui.Click(f, "btOK");
            Assert.Equal(9, Stock("1001"));
            Assert.Equal(9, RowStock("1001"));
            // The same dialog is reused for an unknown code, which is refused with a message.
            Ui.Type(f, "i_BarCode", "9999");
            Ui.Run(() => Ui.Click(f, "btOK"));
            Assert.Equal("该条码不存在！", Ui.Messages[0]);
        }

        [Fact]
        public void ScannedBillIsBookedIntoStock()
        {
            Store();
            Menu("tsmi_ScanCodeInStore");
            FrmInStoreBills f = Ui.Open<FrmInStoreBills>();
            Ui.Type(f, "i_Name", "华美服饰");
            // The scan handler is private, so Ui.Call invokes it with the code as its argument.
            // Repeats add up: 1001 twice gives 5 + 2 = 7, and 1002 once gives 0 + 1 = 1.
            foreach (string bar in new[] { "1001", "1002", "1001" }) Ui.Call(f, "i_BarCode_InputEnter", null, bar);
            Ui.Run(() => Ui.Click(f, "btOK"));
            Assert.Equal(7, Stock("1001"));
            Assert.Equal(1, Stock("1002"));
            DataRow bill = mySQL.Table("SELECT * FROM StoreBills").Rows[0];
            Assert.Equal("入库", bill["TypeName"]);
            // Amount comes back as a string, so it is compared with "3".
            Assert.Equal("3", bill["Amount"]);
            // One StoreLog row per distinct code on the bill: two, though three scans were made.
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM StoreLog WHERE BillsID=" + bill["ID"])));
        }

        [Fact]
        public void OutStoreBillTakesStockForACustomerWithinStock()
        {
            Store();
            Menu("tsmi_BatchOutStore");
            FrmStoreOut f = Ui.Open<FrmStoreOut>();
            Ui.Type(f, "i_Name", "李老板");
            Ui.Type(f, "i_Tel", "138");
            // Six scans of 1001 ask for one more than its stock of 5.
            for (int i = 0; i < 6; i++) Ui.Call(f, "i_BarCode_InputEnter", null, "1001");
            Ui.Run(() => Ui.Click(f, "btOK"));
            // The over-stock bill is refused and no stock is taken off.
            Assert.Contains("库存不足,现有库存为 5", Ui.Messages[0]);
            Assert.Equal(5, Stock("1001"));
            DataGridViewRow line = Ui.Find<DataGridView>(f, "dataGridView1").Rows[0];
            // Lowering the line's count to 2 in the grid brings the bill within stock before the
            // retry.
            line.Cells["cCount"].Value = 2;
            Ui.Call(f, "i_BarCode_InputEnter", null, "1003");
            Ui.Find<CheckBox>(f, "IsPrt").Checked = true;
            // Pdf.Printed returns the texts printed during the action, and the first is the slip.
            // Its total 82.00 is 2*40 + 1*2 for three pieces.
            string text = Pdf.Printed(() => Ui.Run(() => Ui.Click(f, "btOK")))[0];
            foreach (string s in new[] { "出库单", "李老板", "138", "T恤_K1", "2*40", "袜子_K1", "1*2", "合计：3件", "82.00" })
                Assert.Contains(s, text);
            Assert.Equal(3, Stock("1001"));
            Assert.Equal(-1, Stock("1003"));
            Assert.Equal(3, RowStock("1001"));
            DataRow bill = mySQL.Table("SELECT * FROM StoreBills").Rows[0];
            Assert.Equal("出库", bill["TypeName"]);
            Assert.Equal("李老板", bill["CustName"]);
            Assert.Equal("3", bill["Amount"]);
            Assert.Equal("82", bill["TotalMoney"]);
        }

        [Fact]
        public void StockChangeLookupAndLog()
        {
            Store();
            Select("1001");
            Menu("tsmi_StoreChange");
            FrmStoreOper f = Ui.Open<FrmStoreOper>();
            // A negative count removes stock: 5 + (-2) = 3.
            Ui.Type(f, "i_Count", "-2");
            Ui.Type(f, "i_Remark", "破损");
            Ui.Click(f, "btOK");
            Assert.Equal(3, Stock("1001"));
            Assert.Equal(3, RowStock("1001"));

            // The lookup window finds the product by scanned code and shows the adjusted count.
            Menu("tsmi_StoreLock");
            FrmStoreLock look = Ui.Open<FrmStoreLock>();
            Ui.Call(look, "i_BarCode_InputEnter", null, "1001");
            Assert.Equal(3, Convert.ToInt32(Ui.Find<DataGridView>(look, "dataGridView1").Rows[0].Cells["库存"].Value));

            Menu("tsmi_InOutProInfo");
            DataGridView log = Ui.Find<DataGridView>(Ui.Open<FrmInOutProInfo>(), "dataGridView1");
            // The adjustment just made is the first log row, with its signed count and remark.
            Assert.Equal("调整", log.Rows[0].Cells["类型"].Value);
            Assert.Equal(-2, log.Rows[0].Cells["数量"].Value);
            Assert.Equal("破损", log.Rows[0].Cells["备注"].Value);
        }

        [Fact]
        public void StockTakingBooksTheDifferences()
        {
            Store();
            Menu("tsmi_StoreCheck");
            FrmStoreCheck f = Ui.Open<FrmStoreCheck>();
            // Scans count up per code: 1001 twice, and 1002 and 1003 once each.
            foreach (string bar in new[] { "1001", "1001", "1002", "1003" }) Ui.Call(f, "i_BarCode_InputEnter", null, bar);
            DataTable sheet = mySQL.Table("SELECT BarCode,AcCount,StoreCount,XCount FROM InventoryTB WHERE TNob=1 order by BarCode");
            // Row for 1001: counted 2, on record 5, difference 2 - 5 = -3; Skip(1) drops the
            // barcode column.
            Assert.Equal("2,5,-3", string.Join(",", sheet.Rows[0].ItemArray.Skip(1)));
            // 1002: counted 1 against 0 on record, difference +1.
            Assert.Equal("1,0,1", string.Join(",", sheet.Rows[1].ItemArray.Skip(1)));
            Ui.Run(() => Ui.Click(f, "btOK"));
            // Confirming sets 1001 and 1002 to their counted numbers, and two 盘点 log rows are
            // written under bill 1.
            Assert.Equal(2, Stock("1001"));
            Assert.Equal(1, Stock("1002"));
            Assert.Equal(-1, Stock("1003"));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM StoreLog WHERE OperName='盘点' and BillsID=1")));
        }

        [Fact]
        public void ClearingStockZeroesItWithALogRow()
        {
            Store();
            Select("1001");
            // Ui.Run answers any message box this command opens with Yes.
            Ui.Run(() => Menu("tsmi_ClsStore"));
            Assert.Equal(0, Stock("1001"));
            // The 清除 log row records -5, the stock that was zeroed.
            Assert.Equal(-5, Convert.ToInt32(Db.Scalar("SELECT OperCount FROM StoreLog WHERE OperName='清除'")));
            Db.Pro("1004", "帽子", 30, 2);
            // Reload so the new product 1004 is listed before clearing all.
            Ui.Click(store, "btLoadData");
            // Only the prompt containing 再考虑 is answered No; other message boxes fall back to Yes.
            // The expected result is 1004 at 0, while 1003 keeps -1.
            Ui.Run(() => Menu("tsmi_ClsAllStore"), f =>
            {
                if (!Ui.Text(f).Contains("再考虑")) return false;
                f.DialogResult = DialogResult.No;
                return true;
            });
            Assert.Equal(0, Stock("1004"));
            Assert.Equal(-1, Stock("1003"));
        }

        [Fact]
        public void ExportWritesTheChosenFieldsToAnXls()
        {
            Store();
            // A new Guid in the name keeps runs from sharing a file.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            Ui.Run(() => Ui.Call(store, "outExcel_LinkClicked", null, null), f =>
            {
                if (f is FrmSelOutField)
                {
                    // Unchecks the field at index 1 before confirming the choice.
                    Ui.Find<CheckedListBox>(f, "i_Fields").SetItemChecked(1, false);
                    Ui.Click(f, "btOK");
                    return true;
                }
                // Message boxes are left to the default handling, so the success text lands in
                // Ui.Messages.
                if (Ui.IsMessage(f)) return false;
                //保存对话框：填文件名，按保存
                f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                return true;
            });
            // Two rows are exported: the two products listed by default, 1001 and 1003.
            Assert.Equal("导出成功！共 2 条", Ui.Messages.Single());
            using (FileStream fs = File.OpenRead(file))
            {
                var sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                Assert.Equal("条码", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("款号", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal("1001", sheet.GetRow(1).GetCell(0).StringCellValue);
                Assert.Equal("库存", sheet.GetRow(0).GetCell(5).StringCellValue);
                Assert.Equal(5, sheet.GetRow(1).GetCell(5).NumericCellValue);
                // One header row plus the two product rows gives 3.
                Assert.Equal(3, sheet.PhysicalNumberOfRows);
            }
        }

        [Fact]
        public void StaffGetsTheStaffLimits()
        {
            // Called before Store() so the page opens under it.
            Db.Staff();
            Store();
            // Passing the item name as the message shows which item failed.
            foreach (string item in new[] { "tsmi_InStore", "tsmi_InStoreBarCode", "tsmi_StoreChange", "tsmi_ClsStore", "tsmi_ClsAllStore", "tsmi_TrademarkInStore", "tsmi_ScanCodeInStore", "tsmi_BatchOutStore" })
                Assert.False(Ui.Field<ToolStripMenuItem>(store, item).Enabled, item);
            Assert.True(Ui.Field<ToolStripMenuItem>(store, "tsmi_StoreCheck").Enabled);
            Assert.False(List.Columns["cPurchase"].Visible);
            // The same 4 pieces as for an administrator, but without the money part.
            Assert.Equal("共计:4件", Ui.Find<Label>(store, "AllCount").Text);
        }
    }
}

/*
 * Drives the brand in-store and return-to-supplier forms through the stock page's menu, starting
 * from a fresh database for each test. The tests check stock counts, bills, log rows, printed PDFs
 * and the messages shown. Ui.Run wraps clicks that may show a dialog, and its second argument acts
 * on the dialog that opens.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ShopSys.Tests
{
    /// <summary>
    /// Brand in-store (FrmTrademarkInStore) and return to supplier (FrmQuitProOutStore), from the stock page's menu.
    /// </summary>
    public class BrandTests : IDisposable
    {
        FrmStore store;

        /// <summary>
        /// Each test starts with a new database and an open stock page, whose menu items open the
        /// forms under test.
        /// </summary>
        public BrandTests()
        {
            Db.New();
            store = Ui.Show(new FrmStore());
        }

        public void Dispose()
        {
            // The list is copied first because closing a form removes it from OpenForms; FrmMain
            // is left open.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) if (!(f is FrmMain)) f.Close();
            store.Dispose();
        }

        T Menu<T>(string item) where T : Form
        {
            // Clicks the private menu item by its field name, then picks up the form that the
            // click opened.
            Ui.Field<ToolStripMenuItem>(store, item).PerformClick();
            return Ui.Open<T>();
        }

        int Stock(string bar) { return Convert.ToInt32(Db.Scalar("SELECT StockCount FROM ProList WHERE BarCode='" + bar + "'")); }

        /// <summary>Brand 森马, style 88, name T恤, price 100, on the size list "S,M" chosen in FrmSizeItemEdit.</summary>
        FrmTrademarkInStore BrandForm()
        {
            FrmTrademarkInStore f = Menu<FrmTrademarkInStore>("tsmi_TrademarkInStore");
            Ui.Type(f, "iTrademar", "森马");
            Ui.Type(f, "i_ProClass", "上衣");
            Ui.Type(f, "iName", "T恤");
            Ui.Type(f, "iStyleNo", "88");
            Ui.Type(f, "P1", "100");
            // The size dialog gets one new row "S,M". Selecting that row before OK chooses it as
            // the size list, which turns S and M into quantity columns.
            Ui.Run(() => Ui.Call(f, "btSize_Click", null, EventArgs.Empty), g =>
            {
                DataGridView sizes = Ui.Find<DataGridView>(g, "dataGridView1");
                ((DataTable)sizes.DataSource).Rows.Add(null, "S,M");
                // Rows.Count - 2 is the row just added, one above the grid's last row.
                sizes.CurrentCell = sizes.Rows[sizes.Rows.Count - 2].Cells["NameStr"];
                Ui.Click(g, "btOK");
                return true;
            });
            return f;
        }

        [Fact]
        public void BrandInStoreNumbersBarCodesByBrandStyleColourAndSize()
        {
            FrmTrademarkInStore f = BrandForm();
            DataGridView grid = Ui.Find<DataGridView>(f, "dataGridView1");
            Assert.Equal(new[] { "颜色", "S", "M" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray());
            // With only P1 = 100 typed, the form is expected to fill in purchase 60, wholesale 90
            // and selling 100.
            Assert.Equal("60", Ui.Find<TextBox>(f, "iPurchasePrice").Text);
            Assert.Equal("90", Ui.Find<TextBox>(f, "iWholesalePrice").Text);
            Assert.Equal("100", Ui.Find<TextBox>(f, "iSellingPrice").Text);
            grid.Rows[0].Cells[0].Value = "红";
            grid.Rows[0].Cells[1].Value = "2";
            grid.Rows[0].Cells[2].Value = "3";
            // Quantities 2 of S and 3 of M in colour 红 should create two products with separate
            // barcodes and one 入库 log row each.
            Ui.Run(() => Ui.Click(f, "button1"));
            Assert.Equal("操作完成！", Ui.Messages[0]);
            Assert.Equal(2, Stock("1001000000880101"));
            Assert.Equal(3, Stock("1001000000880102"));
            DataRow p = mySQL.Table("SELECT * FROM ProList WHERE BarCode='1001000000880102'").Rows[0];
            // The trailing space in "TX " comes from myGetPy, which appends one after the initials
            // of T恤.
            Assert.Equal("森马,88,红,M,T恤,TX ", string.Join(",", new[] { "Trademar", "StyleNo", "ProColor", "ProSize", "NameStr", "NameStrPY" }.Select(c => p[c])));
            Assert.Equal(60m, p["PurchasePrice"]);
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM StoreLog WHERE OperName='入库'")));
            Assert.Equal("上衣", Ui.Offered(f, "i_ProClass").Single());
            Assert.Equal("T恤", Ui.Offered(f, "iName").Single());

            //同一款再入库：款号记住尺码表与颜色，加到同一条码
            Ui.Type(f, "iStyleNo", "88");
            // Retyping style 88 restores the colour row and the S and M columns remembered for
            // that style.
            Assert.Equal("红", grid.Rows[0].Cells[0].Value);
            Assert.Equal(3, grid.Columns.Count);
            // The second save adds one unit to each existing barcode (2→3, 3→4) instead of
            // creating new products, so ProList keeps two rows.
            Ui.Run(() => Ui.Click(f, "button1"));
            Assert.Equal(3, Stock("1001000000880101"));
            Assert.Equal(4, Stock("1001000000880102"));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM ProList")));

            Ui.Run(() => Ui.Call(f, "btTrademar_Click", null, EventArgs.Empty), g =>
            {
                DataGridView brands = Ui.Find<DataGridView>(g, "dataGridView1");
                // The brand list's first row is copied into Ui.Messages so that it can be asserted
                // after the dialog closes.
                Ui.Messages.Add(brands.Rows[0].Cells["Nob"].Value + " " + brands.Rows[0].Cells["NameStr"].Value);
                g.Close();
                return true;
            });
            Assert.Equal("1001 森马", Ui.Messages.Last());
        }

        [Fact]
        public void MissingNameStyleOrPriceAndTheTrialLimitAreRefused()
        {
            // Each click should stop at the first missing input, in the order name, style,
            // purchase price and then the trial check.
            FrmTrademarkInStore f = Menu<FrmTrademarkInStore>("tsmi_TrademarkInStore");
            Ui.Run(() => Ui.Click(f, "button1"));
            Ui.Type(f, "iName", "T恤");
            Ui.Run(() => Ui.Click(f, "button1"));
            Ui.Type(f, "iStyleNo", "88");
            Ui.Type(f, "iPurchasePrice", "");
            Ui.Run(() => Ui.Click(f, "button1"));
            // Five seeded products reach the trial limit, so even a complete form is refused and
            // ProList keeps five rows.
            for (int i = 1; i <= 5; i++) Db.Pro("100" + i, "袜子", 10, 1);
            Ui.Type(f, "P1", "100");
            Ui.Run(() => Ui.Click(f, "button1"));
            Assert.Equal(new[] { "请输入名称!", "请输入款号!", "请输入进货价!", "试用软件，库存只有5条数据!" }, Ui.Messages.ToArray());
            Assert.Equal(5, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM ProList")));
        }

        [Fact]
        public void SupplierLinkEditsSuppliers()
        {
            FrmTrademarkInStore f = Menu<FrmTrademarkInStore>("tsmi_TrademarkInStore");
            // The supplier link opens FrmSupplier; a row added to its table and saved becomes
            // readable through _LG.Supplier.Get.
            Ui.Call(f, "linkLabel1_LinkClicked", null, null);
            FrmSupplier s = Ui.Open<FrmSupplier>();
            DataTable suppliers = (DataTable)Ui.Find<DataGridView>(s, "dataGridView1").DataSource;
            suppliers.Rows.Add(null, "华美", "0755-1", "深圳", "王");
            Ui.Run(() => Ui.Click(s, "btSave"));
            Assert.Equal(new object[] { "华美", "0755-1", "深圳", "" }, ShopSys._LG.Supplier.Get("华美"));
        }

        [Fact]
        public void ReturnToSupplierBooksOneBillPerSupplier()
        {
            // Two products belong to 华美 and one to 联发, which has no Supplier row. The expected 华美
            // total 110 is 2×40 + 30 from the fifth Db.Pro arguments.
            mySQL.Exec("INSERT INTO Supplier (NameStr,Tel,AddressStr) VALUES('华美','0755-1','深圳')");
            Db.Pro("1001", "T恤", 100, 5, 40);
            Db.Pro("1002", "裤子", 80, 2, 30);
            Db.Pro("1003", "外套", 300, 1, 150);
            mySQL.Exec("UPDATE ProList SET Supplier='华美' WHERE BarCode<>'1003'");
            mySQL.Exec("UPDATE ProList SET Supplier='联发' WHERE BarCode='1003'");
            FrmQuitProOutStore f = Menu<FrmQuitProOutStore>("tsmi_QuitPro");
            // The second 1003 exceeds its stock of 1 and is refused, which leaves 1001 twice and
            // 1002 and 1003 once each.
            foreach (string bar in new[] { "1001", "1003", "1001", "1002", "1003" }) Ui.Run(() => Ui.Call(f, "BarCode_InputEnter", null, bar));
            Assert.Equal("库存不足！", Ui.Messages.Single());
            Ui.Find<CheckBox>(f, "isPrt").Checked = true;
            // Pdf.Printed runs the click and collects the printed texts; two are expected, one
            // bill for each supplier.
            string[] pdf = Pdf.Printed(() => Ui.Run(() => Ui.Click(f, "btOK")), 2);
            Assert.Equal(3, Stock("1001"));
            Assert.Equal(1, Stock("1002"));
            Assert.Equal(0, Stock("1003"));
            DataTable bills = mySQL.Table("SELECT ID,CustName,Tel,Amount,TotalMoney FROM StoreBills order by CustName");
            Assert.Equal(2, bills.Rows.Count);
            Assert.Equal("华美,0755-1,3,110", string.Join(",", bills.Select("CustName='华美'")[0].ItemArray.Skip(1)));
            // 联发 has no Supplier row, so its bill has an empty phone.
            Assert.Equal("联发,,1,150", string.Join(",", bills.Select("CustName='联发'")[0].ItemArray.Skip(1)));
            Assert.Equal(2, Convert.ToInt32(Db.Scalar("SELECT count(1) FROM StoreLog WHERE OperName='出库' and BillsID=" + bills.Select("CustName='华美'")[0]["ID"])));
            Assert.Equal(2, pdf.Length);
            Assert.Contains("华美", pdf.First(t => t.Contains("0755-1")));
            Assert.Contains("外套", pdf.First(t => t.Contains("联发")));

            //删除供货商行：它的商品不再随上一家供货商出库
            mySQL.Exec("UPDATE ProList SET StockCount=2");
            foreach (string bar in new[] { "1001", "1003" }) Ui.Run(() => Ui.Call(f, "BarCode_InputEnter", null, bar));
            DataGridView grid = Ui.Find<DataGridView>(f, "dataGridView1");
            // Row 2 is the second supplier's row. Removing it from code does not raise
            // UserDeletedRow, so the test calls the handler itself.
            DataGridViewRow header = grid.Rows[2];
            grid.Rows.Remove(header);
            Ui.Call(f, "dataGridView1_UserDeletedRow", grid, new DataGridViewRowEventArgs(header));
            Ui.Find<CheckBox>(f, "isPrt").Checked = false;
            Ui.Run(() => Ui.Click(f, "btOK"));
            // Only 1001 goes out, on a bill of 1 unit worth 40, and 1003 keeps its stock of 2.
            Assert.Equal(1, Stock("1001"));
            Assert.Equal(2, Stock("1003"));
            Assert.Equal("1,40", string.Join(",", mySQL.Table("SELECT Amount,TotalMoney FROM StoreBills order by ID desc").Rows[0].ItemArray));
        }
    }
}

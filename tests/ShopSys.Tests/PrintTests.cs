/*
 * Documents are printed through the program's real print paths and read back from the PDFs the
 * CUPS PDF printer writes, using the Pdf helpers. The order report is the exception: it is checked
 * inside its ReportViewer. Each test starts from a new database with a shop name set and product
 * 1001 priced 100, stocked 5, bought at 40. Pdf.Printed waits for the given number of new files
 * and returns their text, oldest first.
 */
using System;
using System.Windows.Forms;
using ShopSys._LG;
using Xunit;

namespace ShopSys.Tests
{
    /// <summary>
    /// Every printed document, read back from the PDF that the CUPS PDF printer makes.
    /// </summary>
    public class PrintTests
    {
        public PrintTests()
        {
            Db.New();
            myConfigXml.Set("ShopName", "阳光服装店");
            Db.Pro("1001", "T恤", 100, 5, 40);
        }

        [Fact]
        public void SettledSaleWithReceiptOnPrintsItAsManyTimesAsTheSetting()
        {
            myConfigXml.Set("OrderPrintTF", "True");
            // Receipts are on with two copies, so one settle must produce two identical PDFs.
            myConfigXml.Set("PrtCountOrder", "2");
            // The member holds 500 in stored value. After the 200 sale, the receipt shows 300.00
            // remaining.
            Db.Member(8, "张三", 500);
            using (FrmOrder order = Ui.Show(new FrmOrder()))
            {
                // The card number goes into the box before the Enter handler is called with the
                // same text, as typing and pressing Enter would do.
                order.VipNob.Text = "8";
                Ui.Call(order, "VipNob_InputEnter", null, "8");
                Ui.Call(order, "AddProBarCode_InputEnter", null, "1001");
                Ui.Call(order, "AddProBarCode_InputEnter", null, "1001");
                // F12 opens FrmBalance and the callback confirms it. Printed then waits for both
                // copies.
                string[] pdf = Pdf.Printed(() => Ui.Run(() => Ui.Key(order, Keys.F12), f =>
                {
                    if (!(f is FrmBalance)) return false;
                    Ui.Click(f, "btOK");
                    return true;
                }), 2);
                Assert.Equal(2, pdf.Length);
                // "2*100" is quantity times price for the two scans of 1001.
                foreach (string text in new[] { "阳光服装店", "销售小票", "T恤", "1001", "2*100", "合计：2件", "200.00", "张三", "管理员", "300.00" })
                    Assert.Contains(text, pdf[0]);
                Assert.Equal(pdf[0], pdf[1]);
                // The slip is printed again for order 1 through PrintSellPro, and this reprint
                // carries the slip title and the cashier line.
                string slip = Pdf.Printed(() => Print.PrintSellPro("1"))[0];
                Assert.Contains("销售凭条", slip);
                Assert.Contains("收银员：管理员", slip);
            }
            // Turned back off because the config file outlives this test.
            myConfigXml.Set("OrderPrintTF", "False");
        }

        [Fact]
        public void LabelsPrintOnePagePerPieceWithTheBarCode()
        {
            // Files returns the paths, which are needed to render a page for bar-code decoding.
            // Two pieces mean two label pages.
            string pdf = Pdf.Files(() => Print.PrintLabel("100101020304", "T恤", "K1", "99", 2))[0];
            string text = Pdf.Text(pdf);
            Assert.Equal("100101020304", Pdf.BarCode(pdf));
            Assert.Contains("T恤_K1", text);
            Assert.Contains("100101020304", text);
            Assert.Contains("99", text);
            // pdftotext ends every page with a form feed, so two feeds mean two pages.
            Assert.Equal(2, text.Split('\f').Length - 1);
        }

        [Fact]
        public void OrderReportShowsHeaderAndLinesAndSwitchesColumns()
        {
            mySQL.Exec("INSERT INTO OrderInfo (SellDate,MemberNob,MemberName,SumMoney,OperMan,StateID,Remark) VALUES('" + DateTime.Now + "','0','散客',200,'管理员',1,'')");
            mySQL.Exec("INSERT INTO OrderPro (OrderID,BarCode,ProName,SellingPrice,SellCount,SumValue,StateID) VALUES(1,'1001','T恤_K1',100,2,200,1)");
            // Rep.PrintOrder opens FrmOrderPrint, which is found by name. DoEvents lets it build
            // the viewer's header and table.
            Rep.PrintOrder(1, 1);
            FrmOrderPrint frm = (FrmOrderPrint)Application.OpenForms["FrmOrderPrint"];
            Application.DoEvents();
            Microsoft.Reporting.WinForms.ReportViewer viewer = Viewer(frm);
            Assert.Contains("阳光服装店", viewer.Header.Text);
            Assert.Contains("客户：散客", viewer.Header.Text);
            Assert.Contains("单号：1", viewer.Header.Text);
            Assert.Equal(new[] { "Nob", "BarCode", "ProName", "SellingPrice", "SellCount", "SumValue" }, Columns(viewer));
            Assert.Equal("T恤_K1", viewer.Table.Rows[0].Cells["ProName"].Value);
            // The second row is the total row, with 200 under SumValue.
            Assert.Equal("合计", viewer.Table.Rows[1].Cells["ProName"].Value);
            Assert.Equal(200m, viewer.Table.Rows[1].Cells["SumValue"].Value);
            // Unchecking ShowPrice rebuilds the viewer. It is fetched again, the price columns are
            // gone, and the total moves into ProName as text.
            Ui.Find<CheckBox>(frm, "ShowPrice").Checked = false;
            viewer = Viewer(frm);
            Assert.Equal(new[] { "Nob", "BarCode", "ProName", "SellCount" }, Columns(viewer));
            Assert.Equal("合计金额：200元", viewer.Table.Rows[1].Cells["ProName"].Value);
            frm.Close();
        }

        static Microsoft.Reporting.WinForms.ReportViewer Viewer(Form frm)
        {
            // Only the form's direct controls are searched. The result is null if no ReportViewer
            // is among them.
            foreach (Control c in frm.Controls)
                if (c is Microsoft.Reporting.WinForms.ReportViewer) return (Microsoft.Reporting.WinForms.ReportViewer)c;
            return null;
        }

        static string[] Columns(Microsoft.Reporting.WinForms.ReportViewer viewer)
        {
            string[] names = new string[viewer.Table.Columns.Count];
            for (int i = 0; i < names.Length; i++) names[i] = viewer.Table.Columns[i].Name;
            return names;
        }
    }
}

/*
 * Shows one order as a local RDLC report in a ReportViewer that is rebuilt on form load and
 * whenever either checkbox changes. LoadRep picks one of four templates from the two checkboxes
 * and writes that template's bytes from ResX to a Rep folder under mySub.Root only if no file
 * exists there yet. It then binds the order's product lines from LoadData_OrderPro and sets header
 * parameters from the OrderInfo row and config values. LoadRep sets xType before LoadData_OrderPro
 * reads it, so the iType passed to the constructor only lasts until the first load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
namespace ShopSys
{
    public partial class FrmOrderPrint : Form
    {
        /// <summary>
        /// Holds a bare file name until LoadRep replaces it with the full path; each LoadRep call
        /// overwrites it again.
        /// </summary>
        public string RepTemplate = @"RepOrder.rdlc";
        public int OrderID=0;
        public int xType = 1;//1含价格 0条码
        /// <summary>
        /// Recreated on every LoadRep call, so data sources and parameters from an earlier checkbox
        /// choice are never carried over.
        /// </summary>
        private ReportViewer reportViewer;
        public FrmOrderPrint(int xID,int iType)
        {
            InitializeComponent();
            xType = iType;
            OrderID = xID;
        }
        private void LoadRep()
        {
            this.Controls.Remove(reportViewer);
            if (reportViewer != null) { reportViewer.Dispose(); }

            reportViewer = new ReportViewer();
            this.Controls.Add(reportViewer);
            byte[] rep;
            // Both boxes give BP with xType 1, bar only gives B with 0, price only gives P with 1,
            // and neither gives RepOrder with 0. xType therefore follows the price box.
            if (ShowPrice.Checked && ShowBar.Checked)
            {
                RepTemplate = @"RepOrderBP.rdlc";
                rep = ResX.RepOrderBP;
                xType = 1;
            }
            else if(ShowBar.Checked)
            {
                RepTemplate = @"RepOrderB.rdlc";
                rep = ResX.RepOrderB;
                xType = 0;
            }
            else if (ShowPrice.Checked)
            {
                RepTemplate = @"RepOrderP.rdlc";
                rep = ResX.RepOrderP;
                xType = 1;
            }
            else
            {
                RepTemplate = @"RepOrder.rdlc";
                rep = ResX.RepOrder;
                xType = 0;
            }
            // An existing file on disk is used as it is; the embedded bytes are written only when
            // the file is missing.
            FileInfo fileInfo = new FileInfo(mySub.Root(@"Rep\" + RepTemplate));
            if (!fileInfo.Exists)
            {
                if (!fileInfo.Directory.Exists)
                {
                    fileInfo.Directory.Create();
                }
                File.WriteAllBytes(fileInfo.FullName, rep);
            }
            RepTemplate = fileInfo.FullName;

            reportViewer.ProcessingMode = ProcessingMode.Local;
            reportViewer.SetDisplayMode(DisplayMode.PrintLayout);
            reportViewer.LocalReport.ReportPath = RepTemplate;

            // Rows[0] requires an OrderInfo row with this ID to exist.
            DataRow dr = mySQL.Table("SELECT [ID],[SellDate],[MemberNob],[MemberName],[SumMoney],[OperMan],[StateID],[Remark] FROM OrderInfo where ID=" + OrderID).Rows[0];
            string memo = dr["Remark"].ToString();
            if (memo.Length > 0)
                memo = "\r\n备注：" + memo;
            DataTable proValue = LoadData_OrderPro();
            reportViewer.LocalReport.DataSources.Add(new ReportDataSource("Order_Pro", proValue));
            reportViewer.LocalReport.SetParameters(new ReportParameter[]{
                                new ReportParameter("TitleStr", myConfigXml.Get("ShopName"," ")),
                                new ReportParameter("OrderDate", "日期："+Convert.ToDateTime(dr["SellDate"]).ToString("yyyy-MM-dd")),
                                new ReportParameter("CustName", "客户："+CustInfo(dr["MemberNob"],dr["MemberName"])),
                                new ReportParameter("FootStr", myConfigXml.Get("SellPageFoot"," ")+memo),
                                new ReportParameter("OrderID", "单号："+ OrderID)});
            reportViewer.Dock = DockStyle.Fill;
            reportViewer.RefreshReport();
        }

        /// <summary>
        /// Parses MemberNob with 0 as the fallback and looks the member up. If found, it returns
        /// UserName, adding MobTel in parentheses when that is non-empty, e.g. "Name(123)".
        /// Otherwise it returns the MemberName stored on the order.
        /// </summary>
        private string CustInfo(object id,object cName)
        {
            int intID = myCheck.isInt(id.ToString(), 0);
            DataTable dt = mySQL.Table(" select * FROM MemberInfo where ID=" + intID);
            if(dt.Rows.Count>0)
            {
                string str = dt.Rows[0]["UserName"].ToString();
                if (dt.Rows[0]["MobTel"].ToString().Length > 0)
                    str = str + "(" + dt.Rows[0]["MobTel"].ToString() + ")";
                return str;
            }
            return cName.ToString();
        }
        private DataTable LoadData_OrderPro()
        {
            // Nob numbers lines by descending ID; the total row appended below gets no Nob.
            DataTable dt = mySQL.Table("SELECT  ROW_NUMBER() OVER(ORDER BY ID DESC) AS Nob, [BarCode],[ProName] ,[SellingPrice],[SellCount],[SumValue] FROM OrderPro where OrderID=" + OrderID);
            DataRow dr = dt.NewRow();
            // Sums every line's count, e.g. lines of 2 and 3 give 5 in the total row.
            dr["SellCount"] = dt.Compute("Sum(SellCount)", "");
            if (xType==1)
            {
                dr["ProName"] = "合计";
                dr["SumValue"] = dt.Compute("Sum(SumValue)", "");
            }
            else
            {
                // With xType 0 the amount goes into the name text, e.g. "合计金额：150元", and SumValue
                // stays empty.
                dr["ProName"] = "合计金额：" + dt.Compute("Sum(SumValue)", "")+"元";
            }
            dt.Rows.Add(dr);

            return dt;
        }
        private void button1_Click(object sender,EventArgs e)
        {
        }

        private void FrmOrderPrint_Load(object sender, EventArgs e)
        {
            LoadRep();
        }

        private void ShowPrice_CheckedChanged(object sender, EventArgs e)
        {
            LoadRep();
        }
    }
}

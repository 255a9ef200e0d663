/*
 * Shows product stock in a grid and opens the stock-related forms from a context menu. LoadData
 * builds a SELECT over ProList, adding the WHERE text from GetSqlWhere, which reads the stock-view
 * combo and the barcode, style, name and class boxes. It then fills the grid and the total label;
 * search, barcode Enter and reset all end in LoadData. UpdateRow and LockPro are public entry
 * points for refreshing one row or filtering by one barcode. The privilege in Program.SysLogin
 * decides which columns, menu items and export fields are offered, and whether the total amount is
 * shown.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ShopSys._LG;
using System.IO;

namespace ShopSys
{
    public partial class FrmStore : Form
    {
        public FrmStore()
        {
            InitializeComponent();
            this.Icon = Program.ICO;

        }
        /// <summary>
        /// Keeps the grid filling the panel with its Left offset as margin on both sides and 28
        /// pixels spare below, where the total label sits 4 pixels under the grid; e.g. panel width
        /// 1080 and Left 3 give a grid width of 1074.
        /// </summary>
        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            dataGridView1.Width = panel1.Width - dataGridView1.Left * 2;
            dataGridView1.Height = panel1.Height - dataGridView1.Top - 28;
            AllCount.Top = dataGridView1.Height + dataGridView1.Top +4;
        }
        private void LoadData()
        {

            // The column order must match the grid columns cBar through cSize, because each
            // ItemArray is added to the grid by position; index 6 is StockCount and index 7 is
            // PurchasePrice.
            var SQL = "SELECT BarCode,NameStr,StyleNo,ProClass,SellingPrice,RebateVal,StockCount,PurchasePrice,WholesalePrice,Supplier,Trademar,ProColor,ProSize\r\n            FROM ProList  " + GetSqlWhere();
            var Data = mySQL.Table(SQL);
            dataGridView1.Rows.Clear();
            int cnt = 0; double m = 0;
            // Non-admins get a format with no amount placeholder, so the amount is still computed
            // but not displayed.
            string showText = "共计:{0}件    金额: {1}元";
            if (Program.SysLogin.PrivilegeValue != UserPrivilege.Admin)
                showText = "共计:{0}件";
                
            foreach (System.Data.DataRow d in Data.Rows)
            {
                var row = d.ItemArray;
                // Count adds up StockCount and the amount adds count times purchase price, e.g. 3
                // items at 20.5 add 61.5; rows with StockCount -1, which the default view
                // includes, lower both totals.
                int c = Convert.ToInt32(row[6]); cnt += c;
                dataGridView1.Rows.Add(row);
                m += c * Convert.ToDouble(row[7]);
            }
            AllCount.Text = string.Format(showText, cnt, m);
        }
        /// <summary>
        /// Data is loaded first, then non-admins lose the purchase and wholesale columns and the
        /// editing and stock-changing menu items; Staff additionally loses scan-in and Excel
        /// export.
        /// </summary>
        private void FrmStore_Load(object sender, EventArgs e)
        {
            LoadData();
            if (Program.SysLogin.PrivilegeValue != UserPrivilege.Admin)
            {

                dataGridView1.Columns["cWholesale"].Visible = false;
                dataGridView1.Columns["cPurchase"].Visible = false;
                tsmi_BatchOutStore.Enabled = false;
                tsmi_InStore.Enabled = false;
                tsmi_InStoreBarCode.Enabled = false;
                tsmi_StoreChange.Enabled = false;
                tsmi_ClsStore.Enabled = false;
                tsmi_Edit.Enabled = false;
                tsmi_ClsAllStore.Enabled = false;
                tsmi_TrademarkInStore.Enabled = false;
                if (Program.SysLogin.PrivilegeValue == UserPrivilege.Staff)
                {
                    tsmi_ScanCodeInStore.Enabled = false;
                    outExcel.Visible = false;
                }
                

            }
        }
        private void btLoadData_Click(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btInStore_Click(object sender, EventArgs e)
        {
      
        }
        /// <summary>
        /// Reloads one product, doubling single quotes in the barcode. If the database has no such
        /// row, the grid is left unchanged; otherwise the first grid row whose cBar text equals the
        /// barcode is overwritten cell by cell and selected, and when no grid row matches, the
        /// product is appended and selected.
        /// </summary>
        public void UpdateRow(string barCode)
        {
            var SQL = "SELECT BarCode,NameStr,StyleNo,ProClass,SellingPrice,RebateVal,StockCount,PurchasePrice,WholesalePrice,Supplier,Trademar,ProColor,ProSize\r\n                    FROM ProList where BarCode='" + (barCode ?? "").Replace("'", "''") + "'";
            var Data = mySQL.Table(SQL);
            if (Data.Rows.Count < 1) return;

            var row = Data.Rows[0].ItemArray;
            for (int r = 0; r < dataGridView1.Rows.Count; r++)
                if (dataGridView1.Rows[r].Cells["cBar"].Value.ToString() == barCode)
                {
                    for (int i = 0; i < row.Length; i++) dataGridView1.Rows[r].Cells[i].Value = row[i];
                    dataGridView1.ClearSelection();
                    dataGridView1.Rows[r].Selected = true;
                    dataGridView1.CurrentCell = dataGridView1.Rows[r].Cells[0];
                    return;
                }
            dataGridView1.Rows.Add(row);
            dataGridView1.ClearSelection();
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected = true;
            dataGridView1.CurrentCell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[0];
        }
        /// <summary>
        /// Filters the list down to a barcode: style and name are cleared, but the class box and
        /// both combos keep their values and still apply.
        /// </summary>
        public void LockPro(string barCode)
        {
            i_BarCode.Text = barCode;
            i_StyleNo.Text = "";
            i_Name.Text = "";
            LoadData();
        }

        /// <summary>
        /// Only admins with a selected row get the product form, for the first selected row's
        /// barcode; the arguments are never read, so tsmi_Edit_Click can pass nulls.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (Program.SysLogin.PrivilegeValue == UserPrivilege.Admin && dataGridView1.SelectedRows.Count > 0)
            {
                var frm = new FrmProInfo(dataGridView1.SelectedRows[0].Cells["cBar"].Value.ToString());
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.Show();
            }

        }

        private void btStoreOper_Click(object sender, EventArgs e)
        {
             // Shows the menu at the button's lower-left corner, 24 being the button height.
             cMenu.Show(btStoreOper, 0, 24);

        }

        private void tsmi_InStore_Click(object sender, EventArgs e)
        {
            var frm = new FrmAddPro(false);
            frm.Show();
        }

        private void tsmi_OutStore_Click(object sender, EventArgs e)
        {
            var frm = new FrmStoreOut();
            frm.Show();
        }

        /// <summary>
        /// Uses the barcode of the current cell's row, or an empty string when there is no current
        /// cell.
        /// </summary>
        private void tsmi_StoreChange_Click(object sender, EventArgs e)
        {
            string barCode = "";
            if (dataGridView1.CurrentCell != null)
                barCode = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["cBar"].Value.ToString();

            var frm = new FrmStoreOper(barCode, 0);
            frm.Show();
        }

        /// <summary>
        /// Brings an already open window with this Name to the front instead of opening a second
        /// one.
        /// </summary>
        private void tsmi_StoreLock_Click(object sender, EventArgs e)
        {
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.Name == "FrmStoreLock")
                {
                    fm.Activate();
                    fm.WindowState = FormWindowState.Normal;
                    return;
                }
            }

            var frm = new FrmStoreLock();
            frm.Show();
        }

        /// <summary>
        /// Same single-instance check as the barcode lookup window, for the stock-check form.
        /// </summary>
        private void tsmi_StoreCheck_Click(object sender, EventArgs e)
        {
            foreach (Form fm in Application.OpenForms)
            {
                if (fm.Name == "FrmStoreCheck")
                {
                    fm.Activate();
                    fm.WindowState = FormWindowState.Normal;
                    return;
                }
            }

            var frm = new FrmStoreCheck();
            frm.Show();

        }

        /// <summary>
        /// Style and name are cleared so a scanned barcode is combined only with the class box and
        /// the two combos.
        /// </summary>
        private void i_BarCode_InputEnter(object sender, string value)
        {
            i_StyleNo.Text = "";
            i_Name.Text = "";
            LoadData();
        }

        /// <summary>
        /// Wired to the box's Enter event; Pro.LoadName fills the box through the ref parameter.
        /// </summary>
        private void i_Name_DropDown(object sender, EventArgs e)
        {
            ShopSys._LG.Pro.LoadName(ref i_Name );
        }

        private void tsmi_InStoreBarCode_Click(object sender, EventArgs e)
        {
            string barCode = "";
            if (dataGridView1.CurrentCell != null)
                barCode = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["cBar"].Value.ToString();
            var frm = new FrmStoreInBar(barCode,false);
            frm.isRefParentWin = false;
            frm.Show();
        }

         


        private void tsmi_BatchOutStore_Click(object sender, EventArgs e)
        {
            var frm = new FrmStoreOut();
            frm.Show();
        }
        private void tsmi_InOutProInfo_Click(object sender, EventArgs e)
        {
            var frm = new FrmInOutProInfo();
            frm.Show();
        }

        private void tsmi_ScanCodeInStore_Click(object sender, EventArgs e)
        {
            var frm = new FrmInStoreBills();
            frm.Show();
        }

        private void tsmi_TrademarkInStore_Click(object sender, EventArgs e)
        {
            var frm = new FrmTrademarkInStore(false);
            frm.Show();
        }

        private void i_ProClass_DropDown(object sender, EventArgs e)
        {
            ShopSys._LG.Pro.LoadClass(ref i_ProClass);
        }

        /// <summary>
        /// Clears every text filter and SearchType but leaves ShowStore, so the stock-view mode
        /// survives a reset.
        /// </summary>
        private void btLoadNew_Click(object sender, EventArgs e)
        {
            i_BarCode.Text = "";
            i_StyleNo.Text = "";
            i_Name.Text = "";
            i_ProClass.Text = "";
            SearchType.Text = "";
            LoadData();
        }

        /// <summary>
        /// SourceControl is the control the menu was opened from; the edit item shows only for the
        /// grid, not for the btStoreOper button.
        /// </summary>
        private void cMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var k = (sender as ContextMenuStrip).SourceControl;
            if (k != null && k.Name == "dataGridView1")
                tsmi_Edit.Visible = true;
            else
                tsmi_Edit.Visible = false;
        }

        private void tsmi_Edit_Click(object sender, EventArgs e)
        {
            this.dataGridView1_CellDoubleClick(null, null);
        }

        /// <summary>
        /// Admin only. After confirmation, passes the negated count of the current row to
        /// Stock.Oper with the clear label (count 5 becomes -5), then removes the row from the grid
        /// without reloading.
        /// </summary>
        private void tsmi_ClsStore_Click(object sender, EventArgs e)
        {
            if (Program.SysLogin.PrivilegeValue == UserPrivilege.Admin)
            {
                string barCode = "";
                if (dataGridView1.CurrentCell != null)
                {
                    barCode = dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["cBar"].Value.ToString();
                    if (MessageBox.Show("您将下面商品清除库存：\r\n条码：" +barCode +"\r\n名称："+dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["cName"].Value.ToString()+"_"+ 
                        dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["cStyle"].Value.ToString() +
                         "\r\n\r\n您确定要清除吗？", "重要提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {

                        ShopSys._LG.Stock.Oper(barCode, -Convert.ToInt32(dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Cells["cCount"].Value), "清除", 0, "");
                        dataGridView1.Rows.RemoveAt(dataGridView1.CurrentCell.RowIndex);
                    }
                }



            }
        }

        /// <summary>
        /// Needs a current cell even though it affects every row. Runs only when the first prompt
        /// is answered Yes and the second No; it handles just the rows currently in the grid, so
        /// the active filter limits what is cleared, then reloads.
        /// </summary>
        private void tsmi_ClsAllStore_Click(object sender, EventArgs e)
        {
            if (Program.SysLogin.PrivilegeValue == UserPrivilege.Admin)
            {
                string barCode = "";
                if (dataGridView1.CurrentCell != null)
                {
                    if (MessageBox.Show("您真的要清除所有商品的库存吗？", "重要提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {

                        if (MessageBox.Show("您是否再考虑一下呢，不再考虑点【否】，将会全部清除。", "重要提示", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No)
                        {
                            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                            {
                                barCode = dataGridView1.Rows[i].Cells["cBar"].Value.ToString();
                                ShopSys._LG.Stock.Oper(barCode, -Convert.ToInt32(dataGridView1.Rows[i].Cells["cCount"].Value), "清除", 0, "");
                            }
                            this.LoadData();
                        }
                    }
                }



            }
        }

        private void tsmi_QuitPro_Click(object sender, EventArgs e)
        {
            var frm = new FrmQuitProOutStore();
            frm.Show();
        }
        /// <summary>
        /// 获取SQL语句条件
        /// </summary>
        /// <returns></returns>
        string GetSqlWhere()
        {
            // "正数" keeps positive stock, "全部" matches every row through ID>0, and anything else,
            // empty included, is the sellable default that also keeps StockCount -1; the first
            // assignment is always replaced by one of these branches.
            string where = "(StockCount>0 or StockCount=-1) ";
            if (ShowStore.Text == "正数")
                where = "StockCount>0 ";
            else if (ShowStore.Text == "全部")
                where = "ID>0 ";
            else
                where = "(StockCount>0 or StockCount=-1) "; //可售

            // Single quotes are removed and the cleaned text is written back into the box, so the
            // user sees what was searched.
            i_BarCode.Text = i_BarCode.Text.Replace("'", "");
            if (i_BarCode.Text.Length > 0)
            { 
                //商品条码是16位的意味着你要检索其他的.比如说找颜色..或者尺码
                if (i_BarCode.Text.Length == 16)
                {
                    if(SearchType.Text=="同款")
                    {
                        where += " and BarCode like '" + i_BarCode.Text.Substring(0, 12) + "____'";
                    }
                    else if (SearchType.Text == "同色")
                    {
                        where += " and BarCode like '" + i_BarCode.Text.Substring(0, 14) + "__'";
                    }
                    else if (SearchType.Text == "同码")
                    {
                        where += " and BarCode like '" + i_BarCode.Text.Substring(0, 12) + "__" + i_BarCode.Text.Substring(14,2) + "'";
                    }
                    else
                    {
                        where += " and BarCode='" + i_BarCode.Text + "'"; 
                    }
                }
                else
                    where += " and BarCode like '%" + i_BarCode.Text + "%'";
            }

            i_StyleNo.Text = i_StyleNo.Text.Replace("'", "");
            if (i_StyleNo.Text.Length > 0)
                where += " and StyleNo like '%" + i_StyleNo.Text + "%'";

            i_Name.Text = i_Name.Text.Replace("'", "");
            if (i_Name.Text.Length > 0)
                where += " and NameStr like '%" + i_Name.Text + "%'";

            i_ProClass.Text = i_ProClass.Text.Replace("'", "");
            if (i_ProClass.Text.Length > 0)
                where += " and ProClass like '%" + i_ProClass.Text + "%'";


            // where is always non-empty by now, so the result always starts with " where ".
            if (where.Length > 0)
                return " where " + where;
            return "";

        }

        /// <summary>
        /// Admins may export purchase and wholesale prices as well. The field dialog narrows the
        /// list, and the query reuses GetSqlWhere, so the export follows the current filter boxes,
        /// not necessarily the rows loaded.
        /// </summary>
        private void outExcel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string strINField = "";
            if (Program.SysLogin.PrivilegeValue == UserPrivilege.Admin)
            {
                
                strINField = "BarCode as 条码,NameStr as 名称,StyleNo as 款号,";
                strINField += "  ProClass as 分类,SellingPrice as 销售价 ,RebateVal  as 销售折扣 ,StockCount as 库存 ,";
                strINField += "  PurchasePrice as 进货价 ,WholesalePrice as 批发价 ,Supplier as 供货商 ,Trademar as 品牌 ,ProColor as 颜色 ,ProSize as 尺码 ";

            }
            else
            {

                strINField = "BarCode as 条码,NameStr as 名称,StyleNo as 款号,";
                strINField += "  ProClass as 分类,SellingPrice as 销售价 ,RebateVal  as 销售折扣 ,StockCount as 库存 ,";
                strINField +=  " Trademar as 品牌 ,ProColor as 颜色 ,ProSize as 尺码 ";
            }

            FrmSelOutField frmField = new FrmSelOutField(strINField);
            frmField.ShowDialog();
            // SelField is read after the modal dialog closes and before Dispose.
            strINField = frmField.SelField;
            frmField.Dispose();

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel 文件 | *.xls";
            saveFileDialog.DefaultExt = "xls";
            DialogResult result = saveFileDialog.ShowDialog();
            // Cancelling or an empty file name stops before any query runs.
            if (result != DialogResult.OK) return;
            if (string.IsNullOrEmpty(saveFileDialog.FileName)) return;
            FileInfo saveFileExl = new FileInfo(saveFileDialog.FileName);

            string strSql = "SELECT " + strINField + " FROM ProList " + GetSqlWhere();
            System.Data.DataTable data = mySQL.Table(strSql);
            string err = "";
            _Lib.myExcel.ExportExcel(data, saveFileExl.FullName,ref err);
            // The error text is shown whether or not it is empty.
            MessageBox.Show(err);
        }

    }
}

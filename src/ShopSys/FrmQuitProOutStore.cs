/*
 * Builds a list of products to send back to suppliers and posts it as stock-out bills. The grid
 * holds supplier header rows, which have only the supplier cell and count/sum subtotals set, an
 * orange back color and a null cBar. Each header is followed by its product rows, and most methods
 * tell the two kinds apart by a null cBar. AddPro adds scanned or searched barcodes, using
 * UpdateProCount to bump existing lines and CheckSupplier to find where to insert. SumMoneySub
 * recomputes line sums, header subtotals and the status totals. btOK_Click drops zero-count rows,
 * then walks the grid top-down, creating one bill per header and one stock operation per product
 * row, optionally printing each supplier's list, and finally clears the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ShopSys
{
    public partial class FrmQuitProOutStore : Form
    {
        public FrmQuitProOutStore()
        {
            InitializeComponent();
        }
        private void BarCode_InputEnter(object sender, string value)
        {
            AddPro(value);
        }
        private void AddPro(string value)
        {
            if (value == "")
            {
                return;
            }
            // The columns come back in grid column order: the combined style text fills cStyle,
            // StockCount fills cCount, and the 0 and '' fill the sum and remark. Quotes are
            // stripped from the barcode, and only products still in stock match.
            string sql = @"SELECT  Supplier ,BarCode , NameStr ,StyleNo+','+Trademar+','+ProSize+','+ProColor
            ,StockCount,PurchasePrice,0,'' FROM ProList where BarCode='" + value.Replace("'", "") + @"' and StockCount>0";
            DataTable dt = mySQL.Table(sql);
            if (dt.Rows.Count < 1)            
            {
                MessageBox.Show("库存已不足！");
                return;
            }
            // Only the first matching product row is used.
            object[] obj = dt.Rows[0].ItemArray;

            // A barcode already in the grid is handled by incrementing its line or warning, and no
            // second row is added.
            if (UpdateProCount(obj[1].ToString(), myCheck.isInt(obj[4].ToString(), 0)))
            {
                SumMoneySub();
                return;
            }
            // Unchecked, a new line starts at 1; checked, it takes the whole stock count returned
            // by the query.
            if(!isAllOut.Checked)
                obj[4] = 1;
            // The index is just below the supplier's header, so the newest product of a supplier
            // shows first under it.
            int r = CheckSupplier(obj[0].ToString());            
            dataGridView1.Rows.Insert(r, obj);            
            SumMoneySub();
        }
        /// <summary>
        /// 统计
        /// </summary>
        private void SumMoneySub()
        {
            int procount = 0;
            double summoney = 0;
            int sumSubcount = 0;
            double sumsubMoney = 0;
            // Walks bottom-up so a header's product rows are summed before the header is reached.
            // Example: header, A with 2×5.0, B with 1×3.0 gives B 3, A 10, then the header gets
            // count 3 and sum 13, and the running subtotals reset.
            for (int k = dataGridView1.Rows.Count - 1; k > -1; k--)
            {   
                if (dataGridView1.Rows[k].Cells["cBar"].Value == null)
                {
                    dataGridView1.Rows[k].Cells["cCount"].Value = sumSubcount;
                    dataGridView1.Rows[k].Cells["cSum"].Value = sumsubMoney;
                    sumsubMoney = 0;
                    sumSubcount = 0;
                    continue;
                }
                
                int count = 0;
                // A null count counts as 0.
                if (dataGridView1.Rows[k].Cells["cCount"].Value != null)
                {
                    count = (int)dataGridView1.Rows[k].Cells["cCount"].Value;
                }
                double price = Convert.ToDouble(dataGridView1.Rows[k].Cells["cPrice"].Value);
                double sumvalue = price * count;
                dataGridView1.Rows[k].Cells["cSum"].Value = sumvalue;
                summoney += sumvalue;
                procount += count;

                sumsubMoney += sumvalue;
                sumSubcount += count;

            }
            StatMsg.Text = string.Format("共计：{0}件   金额:{1}元 ", procount, summoney);

        }
        private bool UpdateProCount(string bar,int SCont)
        {

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Only the first row with this barcode is looked at.
                if (dataGridView1.Rows[i].Cells["cBar"].Value != null && dataGridView1.Rows[i].Cells["cBar"].Value.ToString() == bar)
                {
                    // Adds 1 only while the count is below the stock passed in; e.g. a count of 3
                    // with stock 3 shows the warning and stays 3. It returns true whenever the
                    // barcode was found, even if nothing was added.
                    if (myCheck.isInt(dataGridView1.Rows[i].Cells["cCount"].Value.ToString(), 0) < SCont)
                    {
                        dataGridView1.Rows[i].Cells["cCount"].Value = myCheck.isInt(dataGridView1.Rows[i].Cells["cCount"].Value.ToString(), 0)+1;
                    }
                    else
                    {
                        MessageBox.Show("库存不足！");
                    }
                    return true;
                }
            }
            return false;
        }
        private int CheckSupplier(string supplier)
        {
            // Column 0 holds the supplier on both header and product rows, and a header is always
            // added before its products, so the first match is the header and i+1 is the slot
            // right below it.
            for(int i=0;i<dataGridView1.Rows.Count;i++)
            {
                if (dataGridView1.Rows[i].Cells[0].Value.ToString() == supplier)
                    return i+1;
            }

            // With no match, a new orange header is appended and Count is returned, the index just
            // after it.
            dataGridView1.Rows.Add(supplier);
            dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Orange;

            return dataGridView1.Rows.Count;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要退库吗？", "重要提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            while (RemoveRows()) ;

            int count = 0;
            double sum =0;
            DataTable dtOut = new DataTable();
            int billsID = 0;
            // Holds the current supplier's data; it is replaced at each header row.
            object[] s = new object[5];

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["cBar"].Value == null)
                {
                    // A header closes the previous supplier's list, so that list is printed before
                    // the new bill starts.
                    if (dtOut.Rows.Count > 0 && isPrt.Checked)
                    {
                        //打印出库单
                        int prtCont = myCheck.isInt(myConfigXml.Get("PrtCountOut", "1"), 1);
                        // The do-while prints at least once even if PrtCountOut is 0 or negative.
                        do
                        {
                            _LG.Print.PrintOutStore(dtOut, billsID.ToString(), s[0].ToString(), s[1].ToString(), s[2].ToString(), s[3].ToString());
                            prtCont--;
                        } while (prtCont > 0);
                    }
                   
                    
                    // The supplier's own data is fetched, but the header's remark replaces s[3].
                    // The bill takes the header's subtotal count and sum written by SumMoneySub,
                    // and its ID tags the stock operations of the rows that follow.
                    s = _LG.Supplier.Get(dataGridView1.Rows[i].Cells["cSupplier"].Value.ToString());
                    s[3] = Convert.ToString(dataGridView1.Rows[i].Cells["cRemark"].Value); 
                    count = (int)dataGridView1.Rows[i].Cells["cCount"].Value;
                    sum = Convert.ToDouble(dataGridView1.Rows[i].Cells["cSum"].Value);
                    billsID = _LG.Stock.AddBills(count, sum, s[0].ToString(), s[1].ToString(), s[2].ToString(), s[3].ToString());
                    dtOut = new DataTable();
                    dtOut.Columns.Add("条码");
                    dtOut.Columns.Add("名称");
                    dtOut.Columns.Add("单价");
                    dtOut.Columns.Add("数量");
                    dtOut.Columns.Add("小计");
                    dtOut.Columns.Add("备注");
                }
                else
                {
                    // Each product row takes its count off stock as a negative quantity under the
                    // current bill and is copied into dtOut for printing.
                    _LG.Stock.Oper(dataGridView1.Rows[i].Cells["cBar"].Value.ToString(), -Convert.ToInt32(dataGridView1.Rows[i].Cells["cCount"].Value), "出库", billsID, dataGridView1.Rows[i].Cells["cRemark"].Value.ToString());
                    DataRow dr = dtOut.NewRow();
                    dr["条码"] = dataGridView1.Rows[i].Cells["cBar"].Value;
                    dr["名称"] = dataGridView1.Rows[i].Cells["cName"].Value;
                    dr["单价"] = dataGridView1.Rows[i].Cells["cPrice"].Value;
                    dr["数量"] = dataGridView1.Rows[i].Cells["cCount"].Value;
                    dr["小计"] = dataGridView1.Rows[i].Cells["cSum"].Value;
                    dr["备注"] = dataGridView1.Rows[i].Cells["cRemark"].Value;

                    dtOut.Rows.Add(dr);
                }
                // The last supplier's list has no following header to trigger printing, so the
                // final row prints it.
                if (i == dataGridView1.Rows.Count - 1 && isPrt.Checked)
                {
                    //打印出库单
                    int prtCont = myCheck.isInt(myConfigXml.Get("PrtCountOut", "1"), 1);
                    do
                    {
                        _LG.Print.PrintOutStore(dtOut, billsID.ToString(), s[0].ToString(), s[1].ToString(), s[2].ToString(), s[3].ToString());
                        prtCont--;
                    } while (prtCont > 0);
                }                
            }
            dataGridView1.Rows.Clear();

        }
        /// <summary>
        /// Builds a printout with one block per supplier: the date, the supplier name, a column
        /// header and a separator at each header row, then two lines per product. nameCount counts
        /// the products in the current block, so a total line is written only after a block that
        /// had products.
        /// </summary>
        void Print()
        {
            _LG.Print58 p58 = new _LG.Print58();
            int cont=0;
            int nameCount = 0;
            double sumMoney = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["cBar"].Value == null)
                {
                    if (nameCount > 0)
                    {
                        //如果是第一个名称不打印合计
                        
                        p58.AddString(string.Format("合计：{0}件 金额 {1}元 ",
                             cont,sumMoney), 8, p58.Left, 2);
                        cont = 0;
                        nameCount = 0;
                        sumMoney = 0;
                    }
                    p58.AddString("日期：" + DateTime.Now.ToString(), 8, p58.Left, 1);
                    p58.AddString(dataGridView1.Rows[i].Cells["cSupplier"].Value.ToString(), 8, p58.Left, 1);
                    p58.AddRow(new string[] { "名称/条码", "数量*价格", "小计" }, new float[] { 100, 50, 50 }, 8, 1);
                    

                    p58.AddLine(new float[] { 1, 1, 1 });
                    continue;
                }
                // The count falls back to 1 and the sum to 0 when they do not parse.
                cont += myCheck.isInt(dataGridView1.Rows[i].Cells["cCount"].Value.ToString(), 1);
                nameCount++;
                sumMoney += myCheck.isMoney(dataGridView1.Rows[i].Cells["cSum"].Value, 0);
                p58.AddString(dataGridView1.Rows[i].Cells["cName"].Value.ToString()+ "_" + dataGridView1.Rows[i].Cells["cStyle"].Value.ToString(),
                     8, p58.Left, 2);
                p58.AddRow(new string[] {
                    dataGridView1.Rows[i].Cells["cBar"].Value.ToString(),
                    dataGridView1.Rows[i].Cells["cCount"].Value.ToString()+"*"+  dataGridView1.Rows[i].Cells["cPrice"].Value.ToString(),
                    dataGridView1.Rows[i].Cells["cSum"].Value.ToString()                    
                }, new float[] { 100, 50, 50 }, 8, 1);
            }
            // Closes the last block, since no later header row would.
            if (nameCount > 0)
            {
                //如果是第一个名称不打印合计
                p58.AddString(string.Format("合计：{0}件 金额 {1}元 ",
                             cont, sumMoney), 8, p58.Left, 30);
                cont = 0;
                nameCount = 0;
                sumMoney = 0;
            }
            p58.Print("出库单");
        }

        private void FrmQuitProOutStore_Load(object sender, EventArgs e)
        {
            // Replaces the designer's StatMsg text with zero totals and lays the grid out once
            // without waiting for a resize.
            SumMoneySub();
            panel1_SizeChanged(null, null);
        }

        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the grid's left margin on the right as well and leaves a 4-pixel bottom gap;
            // e.g. a panel width of 949 with Left 5 gives a grid width of 939. panel2 stays 5
            // pixels from the right edge.
            dataGridView1.Width = panel1.Width - dataGridView1.Left * 2;
            dataGridView1.Height = panel1.Height - dataGridView1.Top - 4;

            panel2.Left = panel1.Width - panel2.Width-5;
        }

        private void SearchPro_Click(object sender, EventArgs e)
        {
            FrmSearchPro frm = new FrmSearchPro();
            frm.ShowDialog();
            // The search form returns barcodes joined by commas. Each one is added as if scanned,
            // so repeats increment, and empty pieces are ignored by AddPro.
            string bars = frm.BarCode;
            frm.Dispose();
            if (bars != "")
            {
                string[] bar = bars.Split(',');

                foreach (string item in bar)
                {
                    AddPro(item);
                }
            }
        }

        private void dataGridView1_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Deleting a header zeroes every remaining row of that supplier. The recount and
            // RemoveRows then drop them; deleting a product that leaves a header at 0 drops that
            // header too.
            if (e.Row.Cells[1].Value == null)           //删除了供货商行，其商品一并删除
                foreach (DataGridViewRow r in dataGridView1.Rows)
                    if (Convert.ToString(r.Cells[0].Value) == Convert.ToString(e.Row.Cells[0].Value)) r.Cells["cCount"].Value = 0;
            SumMoneySub();
            while (RemoveRows()) ;
        }
        /// <summary>
        /// Returns after a single removal, because removing inside the loop would shift the indices
        /// being walked.
        /// </summary>
        bool RemoveRows()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (myCheck.isInt(dataGridView1.Rows[i].Cells["cCount"].Value.ToString(),0)==0)
                {
                    dataGridView1.Rows.RemoveAt(i);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only count edits are handled. Negative input becomes 1, while 0 stays in the grid until
        /// RemoveRows runs.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == "cCount")
            {
                if (dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value != null)
                {
                    int nv = myCheck.isInt(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), 1);
                    if (nv < 0) { nv = 1; }
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = nv;
                    // Clamps to current stock unless stock reads -1; e.g. entering 10 with stock 6
                    // shows the message and sets the count to 6.
                    int curValue = Convert.ToInt32(mySQL.Table("SELECT StockCount FROM ProList where BarCode='" + Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells["cBar"].Value).Replace("'", "''") + "'").Rows[0][0]) ;
                    if (nv > curValue&&curValue != -1)
                    {
                        MessageBox.Show("库存数量只有 " + curValue);
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = curValue;

                    }
                }
                
                SumMoneySub();
            }
        }
    }
}

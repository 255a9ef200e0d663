/*
 * Runs a stock count. Each scanned barcode adds one to that item's counted quantity on the current
 * count sheet in InventoryTB, and finishing the count posts every nonzero difference to stock.
 * TNob is the sheet number shared by all handlers: Load picks the next free number, scans write
 * rows under it, and the finish button moves on to a new number afterwards. LoadList redraws the
 * grid from the database after each change.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 库存盘点：扫码记入实盘数（InventoryTB），完成盘点时按差异调整库存
    /// </summary>
    public class FrmStoreCheck : Form
    {
        /// <summary>
        /// 盘点单号
        /// </summary>
        private int TNob;
        private Label label1;
        private Label s_TNob;
        private InputBarCode i_BarCode;
        private DataGridView dataGridView1;
        private Button btOK;

        public FrmStoreCheck()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.s_TNob = new Label();
            this.i_BarCode = new InputBarCode();
            this.dataGridView1 = new DataGridView();
            this.btOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Text = "扫描条码";
            this.s_TNob.AutoSize = true;
            this.s_TNob.Location = new System.Drawing.Point(280, 14);
            this.s_TNob.Name = "s_TNob";
            this.i_BarCode.Location = new System.Drawing.Point(70, 10);
            this.i_BarCode.Name = "i_BarCode";
            this.i_BarCode.Size = new System.Drawing.Size(200, 21);
            this.i_BarCode.TabIndex = 0;
            this.i_BarCode.InputEnter += new InputBarCode.Input_Enter(this.i_BarCode_InputEnter);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(8, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(620, 320);
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.Location = new System.Drawing.Point(553, 368);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.Text = "完成盘点";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 400);
            this.Controls.AddRange(new Control[] { this.label1, this.s_TNob, this.i_BarCode, this.dataGridView1, this.btOK });
            this.Name = "FrmStoreCheck";
            this.Text = "库存盘点";
            this.Load += new EventHandler(this.FrmStoreCheck_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //新开一张盘点单
        private void FrmStoreCheck_Load(object sender, EventArgs e)
        {
            object last = mySQL.ExecuteScalar("SELECT max(TNob) FROM InventoryTB");
            // On an empty table max returns DBNull, so the first sheet is 1; otherwise a max of 7
            // gives 8.
            TNob = last == DBNull.Value ? 1 : Convert.ToInt32(last) + 1;
            LoadList();
        }

        private void LoadList()
        {
            s_TNob.Text = "盘点单号：" + TNob;
            dataGridView1.DataSource = mySQL.Table(@"SELECT i.BarCode as 条码,p.NameStr as 名称,p.StyleNo as 款号,i.AcCount as 实盘,i.StoreCount as 库存,i.XCount as 差异
                FROM InventoryTB i left join ProList p on p.BarCode=i.BarCode WHERE i.TNob=" + TNob + " order by i.ID");
        }

        private void i_BarCode_InputEnter(object sender, string value)
        {
            string bar = value.Replace("'", "''");
            object stock = mySQL.ExecuteScalar("SELECT StockCount FROM ProList WHERE BarCode='" + bar + "'");
            if (stock == null) { MessageBox.Show("该条码不存在！"); return; }
            // The update runs first; if it touches no row, the barcode is new to this sheet and is
            // inserted with a count of 1. On update, SQL reads the old AcCount, so AcCount 2 with
            // StoreCount 5 becomes 3 with XCount -2. The StoreCount written at the first scan
            // stays fixed for later scans.
            if (mySQL.Exec("UPDATE InventoryTB SET AcCount=AcCount+1,XCount=AcCount+1-StoreCount,TDate=getdate() WHERE TNob=" + TNob + " and BarCode='" + bar + "'") < 1)
                mySQL.Exec("INSERT INTO InventoryTB (TNob,BarCode,AcCount,XCount,StoreCount,TDate) VALUES(" + TNob + ",'" + bar + "',1," + (1 - Convert.ToInt32(stock)) + "," + stock + ",getdate())");
            LoadList();
        }

        //按差异调整库存（不限库存的商品不调整）
        private void btOK_Click(object sender, EventArgs e)
        {
            // The -1 test relies on the StoreCount copied at the first scan, not on the current
            // stock.
            DataTable dt = mySQL.Table("SELECT BarCode,XCount FROM InventoryTB WHERE TNob=" + TNob + " and XCount<>0 and StoreCount<>-1");
            if (MessageBox.Show("确定按盘点结果调整 " + dt.Rows.Count + " 个商品的库存吗？", "", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            foreach (DataRow r in dt.Rows)
            {
                // The difference is passed as the quantity, so a shortage of 2 is posted as -2,
                // with the sheet number as the reference.
                _LG.Stock.Oper(r["BarCode"].ToString(), Convert.ToInt32(r["XCount"]), "盘点", TNob, "盘点单" + TNob);
                _LG.Pro.ShowInStore(r["BarCode"].ToString());
            }
            // Incrementing TNob starts the next sheet without querying max again; the grid then
            // shows rows under the new number.
            TNob++;
            LoadList();
        }
    }
}

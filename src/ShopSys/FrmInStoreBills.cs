/*
 * Stock-in by scanning existing products. Each scan adds a grid row through _LG.Pro.AddBillsRow,
 * and editing a cell recomputes its subtotal. Confirming totals every row, creates one bill with
 * _LG.Stock.AddBills, then books each row with a nonzero count against that bill and clears the
 * grid.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 直接扫码入库：扫描已有商品的条码，生成入库单（StoreBills）并加库存
    /// </summary>
    public class FrmInStoreBills : Form
    {
        private Label label1;
        private Label label4;
        private Label label5;
        private TextBox i_Name;
        private TextBox i_Remark;
        private InputBarCode i_BarCode;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn cBar;
        private DataGridViewTextBoxColumn cName;
        private DataGridViewTextBoxColumn cStyle;
        private DataGridViewTextBoxColumn cPrice;
        private DataGridViewTextBoxColumn cCount;
        private DataGridViewTextBoxColumn cSum;
        private Button btOK;

        public FrmInStoreBills()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.i_Name = new TextBox();
            this.i_Remark = new TextBox();
            this.i_BarCode = new InputBarCode();
            this.dataGridView1 = new DataGridView();
            this.cBar = new DataGridViewTextBoxColumn();
            this.cName = new DataGridViewTextBoxColumn();
            this.cStyle = new DataGridViewTextBoxColumn();
            this.cPrice = new DataGridViewTextBoxColumn();
            this.cCount = new DataGridViewTextBoxColumn();
            this.cSum = new DataGridViewTextBoxColumn();
            this.btOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Text = "供货商";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 44);
            this.label4.Text = "备注";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(380, 44);
            this.label5.Text = "扫描条码";
            this.i_Name.Location = new System.Drawing.Point(52, 10);
            this.i_Name.Name = "i_Name";
            this.i_Name.Size = new System.Drawing.Size(150, 21);
            this.i_Remark.Location = new System.Drawing.Point(40, 40);
            this.i_Remark.Name = "i_Remark";
            this.i_Remark.Size = new System.Drawing.Size(332, 21);
            this.i_BarCode.Location = new System.Drawing.Point(440, 40);
            this.i_BarCode.Name = "i_BarCode";
            this.i_BarCode.Size = new System.Drawing.Size(192, 21);
            this.i_BarCode.InputEnter += new InputBarCode.Input_Enter(this.i_BarCode_InputEnter);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.cBar, this.cName, this.cStyle, this.cPrice, this.cCount, this.cSum });
            this.dataGridView1.Location = new System.Drawing.Point(8, 70);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(624, 300);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.cBar.HeaderText = "条码";
            this.cBar.Name = "cBar";
            this.cBar.ReadOnly = true;
            this.cName.HeaderText = "名称";
            this.cName.Name = "cName";
            this.cName.ReadOnly = true;
            this.cStyle.HeaderText = "款号";
            this.cStyle.Name = "cStyle";
            this.cStyle.ReadOnly = true;
            this.cPrice.HeaderText = "单价";
            this.cPrice.Name = "cPrice";
            this.cCount.HeaderText = "数量";
            this.cCount.Name = "cCount";
            this.cSum.HeaderText = "小计";
            this.cSum.Name = "cSum";
            this.cSum.ReadOnly = true;
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.Location = new System.Drawing.Point(557, 378);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.Text = "入库";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 412);
            this.Controls.AddRange(new Control[] { this.label1, this.label4, this.label5, this.i_Name,
                this.i_Remark, this.i_BarCode, this.dataGridView1, this.btOK });
            this.Name = "FrmInStoreBills";
            this.Text = "直接扫码入库";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void i_BarCode_InputEnter(object sender, string value)
        {
            // Passes the column name PurchasePrice. A false result means the bar code was not
            // found.
            if (!_LG.Pro.AddBillsRow(dataGridView1, value, "PurchasePrice"))
                MessageBox.Show("该条码不存在！");
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            _LG.Pro.SumBillsRow(dataGridView1.Rows[e.RowIndex]);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            // An empty grid creates no bill.
            if (dataGridView1.Rows.Count < 1) return;
            int total = 0;
            double sum = 0;
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                // Each row is recomputed first, so the totals use its current price and count.
                _LG.Pro.SumBillsRow(r);
                // A count that cannot be parsed counts as 0.
                total += myCheck.isInt(Convert.ToString(r.Cells["cCount"].Value), 0);
                sum += myCheck.isMoney(r.Cells["cSum"].Value, 0);
            }
            // The bill is created before any stock operation so that each Oper call can carry its
            // ID.
            int billsID = _LG.Stock.AddBills(1, "入库", total, sum, i_Name.Text, "", "", i_Remark.Text);
            foreach (DataGridViewRow r in dataGridView1.Rows)
            {
                int count = myCheck.isInt(Convert.ToString(r.Cells["cCount"].Value), 0);
                // Zero-count rows add nothing to the totals and are skipped here.
                if (count == 0) continue;
                _LG.Stock.Oper(r.Cells["cBar"].Value.ToString(), count, "入库", billsID, "扫码入库");
                _LG.Pro.ShowInStore(r.Cells["cBar"].Value.ToString());
            }
            // Clearing the grid keeps the same rows from being booked twice by a second click.
            dataGridView1.Rows.Clear();
            MessageBox.Show("入库完成，入库单号：" + billsID);
        }
    }
}

/*
 * Lists held orders (StateID 0), newest first. OK, or a double-click on a data row, stores the
 * order number in SelOrderID and closes. Closing without a choice leaves SelOrderID at 0.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 取单：挂起的订单（OrderInfo.StateID=0）
    /// </summary>
    public class FrmOrderTemp : Form
    {
        /// <summary>
        /// 选中的订单号，未选为 0
        /// </summary>
        public int SelOrderID;
        private DataGridView dataGridView1;
        private Button btOK;

        public FrmOrderTemp()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.btOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(8, 8);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(520, 300);
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.Location = new System.Drawing.Point(453, 316);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.Text = "取单";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 350);
            this.Controls.AddRange(new Control[] { this.dataGridView1, this.btOK });
            this.Name = "FrmOrderTemp";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "取单（挂起的订单）";
            this.Load += new EventHandler(this.FrmOrderTemp_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmOrderTemp_Load(object sender, EventArgs e)
        {
            dataGridView1.DataSource = mySQL.Table(@"SELECT ID as 单号,SellDate as 时间,MemberName as 会员,SumVal as 金额,OperMan as 操作员,Remark as 备注
                FROM OrderInfo where StateID=0 order by ID desc");
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null) return;
            // Cell 0 is the order ID, following the query's column order.
            SelOrderID = Convert.ToInt32(dataGridView1.CurrentRow.Cells[0].Value);
            Close();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header double-click (-1) is ignored; any other double-click reuses OK on the
            // current row, which full-row selection has already set to the clicked row.
            if (e.RowIndex >= 0) btOK_Click(null, null);
        }
    }
}

/*
 * Lists StoreLog entries with product names in a read-only grid. They are filtered by a date range
 * and part of a bar code, newest first. Load runs the same handler, so the grid fills as soon as
 * the form opens.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 出入库明细（StoreLog）：按日期、条码查询
    /// </summary>
    public class FrmInOutProInfo : Form
    {
        private Label label1;
        private Label label2;
        private DateTimePicker i_From;
        private DateTimePicker i_To;
        private TextBox i_BarCode;
        private Button btSearch;
        private DataGridView dataGridView1;

        public FrmInOutProInfo()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.i_From = new DateTimePicker();
            this.i_To = new DateTimePicker();
            this.i_BarCode = new TextBox();
            this.btSearch = new Button();
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Text = "日期";
            this.i_From.Format = DateTimePickerFormat.Short;
            this.i_From.Location = new System.Drawing.Point(40, 10);
            this.i_From.Name = "i_From";
            this.i_From.Size = new System.Drawing.Size(110, 21);
            this.i_To.Format = DateTimePickerFormat.Short;
            this.i_To.Location = new System.Drawing.Point(156, 10);
            this.i_To.Name = "i_To";
            this.i_To.Size = new System.Drawing.Size(110, 21);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(276, 14);
            this.label2.Text = "条码";
            this.i_BarCode.Location = new System.Drawing.Point(310, 10);
            this.i_BarCode.Name = "i_BarCode";
            this.i_BarCode.Size = new System.Drawing.Size(150, 21);
            this.btSearch.Location = new System.Drawing.Point(470, 8);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 25);
            this.btSearch.Text = "查询";
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(8, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(820, 400);
            this.AcceptButton = this.btSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(836, 448);
            this.Controls.AddRange(new Control[] { this.label1, this.i_From, this.i_To, this.label2, this.i_BarCode, this.btSearch, this.dataGridView1 });
            this.Name = "FrmInOutProInfo";
            this.Text = "出入库明细";
            this.Load += new EventHandler(this.btSearch_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            // The upper bound is the day after To, exclusive, so the whole end day is included;
            // the same day in both pickers returns that full day. An empty bar code matches every
            // row. The left join keeps log rows whose product no longer exists, with a null name.
            dataGridView1.DataSource = mySQL.Table(@"SELECT s.OperDate as 时间,s.BarCode as 条码,p.NameStr as 名称,s.OperName as 类型,s.OperCount as 数量,s.Balance as 结存,
                s.BillsID as 单号,s.OperMan as 操作员,s.Remark as 备注 FROM StoreLog s left join ProList p on p.BarCode=s.BarCode
                WHERE s.OperDate>='" + i_From.Value.Date + "' and s.OperDate<'" + i_To.Value.Date.AddDays(1) + "' and s.BarCode like '%"
                + i_BarCode.Text.Trim().Replace("'", "''") + "%' order by s.ID desc");
        }
    }
}

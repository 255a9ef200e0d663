/*
 * Lists orders with StateID=1 in a date range, totals them, and shows the line items of the
 * current order in a second grid. LoadOrderPage refills the orders and the totals, then calls the
 * selection handler itself so the detail grid is rebuilt from the new current row. Load runs the
 * same search with the pickers' starting dates.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 销售记录：按日期查已结算的订单，选中订单显示明细，底部合计
    /// </summary>
    public class FrmSell : Form
    {
        private Panel panel1;
        private Label label1;
        private DateTimePicker i_From;
        private DateTimePicker i_To;
        private Button btSearch;
        private Label s_Sum;
        private SplitContainer split;
        private DataGridView dgOrder;
        private DataGridView dgPro;

        public FrmSell()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.i_From = new DateTimePicker();
            this.i_To = new DateTimePicker();
            this.btSearch = new Button();
            this.s_Sum = new Label();
            this.split = new SplitContainer();
            this.dgOrder = new DataGridView();
            this.dgPro = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPro)).BeginInit();
            this.panel1.SuspendLayout();
            this.split.Panel1.SuspendLayout();
            this.split.Panel2.SuspendLayout();
            this.split.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.i_From, this.i_To, this.btSearch, this.s_Sum });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 36);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Text = "销售日期";
            this.i_From.Format = DateTimePickerFormat.Short;
            this.i_From.Location = new System.Drawing.Point(64, 8);
            this.i_From.Name = "i_From";
            this.i_From.Size = new System.Drawing.Size(110, 21);
            this.i_To.Format = DateTimePickerFormat.Short;
            this.i_To.Location = new System.Drawing.Point(180, 8);
            this.i_To.Name = "i_To";
            this.i_To.Size = new System.Drawing.Size(110, 21);
            this.btSearch.Location = new System.Drawing.Point(300, 6);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(70, 25);
            this.btSearch.Text = "查询";
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            this.s_Sum.AutoSize = true;
            this.s_Sum.Location = new System.Drawing.Point(390, 12);
            this.s_Sum.Name = "s_Sum";
            this.split.Dock = DockStyle.Fill;
            this.split.Name = "split";
            this.split.Orientation = Orientation.Horizontal;
            this.split.Panel1.Controls.Add(this.dgOrder);
            this.split.Panel2.Controls.Add(this.dgPro);
            this.split.SplitterDistance = 220;
            this.dgOrder.AllowUserToAddRows = false;
            this.dgOrder.Dock = DockStyle.Fill;
            this.dgOrder.MultiSelect = false;
            this.dgOrder.Name = "dgOrder";
            this.dgOrder.ReadOnly = true;
            this.dgOrder.RowHeadersVisible = false;
            this.dgOrder.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgOrder.SelectionChanged += new EventHandler(this.dgOrder_SelectionChanged);
            this.dgPro.AllowUserToAddRows = false;
            this.dgPro.Dock = DockStyle.Fill;
            this.dgPro.Name = "dgPro";
            this.dgPro.ReadOnly = true;
            this.dgPro.RowHeadersVisible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            this.ClientSize = new System.Drawing.Size(800, 460);
            this.Controls.Add(this.split);
            this.Controls.Add(this.panel1);
            this.Name = "FrmSell";
            this.Text = "销售记录";
            this.Load += new EventHandler(this.btSearch_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dgOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgPro)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.split.Panel1.ResumeLayout(false);
            this.split.Panel2.ResumeLayout(false);
            this.split.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 按所选日期重新载入订单
        /// </summary>
        public void LoadOrderPage()
        {
            // The upper bound is midnight after i_To, compared with <. Choosing day D to day D
            // therefore covers all of day D.
            DataTable dt = mySQL.Table(@"SELECT ID as 单号,SellDate as 时间,MemberNob as 会员卡号,MemberName as 会员,SumVal as 金额,RebateVal as 折扣,SumMoney as 实收,
                OperMan as 收银员,Remark as 备注 FROM OrderInfo WHERE StateID=1 and SellDate>='" + i_From.Value.Date + "' and SellDate<'"
                + i_To.Value.Date.AddDays(1) + "' order by ID desc");
            dgOrder.DataSource = dt;
            // Sums use the aliased column names, and the result goes through myCheck.isMoney with
            // 0 as the second argument.
            s_Sum.Text = string.Format("订单：{0} 笔   金额：{1:0.00} 元   实收：{2:0.00} 元", dt.Rows.Count, myCheck.isMoney(dt.Compute("Sum(金额)", ""), 0), myCheck.isMoney(dt.Compute("Sum(实收)", ""), 0));
            dgOrder_SelectionChanged(null, null);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            LoadOrderPage();
        }

        private void dgOrder_SelectionChanged(object sender, EventArgs e)
        {
            // Cells[0] is 单号, the order ID. With no current row, 0 is used so the detail query
            // still runs.
            int id = dgOrder.CurrentRow == null ? 0 : Convert.ToInt32(dgOrder.CurrentRow.Cells[0].Value);
            dgPro.DataSource = mySQL.Table(@"SELECT BarCode as 条码,ProName as 名称,ShowPrice as 原价,SellingPrice as 售价,RebateVal as 折扣,SellCount as 数量,SumValue as 小计,SellMen as 业务员
                FROM OrderPro WHERE OrderID=" + id);
        }
    }
}

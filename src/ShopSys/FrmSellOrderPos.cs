/*
 * Lists the logged-in operator's StateID=1 orders, counted from the start of their open handover
 * or from today's midnight when none is open. It also shows the order count and the received
 * total.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 当班订单（F7）：本班（未接班时为今天）本操作员结算的订单
    /// </summary>
    public class FrmSellOrderPos : Form
    {
        private DataGridView dataGridView1;
        private Label s_Sum;

        public FrmSellOrderPos()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.s_Sum = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(8, 8);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(620, 320);
            this.s_Sum.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.s_Sum.AutoSize = true;
            this.s_Sum.Location = new System.Drawing.Point(8, 338);
            this.s_Sum.Name = "s_Sum";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 360);
            this.Controls.AddRange(new Control[] { this.dataGridView1, this.s_Sum });
            this.Name = "FrmSellOrderPos";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "当班订单（F7）";
            this.Load += new EventHandler(this.FrmSellOrderPos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmSellOrderPos_Load(object sender, EventArgs e)
        {
            // Takes the latest sTime among this user's Handover rows whose eTime is still null. A
            // null result means no such row exists.
            object sTime = mySQL.ExecuteScalar("SELECT sTime FROM Handover where OperManID=" + Program.SysLogin.UserID + " and eTime is null order by sTime desc");
            DateTime from = sTime == null ? DateTime.Today : Convert.ToDateTime(sTime);
            // The operator name is spliced into the SQL text, so its quotes are doubled.
            DataTable dt = mySQL.Table(@"SELECT ID as 单号,SellDate as 时间,MemberName as 会员,SumVal as 金额,SumMoney as 实收,Remark as 备注
                FROM OrderInfo where StateID=1 and OperMan='" + Program.SysLogin.UserName.Replace("'", "''") + "' and SellDate>='" + from + "' order by ID desc");
            dataGridView1.DataSource = dt;
            s_Sum.Text = string.Format("从 {0} 起  订单：{1} 笔   实收：{2:0.00} 元", from, dt.Rows.Count, dt.Compute("Sum(实收)", ""));
        }
    }
}

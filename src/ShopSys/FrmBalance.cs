/*
 * Checkout dialog for a fixed total. A discount change recomputes the amount due, and a change to
 * the amount due or the amount paid recomputes the change. OK returns DialogResult.Yes, and the
 * caller reads the public RebateVal and SumMoney.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 结算：应收金额、整单折扣（百分比，100 为不打折）、实收金额、找零
    /// </summary>
    public class FrmBalance : Form
    {
        private double Total;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private TextBox i_Total;
        public TextBox RebateVal;
        public TextBox SumMoney;
        private TextBox i_PayMoney;
        private TextBox i_Change;
        private Button btOK;
        private Button btCancel;

        public FrmBalance(double total)
        {
            Total = total;
            InitializeComponent();
            Icon = Program.ICO;
            i_Total.Text = total.ToString("0.00");
            RebateVal.Text = "100";
            SumMoney.Text = total.ToString("0.00");
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.i_Total = new TextBox();
            this.RebateVal = new TextBox();
            this.SumMoney = new TextBox();
            this.i_PayMoney = new TextBox();
            this.i_Change = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 22);
            this.label1.Text = "应收金额";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 56);
            this.label2.Text = "整单折扣%";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 90);
            this.label3.Text = "实收金额";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 124);
            this.label4.Text = "收　　款";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(24, 158);
            this.label5.Text = "找　　零";
            this.i_Total.Location = new System.Drawing.Point(100, 18);
            this.i_Total.Name = "i_Total";
            this.i_Total.ReadOnly = true;
            this.i_Total.Size = new System.Drawing.Size(150, 21);
            this.i_Total.TabStop = false;
            this.RebateVal.Location = new System.Drawing.Point(100, 52);
            this.RebateVal.Name = "RebateVal";
            this.RebateVal.Size = new System.Drawing.Size(150, 21);
            this.RebateVal.TabIndex = 1;
            this.RebateVal.TextChanged += new EventHandler(this.RebateVal_TextChanged);
            this.SumMoney.Location = new System.Drawing.Point(100, 86);
            this.SumMoney.Name = "SumMoney";
            this.SumMoney.Size = new System.Drawing.Size(150, 21);
            this.SumMoney.TabIndex = 2;
            this.SumMoney.TextChanged += new EventHandler(this.PayMoney_TextChanged);
            this.i_PayMoney.Location = new System.Drawing.Point(100, 120);
            this.i_PayMoney.Name = "i_PayMoney";
            this.i_PayMoney.Size = new System.Drawing.Size(150, 21);
            this.i_PayMoney.TabIndex = 0;
            this.i_PayMoney.TextChanged += new EventHandler(this.PayMoney_TextChanged);
            this.i_Change.Location = new System.Drawing.Point(100, 154);
            this.i_Change.Name = "i_Change";
            this.i_Change.ReadOnly = true;
            this.i_Change.Size = new System.Drawing.Size(150, 21);
            this.i_Change.TabStop = false;
            this.btOK.Location = new System.Drawing.Point(100, 190);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(70, 25);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "确定";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(180, 190);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(70, 25);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "取消";
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 232);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5,
                this.i_Total, this.RebateVal, this.SumMoney, this.i_PayMoney, this.i_Change, this.btOK, this.btCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBalance";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "结算";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //整单折扣变更时重算实收金额
        private void RebateVal_TextChanged(object sender, EventArgs e)
        {
            // For example, a total of 120 at discount 85 gives 102.00. Unparsable text counts as
            // 100. Setting SumMoney fires PayMoney_TextChanged, so the change updates as well.
            SumMoney.Text = (Total * myCheck.isMoney(RebateVal.Text, 100) / 100).ToString("0.00");
        }

        private void PayMoney_TextChanged(object sender, EventArgs e)
        {
            // An empty payment box clears the change. A payment of 150 against 102 gives 48.00,
            // and underpayment shows a negative value.
            i_Change.Text = i_PayMoney.Text == "" ? "" : (myCheck.isMoney(i_PayMoney.Text, 0) - myCheck.isMoney(SumMoney.Text, 0)).ToString("0.00");
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (!myCheck.isMoney(SumMoney.Text) || !myCheck.isMoney(RebateVal.Text))
            {
                MessageBox.Show("请输入正确的金额和折扣！");
                return;
            }
            // The result is Yes rather than OK, so the caller must test for Yes.
            DialogResult = DialogResult.Yes;
            Close();
        }
    }
}

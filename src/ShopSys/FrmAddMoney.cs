/*
 * Shows one member's ID, name and stored balance, loaded by UID when the form loads, and records a
 * top-up for that member. The constructor stores UID before the form is shown, so the Load handler
 * can query MemberInfo with it. On confirmation, the paid and credited amounts go to AccMoney.Log
 * with type 1, which raises the balance and writes a log row, and then the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ShopSys._LG;

namespace ShopSys
{
    /// <summary>
    /// 用于会员充值
    /// </summary>
    public class FrmAddMoney : Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox i_ID;
        private TextBox i_UserName;
        private TextBox i_AccMoney;
        private TextBox i_PayMoney;
        private TextBox i_InMoney;
        private TextBox i_Remark;
        private Button button1;
        private int UID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.i_ID = new TextBox();
            this.i_UserName = new TextBox();
            this.i_AccMoney = new TextBox();
            this.i_PayMoney = new TextBox();
            this.i_InMoney = new TextBox();
            this.i_Remark = new TextBox();
            this.button1 = new Button();
            base.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "会员ID";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "会员名称";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "账户储值";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "实收金额";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "充入金额";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(40, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "备注";
            this.i_ID.Location = new System.Drawing.Point(75, 16);
            this.i_ID.Name = "i_ID";
            this.i_ID.ReadOnly = true;
            this.i_ID.Size = new System.Drawing.Size(153, 21);
            this.i_ID.TabIndex = 100;
            this.i_UserName.Location = new System.Drawing.Point(75, 45);
            this.i_UserName.Name = "i_UserName";
            this.i_UserName.ReadOnly = true;
            this.i_UserName.Size = new System.Drawing.Size(153, 21);
            this.i_UserName.TabIndex = 102;
            this.i_AccMoney.Location = new System.Drawing.Point(75, 74);
            this.i_AccMoney.Name = "i_AccMoney";
            this.i_AccMoney.ReadOnly = true;
            this.i_AccMoney.Size = new System.Drawing.Size(153, 21);
            this.i_AccMoney.TabIndex = 103;
            this.i_PayMoney.Location = new System.Drawing.Point(75, 103);
            this.i_PayMoney.Name = "i_PayMoney";
            this.i_PayMoney.Size = new System.Drawing.Size(153, 21);
            this.i_PayMoney.TabIndex = 0;
            this.i_InMoney.Location = new System.Drawing.Point(75, 132);
            this.i_InMoney.Name = "i_InMoney";
            this.i_InMoney.Size = new System.Drawing.Size(153, 21);
            this.i_InMoney.TabIndex = 2;
            this.i_InMoney.Enter += new EventHandler(this.i_InMoney_Enter);
            this.i_Remark.Location = new System.Drawing.Point(75, 161);
            this.i_Remark.Name = "i_Remark";
            this.i_Remark.Size = new System.Drawing.Size(153, 21);
            this.i_Remark.TabIndex = 3;
            this.button1.Location = new System.Drawing.Point(75, 200);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 4;
            this.button1.Text = "确定充值";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(276, 264);
            base.Controls.Add(this.button1);
            base.Controls.Add(this.i_Remark);
            base.Controls.Add(this.i_InMoney);
            base.Controls.Add(this.i_PayMoney);
            base.Controls.Add(this.i_AccMoney);
            base.Controls.Add(this.i_UserName);
            base.Controls.Add(this.i_ID);
            base.Controls.Add(this.label6);
            base.Controls.Add(this.label5);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.label3);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.MaximizeBox = false;
            base.Name = "FrmAddMoney";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会员充值";
            base.Load += new EventHandler(this.FrmAddMoney_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        public FrmAddMoney(int _uid)
        {
            this.UID = _uid;
            this.InitializeComponent();
            base.Icon = Program.ICO;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double payMoney = myCheck.isMoney(this.i_PayMoney.Text, 0.0);
            double inMoney = myCheck.isMoney(this.i_InMoney.Text, 0.0);
            // Only the credited amount is required. The paid amount may stay zero or differ from
            // it, for example pay 100 and credit 110, because both are passed to the log
            // separately.
            if (inMoney == 0.0)
            {
                MessageBox.Show("请输入充入金额");
            }
            else if (MessageBox.Show("确定要充入吗？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                AccMoney.Log(1, this.UID, inMoney, payMoney, this.i_Remark.Text);
                base.Close();
            }
        }

        private void FrmAddMoney_Load(object sender, EventArgs e)
        {
            DataTable table = mySQL.Table("SELECT * FROM  MemberInfo where ID=" + this.UID);
            // If no member row matches, every box stays empty, including the ID box.
            if (table.Rows.Count > 0)
            {
                this.i_ID.Text = this.UID.ToString();
                // The {0:f} format shows a fixed number of decimals, for example 12.5 as 12.50.
                this.i_AccMoney.Text = string.Format("{0:f}", table.Rows[0]["AccMoney"]);
                this.i_UserName.Text = table.Rows[0]["UserName"].ToString();
            }
        }

        private void i_InMoney_Enter(object sender, EventArgs e)
        {
            // Only an empty box is filled, so an amount already typed is kept when focus returns.
            if (this.i_InMoney.Text == "")
            {
                this.i_InMoney.Text = this.i_PayMoney.Text;
            }
        }
    }
}

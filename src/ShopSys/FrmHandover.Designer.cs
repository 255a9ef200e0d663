namespace ShopSys
{
    partial class FrmHandover
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.sTime = new System.Windows.Forms.TextBox();
            this.startBoxMoney = new System.Windows.Forms.TextBox();
            this.InMoney = new System.Windows.Forms.TextBox();
            this.MsgLb1 = new System.Windows.Forms.Label();
            this.BoxVal = new System.Windows.Forms.TextBox();
            this.MsgLb2 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.BoxAVal = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.ErrVal = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.OperMan = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.MeAddVal = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(117, 304);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 35);
            this.button1.TabIndex = 2;
            this.button1.Text = "确认交班";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(15, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(96, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "接班时钱箱金额";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(28, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "销售收款金额";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(54, 193);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(57, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "钱箱金额";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(54, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "当班时间";
            // 
            // sTime
            // 
            this.sTime.Location = new System.Drawing.Point(117, 21);
            this.sTime.Name = "sTime";
            this.sTime.ReadOnly = true;
            this.sTime.Size = new System.Drawing.Size(312, 21);
            this.sTime.TabIndex = 3;
            // 
            // startBoxMoney
            // 
            this.startBoxMoney.Location = new System.Drawing.Point(117, 94);
            this.startBoxMoney.Name = "startBoxMoney";
            this.startBoxMoney.ReadOnly = true;
            this.startBoxMoney.Size = new System.Drawing.Size(110, 21);
            this.startBoxMoney.TabIndex = 3;
            // 
            // InMoney
            // 
            this.InMoney.Location = new System.Drawing.Point(117, 129);
            this.InMoney.Name = "InMoney";
            this.InMoney.ReadOnly = true;
            this.InMoney.Size = new System.Drawing.Size(110, 21);
            this.InMoney.TabIndex = 3;
            // 
            // MsgLb1
            // 
            this.MsgLb1.AutoSize = true;
            this.MsgLb1.Location = new System.Drawing.Point(233, 132);
            this.MsgLb1.Name = "MsgLb1";
            this.MsgLb1.Size = new System.Drawing.Size(119, 12);
            this.MsgLb1.TabIndex = 4;
            this.MsgLb1.Text = "+ 会员储值 = 销售额";
            // 
            // BoxVal
            // 
            this.BoxVal.Location = new System.Drawing.Point(117, 190);
            this.BoxVal.Name = "BoxVal";
            this.BoxVal.ReadOnly = true;
            this.BoxVal.Size = new System.Drawing.Size(110, 21);
            this.BoxVal.TabIndex = 3;
            // 
            // MsgLb2
            // 
            this.MsgLb2.AutoSize = true;
            this.MsgLb2.Location = new System.Drawing.Point(233, 193);
            this.MsgLb2.Name = "MsgLb2";
            this.MsgLb2.Size = new System.Drawing.Size(197, 12);
            this.MsgLb2.TabIndex = 4;
            this.MsgLb2.Text = "= 收款金额 + 会员充卡 + 接班金额";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label8.Location = new System.Drawing.Point(28, 228);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(83, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "钱箱实际金额";
            // 
            // BoxAVal
            // 
            this.BoxAVal.Location = new System.Drawing.Point(117, 225);
            this.BoxAVal.Name = "BoxAVal";
            this.BoxAVal.Size = new System.Drawing.Size(110, 21);
            this.BoxAVal.TabIndex = 1;
            this.BoxAVal.TextChanged += new System.EventHandler(this.BoxAVal_TextChanged);
            this.BoxAVal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BoxAVal_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label9.Location = new System.Drawing.Point(54, 263);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 12);
            this.label9.TabIndex = 1;
            this.label9.Text = "错误金额";
            // 
            // ErrVal
            // 
            this.ErrVal.Location = new System.Drawing.Point(117, 260);
            this.ErrVal.Name = "ErrVal";
            this.ErrVal.ReadOnly = true;
            this.ErrVal.Size = new System.Drawing.Size(110, 21);
            this.ErrVal.TabIndex = 3;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(41, 62);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "当班收银员";
            // 
            // OperMan
            // 
            this.OperMan.Location = new System.Drawing.Point(117, 59);
            this.OperMan.Name = "OperMan";
            this.OperMan.ReadOnly = true;
            this.OperMan.Size = new System.Drawing.Size(110, 21);
            this.OperMan.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(28, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "会员充卡金额";
            // 
            // MeAddVal
            // 
            this.MeAddVal.Location = new System.Drawing.Point(117, 159);
            this.MeAddVal.Name = "MeAddVal";
            this.MeAddVal.ReadOnly = true;
            this.MeAddVal.Size = new System.Drawing.Size(110, 21);
            this.MeAddVal.TabIndex = 3;
            // 
            // FrmHandover
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            this.ClientSize = new System.Drawing.Size(447, 351);
            this.Controls.Add(this.MsgLb2);
            this.Controls.Add(this.MsgLb1);
            this.Controls.Add(this.BoxAVal);
            this.Controls.Add(this.MeAddVal);
            this.Controls.Add(this.ErrVal);
            this.Controls.Add(this.BoxVal);
            this.Controls.Add(this.InMoney);
            this.Controls.Add(this.startBoxMoney);
            this.Controls.Add(this.OperMan);
            this.Controls.Add(this.sTime);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmHandover";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收银交班";
            this.Load += new System.EventHandler(this.FrmHandover_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox sTime;
        private System.Windows.Forms.TextBox startBoxMoney;
        private System.Windows.Forms.TextBox InMoney;
        private System.Windows.Forms.Label MsgLb1;
        private System.Windows.Forms.TextBox BoxVal;
        private System.Windows.Forms.Label MsgLb2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox BoxAVal;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox ErrVal;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox OperMan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox MeAddVal;
    }
}

/*
 * Records the start of a shift for the logged-in user, together with the cash in the drawer. On
 * load it refuses a second start while the user already has an open Handover row, one whose eTime
 * is null. Otherwise OK checks the amount and inserts a new open row.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 接班：记下接班时钱箱金额
    /// </summary>
    public class FrmSuccession : Form
    {
        private Label label1;
        private Label label2;
        private TextBox i_OperMan;
        private TextBox i_BoxMoney;
        private Button btOK;

        public FrmSuccession()
        {
            InitializeComponent();
            Icon = Program.ICO;
            i_OperMan.Text = Program.SysLogin.UserName;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.i_OperMan = new TextBox();
            this.i_BoxMoney = new TextBox();
            this.btOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Text = "接班人";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Text = "钱箱金额";
            this.i_OperMan.Location = new System.Drawing.Point(84, 16);
            this.i_OperMan.ReadOnly = true;
            this.i_OperMan.Size = new System.Drawing.Size(150, 21);
            this.i_OperMan.TabStop = false;
            this.i_BoxMoney.Location = new System.Drawing.Point(84, 46);
            this.i_BoxMoney.Name = "i_BoxMoney";
            this.i_BoxMoney.Size = new System.Drawing.Size(150, 21);
            this.i_BoxMoney.TabIndex = 0;
            this.i_BoxMoney.Text = "0";
            this.btOK.Location = new System.Drawing.Point(84, 80);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "接班";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 120);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.i_OperMan, this.i_BoxMoney, this.btOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSuccession";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "接班（F5）";
            this.Load += new EventHandler(this.FrmSuccession_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmSuccession_Load(object sender, EventArgs e)
        {
            // An open row means this user has already taken over, so the form closes at once.
            if (mySQL.Table("SELECT ID FROM Handover where OperManID=" + Program.SysLogin.UserID + " and eTime is null").Rows.Count > 0)
            {
                MessageBox.Show("您已接班，交班请按F6！");
                Close();
            }
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            if (!myCheck.isMoney(i_BoxMoney.Text)) { MessageBox.Show("请输入钱箱金额！"); return; }
            // The start time is DateTime.Now joined into the SQL as text, so its format follows
            // the current culture.
            mySQL.Exec("INSERT INTO Handover (OperManID,OperMan,sTime,StartBoxMoneyVal) VALUES(" + Program.SysLogin.UserID + ",'"
                + Program.SysLogin.UserName.Replace("'", "''") + "','" + DateTime.Now + "'," + myCheck.isMoney(i_BoxMoney.Text, 0) + ")");
            Close();
        }
    }
}

/*
 * Asks for a member's password before a purchase. OK reads MemberInfo.PWD for the given ID and
 * compares it with the MD5 of the typed text. On a match CheckOK becomes true and the form closes;
 * cancel leaves it false.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 会员消费时验证会员密码
    /// </summary>
    public class FrmMemberCheckPWD : Form
    {
        /// <summary>
        /// 密码正确
        /// </summary>
        public bool CheckOK;
        private int MemberID;
        private Label label1;
        private TextBox i_Pwd;
        private Button btOK;
        private Button btCancel;

        public FrmMemberCheckPWD(int memberId)
        {
            MemberID = memberId;
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.i_Pwd = new TextBox();
            this.btOK = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "会员密码";
            this.i_Pwd.Location = new System.Drawing.Point(84, 20);
            this.i_Pwd.Name = "i_Pwd";
            this.i_Pwd.PasswordChar = '*';
            this.i_Pwd.Size = new System.Drawing.Size(150, 21);
            this.i_Pwd.TabIndex = 0;
            this.btOK.Location = new System.Drawing.Point(84, 56);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(70, 25);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "确定";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(164, 56);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(70, 25);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "取消";
            this.AcceptButton = this.btOK;
            this.CancelButton = this.btCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 100);
            this.Controls.AddRange(new Control[] { this.label1, this.i_Pwd, this.btOK, this.btCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMemberCheckPWD";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会员密码验证";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            object pwd = mySQL.ExecuteScalar("SELECT PWD FROM MemberInfo WHERE ID=" + MemberID);
            // A member ID with no row gives null and is treated the same as a wrong password.
            if (pwd == null || pwd.ToString() != myCipher.MD5(i_Pwd.Text))
            {
                MessageBox.Show("会员密码错误！");
                i_Pwd.SelectAll();
                return;
            }
            CheckOK = true;
            Close();
        }
    }
}

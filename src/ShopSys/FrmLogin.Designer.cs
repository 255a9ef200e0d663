namespace ShopSys
{
    partial class FrmLogin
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.i_User = new System.Windows.Forms.ComboBox();
            this.i_Pwd = new System.Windows.Forms.TextBox();
            this.IsSavePwd = new System.Windows.Forms.CheckBox();
            this.btLogin = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.Text = "用户名";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.Text = "密  码";
            // 
            // i_User
            // 
            this.i_User.Location = new System.Drawing.Point(80, 24);
            this.i_User.Name = "i_User";
            this.i_User.Size = new System.Drawing.Size(160, 20);
            this.i_User.TabIndex = 0;
            this.i_User.SelectedIndexChanged += new System.EventHandler(this.i_User_SelectedIndexChanged);
            // 
            // i_Pwd
            // 
            this.i_Pwd.Location = new System.Drawing.Point(80, 58);
            this.i_Pwd.Name = "i_Pwd";
            this.i_Pwd.PasswordChar = '*';
            this.i_Pwd.Size = new System.Drawing.Size(160, 21);
            this.i_Pwd.TabIndex = 1;
            // 
            // IsSavePwd
            // 
            this.IsSavePwd.AutoSize = true;
            this.IsSavePwd.Location = new System.Drawing.Point(80, 88);
            this.IsSavePwd.Name = "IsSavePwd";
            this.IsSavePwd.Size = new System.Drawing.Size(72, 16);
            this.IsSavePwd.TabIndex = 2;
            this.IsSavePwd.Text = "记住密码";
            // 
            // btLogin
            // 
            this.btLogin.Location = new System.Drawing.Point(80, 114);
            this.btLogin.Name = "btLogin";
            this.btLogin.Size = new System.Drawing.Size(75, 23);
            this.btLogin.TabIndex = 3;
            this.btLogin.Text = "登录";
            this.btLogin.Click += new System.EventHandler(this.btLogin_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(165, 114);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 4;
            this.btCancel.Text = "退出";
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // FrmLogin
            // 
            this.AcceptButton = this.btLogin;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(284, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.i_User);
            this.Controls.Add(this.i_Pwd);
            this.Controls.Add(this.IsSavePwd);
            this.Controls.Add(this.btLogin);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "收银系统登录";
            this.Load += new System.EventHandler(this.FrmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox i_User;
        private System.Windows.Forms.TextBox i_Pwd;
        private System.Windows.Forms.CheckBox IsSavePwd;
        private System.Windows.Forms.Button btLogin;
        private System.Windows.Forms.Button btCancel;
    }
}

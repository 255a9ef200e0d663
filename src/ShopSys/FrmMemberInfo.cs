/*
 * Creates or edits a MemberInfo row, where the card number is the ID. When editing, Load fills the
 * fields from _LG.Member.Info and locks the card number. Save validates the ID, name and discount,
 * then inserts a new row (rejecting an existing ID) or updates the existing one. It sets NewID so
 * the caller can tell a save from a cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 新建或修改会员资料（会员卡号即 MemberInfo.ID）
    /// </summary>
    public class FrmMemberInfo : Form
    {
        /// <summary>
        /// 保存后的会员卡号，取消为 ""
        /// </summary>
        public string NewID = "";
        private int MemberID;
        private bool IsAdd;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox i_ID;
        private TextBox i_UserName;
        private TextBox i_MobTel;
        private DateTimePicker i_Birthday;
        private TextBox i_DiscountVal;
        private TextBox i_PWD;
        private Button btSave;

        /// <param name="id">会员卡号（新建时为 0）</param>
        /// <param name="isAdd">新建会员</param>
        public FrmMemberInfo(int id, bool isAdd)
        {
            MemberID = id;
            // An id of 0 always means a new member, whatever isAdd says.
            IsAdd = isAdd || id == 0;
            InitializeComponent();
            Icon = Program.ICO;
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
            this.i_MobTel = new TextBox();
            this.i_Birthday = new DateTimePicker();
            this.i_DiscountVal = new TextBox();
            this.i_PWD = new TextBox();
            this.btSave = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Text = "会员卡号";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Text = "会员姓名";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 80);
            this.label3.Text = "手机号码";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 110);
            this.label4.Text = "生　　日";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 140);
            this.label5.Text = "会员折扣";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 170);
            this.label6.Text = "会员密码";
            this.i_ID.Location = new System.Drawing.Point(84, 16);
            this.i_ID.Name = "i_ID";
            this.i_ID.Size = new System.Drawing.Size(160, 21);
            this.i_ID.TabIndex = 0;
            this.i_UserName.Location = new System.Drawing.Point(84, 46);
            this.i_UserName.Name = "i_UserName";
            this.i_UserName.Size = new System.Drawing.Size(160, 21);
            this.i_UserName.TabIndex = 1;
            this.i_MobTel.Location = new System.Drawing.Point(84, 76);
            this.i_MobTel.Name = "i_MobTel";
            this.i_MobTel.Size = new System.Drawing.Size(160, 21);
            this.i_MobTel.TabIndex = 2;
            this.i_Birthday.Format = DateTimePickerFormat.Short;
            this.i_Birthday.Location = new System.Drawing.Point(84, 106);
            this.i_Birthday.Name = "i_Birthday";
            this.i_Birthday.Size = new System.Drawing.Size(160, 21);
            this.i_Birthday.TabIndex = 3;
            this.i_DiscountVal.Location = new System.Drawing.Point(84, 136);
            this.i_DiscountVal.Name = "i_DiscountVal";
            this.i_DiscountVal.Size = new System.Drawing.Size(160, 21);
            this.i_DiscountVal.TabIndex = 4;
            this.i_DiscountVal.Text = "1";
            this.i_PWD.Location = new System.Drawing.Point(84, 166);
            this.i_PWD.Name = "i_PWD";
            this.i_PWD.PasswordChar = '*';
            this.i_PWD.Size = new System.Drawing.Size(160, 21);
            this.i_PWD.TabIndex = 5;
            this.btSave.Location = new System.Drawing.Point(84, 200);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 25);
            this.btSave.TabIndex = 6;
            this.btSave.Text = "保存";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(270, 240);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6,
                this.i_ID, this.i_UserName, this.i_MobTel, this.i_Birthday, this.i_DiscountVal, this.i_PWD, this.btSave });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmMemberInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "会员资料";
            this.Load += new EventHandler(this.FrmMemberInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmMemberInfo_Load(object sender, EventArgs e)
        {
            if (IsAdd)
            {
                Text = "新建会员";
                return;
            }
            DataRow m = _LG.Member.Info(MemberID);
            // If no member is found, the fields keep their defaults and the card number stays
            // editable, while IsAdd stays false so saving still runs an UPDATE.
            if (m == null) return;
            i_ID.Text = m["ID"].ToString();
            i_ID.ReadOnly = true;
            i_UserName.Text = m["UserName"].ToString();
            i_MobTel.Text = m["MobTel"].ToString();
            i_Birthday.Value = myTo.Date(m["Birthday"]);
            i_DiscountVal.Text = myCheck.isMoney(m["DiscountVal"], 1).ToString();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            int id = myCheck.isInt(i_ID.Text.Trim(), 0);
            // The -1 fallback makes unparsable text fail the range check below.
            double discount = myCheck.isMoney(i_DiscountVal.Text, -1);
            if (id < 1) { MessageBox.Show("会员卡号必须是数字！"); return; }
            if (i_UserName.Text.Trim() == "") { MessageBox.Show("请输入会员姓名！"); return; }
            // The accepted range is (0, 1]: 0.9 means 10% off and 1 means full price, while 0 or
            // 1.2 are rejected.
            if (discount <= 0 || discount > 1) { MessageBox.Show("会员折扣在 0 到 1 之间，如 0.9 为九折！"); return; }
            string name = i_UserName.Text.Trim().Replace("'", "''"), tel = i_MobTel.Text.Trim().Replace("'", "''");
            // An empty password field gives a new member an empty PWD, and when editing it leaves
            // the stored PWD unchanged.
            string pwd = i_PWD.Text == "" ? "" : myCipher.MD5(i_PWD.Text);
            if (IsAdd)
            {
                if (_LG.Member.Info(id) != null) { MessageBox.Show("该会员卡号已存在！"); return; }
                // New members start with state 1, zero stored value, zero points and zero
                // cumulative spend, and join at the database's current time.
                mySQL.Exec(@"INSERT INTO MemberInfo (ID,UserName,PWD,MobTel,Birthday,DiscountVal,JoinDate,StateID,AccMoney,Integral,CumulativeUserMoney)
                    VALUES(" + id + ",'" + name + "','" + pwd + "','" + tel + "','" + i_Birthday.Value.Date + "'," + discount + ",getdate(),1,0,0,0)");
            }
            else
            {
                mySQL.Exec("UPDATE MemberInfo SET UserName='" + name + "',MobTel='" + tel + "',Birthday='" + i_Birthday.Value.Date + "',DiscountVal=" + discount
                    + (pwd == "" ? "" : ",PWD='" + pwd + "'") + " WHERE ID=" + id);
            }
            // NewID is only set after a write, so it stays "" when the dialog is closed any other
            // way.
            NewID = id.ToString();
            Close();
        }
    }
}

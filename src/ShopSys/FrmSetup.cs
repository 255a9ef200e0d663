/*
 * Edits program settings kept through myConfigXml and the SysUser operator list. Load copies each
 * setting into its control, using the fallback passed to myConfigXml.Get, and loads operators into
 * the shared Users table with an extra blank NewPwd column. The operator grid is enabled only for
 * admins. Save first checks the numeric fields and every changed operator row. Only after that
 * does it write all settings and run one INSERT or UPDATE per collected row, so one bad row stops
 * the whole save.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 系统设置：程序读取的参数（Config.xml）与操作员（SysUser，仅管理员可改）
    /// </summary>
    public class FrmSetup : Form
    {
        private DataTable Users;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private TextBox ShopName;
        private TextBox SellPageFoot;
        private TextBox RebateMin;
        private ComboBox EditSellPrice;
        private ComboBox SellPriceGetInt;
        private TextBox PrtCountOrder;
        private TextBox PrtCountOut;
        private TextBox POSPrinter;
        private TextBox LabelPrinter;
        private TextBox POSPort;
        private CheckBox AccMoneyConsumption;
        private CheckBox FrmMemberCheckPWD;
        private CheckBox IsCloseMainWinQuit;
        private DataGridView dgUser;
        private Button btSave;

        public FrmSetup()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.groupBox2 = new GroupBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.label10 = new Label();
            this.ShopName = new TextBox();
            this.SellPageFoot = new TextBox();
            this.RebateMin = new TextBox();
            this.EditSellPrice = new ComboBox();
            this.SellPriceGetInt = new ComboBox();
            this.PrtCountOrder = new TextBox();
            this.PrtCountOut = new TextBox();
            this.POSPrinter = new TextBox();
            this.LabelPrinter = new TextBox();
            this.POSPort = new TextBox();
            this.AccMoneyConsumption = new CheckBox();
            this.FrmMemberCheckPWD = new CheckBox();
            this.IsCloseMainWinQuit = new CheckBox();
            this.dgUser = new DataGridView();
            this.btSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgUser)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6, this.label7,
                this.label8, this.label9, this.label10, this.ShopName, this.SellPageFoot, this.RebateMin, this.EditSellPrice, this.SellPriceGetInt,
                this.PrtCountOrder, this.PrtCountOut, this.POSPrinter, this.LabelPrinter, this.POSPort, this.AccMoneyConsumption, this.FrmMemberCheckPWD,
                this.IsCloseMainWinQuit });
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Size = new System.Drawing.Size(330, 420);
            this.groupBox1.Text = "参数设置";
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 26);
            this.label1.Text = "店名";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 56);
            this.label2.Text = "小票页脚";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 86);
            this.label3.Text = "店员最低折扣";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 116);
            this.label4.Text = "店员改售价";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 146);
            this.label5.Text = "售价取整";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 176);
            this.label6.Text = "小票/出库单份数";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 206);
            this.label7.Text = "小票打印机";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 236);
            this.label8.Text = "标签打印机";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 266);
            this.label9.Text = "钱箱端口";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(112, 290);
            this.label10.Text = "（打印机空为默认打印机）";
            this.ShopName.Location = new System.Drawing.Point(112, 22);
            this.ShopName.Name = "ShopName";
            this.ShopName.Size = new System.Drawing.Size(200, 21);
            this.SellPageFoot.Location = new System.Drawing.Point(112, 52);
            this.SellPageFoot.Name = "SellPageFoot";
            this.SellPageFoot.Size = new System.Drawing.Size(200, 21);
            this.RebateMin.Location = new System.Drawing.Point(112, 82);
            this.RebateMin.Name = "RebateMin";
            this.RebateMin.Size = new System.Drawing.Size(80, 21);
            this.EditSellPrice.DropDownStyle = ComboBoxStyle.DropDownList;
            this.EditSellPrice.Items.AddRange(new object[] { "0 可以修改", "1 不低于批发价", "2 不能修改" });
            this.EditSellPrice.Location = new System.Drawing.Point(112, 112);
            this.EditSellPrice.Name = "EditSellPrice";
            this.EditSellPrice.Size = new System.Drawing.Size(200, 20);
            this.SellPriceGetInt.DropDownStyle = ComboBoxStyle.DropDownList;
            this.SellPriceGetInt.Items.AddRange(new object[] { "不取整", "单商品取整" });
            this.SellPriceGetInt.Location = new System.Drawing.Point(112, 142);
            this.SellPriceGetInt.Name = "SellPriceGetInt";
            this.SellPriceGetInt.Size = new System.Drawing.Size(200, 20);
            this.PrtCountOrder.Location = new System.Drawing.Point(112, 172);
            this.PrtCountOrder.Name = "PrtCountOrder";
            this.PrtCountOrder.Size = new System.Drawing.Size(50, 21);
            this.PrtCountOut.Location = new System.Drawing.Point(172, 172);
            this.PrtCountOut.Name = "PrtCountOut";
            this.PrtCountOut.Size = new System.Drawing.Size(50, 21);
            this.POSPrinter.Location = new System.Drawing.Point(112, 202);
            this.POSPrinter.Name = "POSPrinter";
            this.POSPrinter.Size = new System.Drawing.Size(200, 21);
            this.LabelPrinter.Location = new System.Drawing.Point(112, 232);
            this.LabelPrinter.Name = "LabelPrinter";
            this.LabelPrinter.Size = new System.Drawing.Size(200, 21);
            this.POSPort.Location = new System.Drawing.Point(112, 262);
            this.POSPort.Name = "POSPort";
            this.POSPort.Size = new System.Drawing.Size(200, 21);
            this.AccMoneyConsumption.AutoSize = true;
            this.AccMoneyConsumption.Location = new System.Drawing.Point(14, 316);
            this.AccMoneyConsumption.Name = "AccMoneyConsumption";
            this.AccMoneyConsumption.Text = "会员消费从储值中扣款";
            this.FrmMemberCheckPWD.AutoSize = true;
            this.FrmMemberCheckPWD.Location = new System.Drawing.Point(14, 346);
            this.FrmMemberCheckPWD.Name = "FrmMemberCheckPWD";
            this.FrmMemberCheckPWD.Text = "会员消费验证会员密码";
            this.IsCloseMainWinQuit.AutoSize = true;
            this.IsCloseMainWinQuit.Location = new System.Drawing.Point(14, 376);
            this.IsCloseMainWinQuit.Name = "IsCloseMainWinQuit";
            this.IsCloseMainWinQuit.Text = "关闭主窗口时退出（否则最小化）";
            this.groupBox2.Controls.Add(this.dgUser);
            this.groupBox2.Location = new System.Drawing.Point(346, 8);
            this.groupBox2.Size = new System.Drawing.Size(420, 420);
            this.groupBox2.Text = "操作员（权限：1 管理员，2 店员；新密码留空则不改）";
            this.dgUser.AllowUserToDeleteRows = false;
            this.dgUser.Dock = DockStyle.Fill;
            this.dgUser.Name = "dgUser";
            this.btSave.Location = new System.Drawing.Point(691, 436);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 25);
            this.btSave.Text = "保存";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 470);
            this.Controls.AddRange(new Control[] { this.groupBox1, this.groupBox2, this.btSave });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmSetup";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "系统设置";
            this.Load += new EventHandler(this.FrmSetup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgUser)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void FrmSetup_Load(object sender, EventArgs e)
        {
            // A blank shop name is saved as a single space, and Trim turns it back into an empty
            // box here.
            ShopName.Text = myConfigXml.Get("ShopName", " ").Trim();
            SellPageFoot.Text = myConfigXml.Get("SellPageFoot", " ").Trim();
            RebateMin.Text = myConfigXml.Get("RebateMin", "1");
            // The stored value is the item index, from 0 to 2. Non-numeric text falls back to 2,
            // "不能修改".
            EditSellPrice.SelectedIndex = myCheck.isInt(myConfigXml.Get("EditSellPrice", "2"), 2);
            SellPriceGetInt.SelectedItem = myConfigXml.Get("SellPriceGetInt", "不取整");
            PrtCountOrder.Text = myConfigXml.Get("PrtCountOrder", "1");
            PrtCountOut.Text = myConfigXml.Get("PrtCountOut", "1");
            POSPrinter.Text = myConfigXml.Get("POSPrinter", "");
            LabelPrinter.Text = myConfigXml.Get("LabelPrinter", "");
            POSPort.Text = myConfigXml.Get("POSPort", "LPT1");
            // Flags are saved with bool.ToString(), so only the exact text "True" counts as
            // checked.
            AccMoneyConsumption.Checked = myConfigXml.Get("AccMoneyConsumption", "True") == "True";
            FrmMemberCheckPWD.Checked = myConfigXml.Get("FrmMemberCheckPWD", "False") == "True";
            IsCloseMainWinQuit.Checked = myConfigXml.Get("IsCloseMainWinQuit", "True") == "True";

            Users = mySQL.Table("SELECT ID,LoginName,UserName,Privilege,'' as NewPwd FROM SysUser order by ID");
            // NewPwd comes from a literal in the query, so it is made writable here for typed
            // passwords to be accepted.
            Users.Columns["NewPwd"].ReadOnly = false;
            dgUser.DataSource = Users;
            dgUser.Columns["ID"].Visible = false;
            string[] heads = { "登录名", "姓名", "权限", "新密码" };
            // Headers start at column 1 because column 0 is the hidden ID, and their order must
            // match the SELECT list.
            for (int i = 0; i < heads.Length; i++) dgUser.Columns[i + 1].HeaderText = heads[i];
            dgUser.Enabled = Program.SysLogin.PrivilegeValue == UserPrivilege.Admin;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // Print counts must be whole numbers of at least 1. Non-numeric text falls back to 0
            // and is rejected.
            if (!myCheck.isMoney(RebateMin.Text) || myCheck.isInt(PrtCountOrder.Text, 0) < 1 || myCheck.isInt(PrtCountOut.Text, 0) < 1)
            {
                MessageBox.Show("请输入正确的折扣和打印份数！");
                return;
            }
            dgUser.EndEdit();
            //先检查全部操作员行，再保存
            System.Collections.Generic.List<DataRow> rows = new System.Collections.Generic.List<DataRow>();
            foreach (DataRow r in Users.Rows)
            {
                // Unchanged rows need no write, and the grid does not allow deleting rows.
                if (r.RowState != DataRowState.Added && r.RowState != DataRowState.Modified) continue;
                // A new row whose four fields are all blank is skipped rather than rejected.
                if (r.RowState == DataRowState.Added && string.Concat(r["LoginName"], r["UserName"], r["Privilege"], r["NewPwd"]).Trim() == "") continue;   //空行不是操作员
                // Every changed row needs a login name. A new row also needs a password, because
                // there is no old one to keep.
                if (r["LoginName"].ToString().Trim() == "" || (r.RowState == DataRowState.Added && r["NewPwd"].ToString() == "")) { MessageBox.Show("新操作员要有登录名和密码！"); return; }
                rows.Add(r);
            }
            myConfigXml.Set("ShopName", ShopName.Text.Trim() == "" ? " " : ShopName.Text.Trim());
            myConfigXml.Set("SellPageFoot", SellPageFoot.Text.Trim() == "" ? " " : SellPageFoot.Text.Trim());
            myConfigXml.Set("RebateMin", RebateMin.Text);
            myConfigXml.Set("EditSellPrice", EditSellPrice.SelectedIndex.ToString());
            myConfigXml.Set("SellPriceGetInt", SellPriceGetInt.Text);
            myConfigXml.Set("PrtCountOrder", PrtCountOrder.Text);
            myConfigXml.Set("PrtCountOut", PrtCountOut.Text);
            myConfigXml.Set("POSPrinter", POSPrinter.Text.Trim());
            myConfigXml.Set("LabelPrinter", LabelPrinter.Text.Trim());
            myConfigXml.Set("POSPort", POSPort.Text.Trim());
            myConfigXml.Set("AccMoneyConsumption", AccMoneyConsumption.Checked.ToString());
            myConfigXml.Set("FrmMemberCheckPWD", FrmMemberCheckPWD.Checked.ToString());
            myConfigXml.Set("IsCloseMainWinQuit", IsCloseMainWinQuit.Checked.ToString());

            foreach (DataRow r in rows)
            {
                string login = r["LoginName"].ToString().Trim().Replace("'", "''"), pwd = r["NewPwd"].ToString();
                // Privilege is forced to 1 or 2: "1" stays 1, while "3" or non-numeric text
                // becomes 2.
                int privilege = myCheck.isInt(r["Privilege"].ToString(), 2) == 1 ? 1 : 2;
                string name = r["UserName"].ToString().Replace("'", "''");
                // Passwords are stored as myCipher.MD5 of the typed text. On update, an empty
                // NewPwd leaves LoginPwd out of the SET list, so the old password is kept.
                if (r.RowState == DataRowState.Added)
                    mySQL.Exec("INSERT INTO SysUser (LoginName,UserName,LoginPwd,Privilege) VALUES('" + login + "','" + name + "','" + myCipher.MD5(pwd) + "'," + privilege + ")");
                else
                    mySQL.Exec("UPDATE SysUser SET LoginName='" + login + "',UserName='" + name + "',Privilege=" + privilege
                        + (pwd == "" ? "" : ",LoginPwd='" + myCipher.MD5(pwd) + "'") + " WHERE ID=" + r["ID"]);
            }
            Close();
        }
    }
}

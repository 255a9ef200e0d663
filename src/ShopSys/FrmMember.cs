/*
 * Lists members whose card number, name or phone contains the search key. The same query runs on
 * load, on search and after each dialog closes. Add, edit (button or row double-click) and top-up
 * act on the selected card number through modal dialogs.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 会员：查询会员，新建、修改（FrmMemberInfo），充值（FrmAddMoney）
    /// </summary>
    public class FrmMember : Form
    {
        private Panel panel1;
        private Label label1;
        private TextBox i_Key;
        private Button btSearch;
        private Button btAdd;
        private Button btEdit;
        private Button btAddMoney;
        private DataGridView dataGridView1;

        public FrmMember()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.i_Key = new TextBox();
            this.btSearch = new Button();
            this.btAdd = new Button();
            this.btEdit = new Button();
            this.btAddMoney = new Button();
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Controls.AddRange(new Control[] { this.label1, this.i_Key, this.btSearch, this.btAdd, this.btEdit, this.btAddMoney });
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(800, 36);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 12);
            this.label1.Text = "卡号/姓名/手机";
            this.i_Key.Location = new System.Drawing.Point(100, 8);
            this.i_Key.Name = "i_Key";
            this.i_Key.Size = new System.Drawing.Size(160, 21);
            this.btSearch.Location = new System.Drawing.Point(270, 6);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(70, 25);
            this.btSearch.Text = "查询";
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            this.btAdd.Location = new System.Drawing.Point(360, 6);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(70, 25);
            this.btAdd.Text = "新建会员";
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            this.btEdit.Location = new System.Drawing.Point(436, 6);
            this.btEdit.Name = "btEdit";
            this.btEdit.Size = new System.Drawing.Size(70, 25);
            this.btEdit.Text = "修改";
            this.btEdit.Click += new EventHandler(this.btEdit_Click);
            this.btAddMoney.Location = new System.Drawing.Point(512, 6);
            this.btAddMoney.Name = "btAddMoney";
            this.btAddMoney.Size = new System.Drawing.Size(70, 25);
            this.btAddMoney.Text = "充值";
            this.btAddMoney.Click += new EventHandler(this.btAddMoney_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.btEdit_Click);
            this.AcceptButton = this.btSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Name = "FrmMember";
            this.Text = "会员";
            this.Load += new EventHandler(this.btSearch_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            // Single quotes are doubled so that a quote in the key stays inside the SQL string
            // literal. An empty key makes each pattern '%%', which matches any non-null value.
            string k = i_Key.Text.Trim().Replace("'", "''");
            dataGridView1.DataSource = mySQL.Table(@"SELECT ID as 卡号,UserName as 姓名,MobTel as 手机,Birthday as 生日,DiscountVal as 折扣,AccMoney as 储值,Integral as 积分,JoinDate as 入会日期
                FROM MemberInfo where cast(ID as varchar(20)) like '%" + k + "%' or UserName like '%" + k + "%' or MobTel like '%" + k + "%' order by ID");
        }

        private int SelID()
        {
            // Returns 0 when no row is current, and callers treat 0 as nothing selected; cell 0 is
            // the 卡号 column, the member ID.
            return dataGridView1.CurrentRow == null ? 0 : Convert.ToInt32(dataGridView1.CurrentRow.Cells[0].Value);
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks, so the refresh below runs only after the dialog closes.
            using (FrmMemberInfo f = new FrmMemberInfo(0, true)) f.ShowDialog();
            btSearch_Click(null, null);
        }

        private void btEdit_Click(object sender, EventArgs e)
        {
            if (SelID() == 0) return;
            using (FrmMemberInfo f = new FrmMemberInfo(SelID(), false)) f.ShowDialog();
            btSearch_Click(null, null);
        }

        private void btAddMoney_Click(object sender, EventArgs e)
        {
            if (SelID() == 0) return;
            using (FrmAddMoney f = new FrmAddMoney(SelID())) f.ShowDialog();
            btSearch_Click(null, null);
        }
    }
}

/*
 * Member search dialog. The same handler runs on Load, where the empty key lists every member, and
 * on the search button, matching the key anywhere in card number, name or mobile. Double-click or
 * Enter on a row stores "card|name" in SelInfo and closes, otherwise SelInfo stays "|".
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 查找会员（卡号、姓名、手机）
    /// </summary>
    public class FrmMemberList : Form
    {
        /// <summary>
        /// "卡号|姓名"，未选为 "|"
        /// </summary>
        public string SelInfo = "|";
        private Label label1;
        private TextBox i_Key;
        private Button btSearch;
        private DataGridView dataGridView1;

        public FrmMemberList()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.i_Key = new TextBox();
            this.btSearch = new Button();
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Text = "卡号/姓名/手机";
            this.i_Key.Location = new System.Drawing.Point(100, 10);
            this.i_Key.Name = "i_Key";
            this.i_Key.Size = new System.Drawing.Size(180, 21);
            this.i_Key.TabIndex = 0;
            this.btSearch.Location = new System.Drawing.Point(290, 8);
            this.btSearch.Name = "btSearch";
            this.btSearch.Size = new System.Drawing.Size(75, 25);
            this.btSearch.TabIndex = 1;
            this.btSearch.Text = "查询";
            this.btSearch.Click += new EventHandler(this.btSearch_Click);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(8, 40);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(520, 300);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.AcceptButton = this.btSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 348);
            this.Controls.AddRange(new Control[] { this.label1, this.i_Key, this.btSearch, this.dataGridView1 });
            this.Name = "FrmMemberList";
            this.Text = "查找会员（双击选择）";
            this.Load += new EventHandler(this.btSearch_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            // Quotes are doubled so a name containing an apostrophe stays inside the LIKE literal.
            string k = i_Key.Text.Trim().Replace("'", "''");
            dataGridView1.DataSource = mySQL.Table(@"SELECT ID as 卡号,UserName as 姓名,MobTel as 手机,AccMoney as 储值,DiscountVal as 折扣,Integral as 积分
                FROM MemberInfo where cast(ID as varchar(20)) like '%" + k + "%' or UserName like '%" + k + "%' or MobTel like '%" + k + "%' order by ID");
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking the header row gives RowIndex -1.
            if (e.RowIndex < 0) return;
            DataGridViewRow r = dataGridView1.Rows[e.RowIndex];
            // Cells 0 and 1 are the card number and name, following the query's column order.
            SelInfo = r.Cells[0].Value + "|" + r.Cells[1].Value;
            Close();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the double-click path for the current row.
            if (e.KeyCode == Keys.Return && dataGridView1.CurrentRow != null)
                dataGridView1_CellDoubleClick(null, new DataGridViewCellEventArgs(0, dataGridView1.CurrentRow.Index));
        }
    }
}

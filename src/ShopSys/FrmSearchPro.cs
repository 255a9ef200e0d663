/*
 * Searches products by keyword and leaves the chosen barcodes in BarCode, which the caller reads
 * after the form closes. The search handler also runs on Load, and AcceptButton makes Enter run
 * it. OK returns every selected row, while a double-click returns only the clicked row.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 查找商品（条码、名称、拼音、款号），可多选
    /// </summary>
    public class FrmSearchPro : Form
    {
        /// <summary>
        /// 选中的条码，以 ',' 分隔；未选为 ""
        /// </summary>
        public string BarCode = "";
        private Label label1;
        private TextBox i_Key;
        private Button btSearch;
        private DataGridView dataGridView1;
        private Button btOK;

        public FrmSearchPro()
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
            this.btOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Text = "条码/名称/款号";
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
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(620, 300);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.Location = new System.Drawing.Point(553, 348);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "确定";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AcceptButton = this.btSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 380);
            this.Controls.AddRange(new Control[] { this.label1, this.i_Key, this.btSearch, this.dataGridView1, this.btOK });
            this.Name = "FrmSearchPro";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "查找商品（可按 Ctrl 多选，双击选择）";
            this.Load += new EventHandler(this.btSearch_Click);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btSearch_Click(object sender, EventArgs e)
        {
            // Single quotes are doubled because the key is spliced into the SQL text. An empty key
            // gives like '%%', so on Load the list is not narrowed by any keyword.
            string k = i_Key.Text.Trim().Replace("'", "''");
            dataGridView1.DataSource = mySQL.Table(@"SELECT BarCode as 条码,NameStr as 名称,StyleNo as 款号,ProColor as 颜色,ProSize as 尺码,SellingPrice as 售价,StockCount as 库存
                FROM ProList where BarCode like '%" + k + "%' or NameStr like '%" + k + "%' or NameStrPY like '%" + k + "%' or StyleNo like '%" + k + "%' order by BarCode");
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string bars = "";
            foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                bars = r.Cells[0].Value + (bars == "" ? "" : ",") + bars;
            BarCode = bars;
            Close();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex is the header row, which has no barcode.
            if (e.RowIndex < 0) return;
            BarCode = dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString();
            Close();
        }
    }
}

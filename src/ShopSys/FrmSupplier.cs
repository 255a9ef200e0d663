/*
 * Edits supplier records in a grid bound to the Supplier table and saves them back. Load fills the
 * grid, sets the column headers and moves the current cell to the supplier named in the
 * constructor. Save commits the pending edit, writes Data and reloads, so the grid shows the
 * stored rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 供货商资料（Supplier）：新增、修改、删除
    /// </summary>
    public class FrmSupplier : Form
    {
        private string SupplierName;
        private DataTable Data;
        private DataGridView dataGridView1;
        private Button btSave;

        /// <param name="name">定位到该供货商</param>
        public FrmSupplier(string name)
        {
            SupplierName = name;
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.btSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(8, 8);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(520, 300);
            this.btSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btSave.Location = new System.Drawing.Point(453, 316);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 25);
            this.btSave.Text = "保存";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(536, 350);
            this.Controls.AddRange(new Control[] { this.dataGridView1, this.btSave });
            this.Name = "FrmSupplier";
            this.Text = "供货商";
            this.Load += new EventHandler(this.FrmSupplier_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmSupplier_Load(object sender, EventArgs e)
        {
            Data = mySQL.Table("SELECT ID,NameStr,Tel,AddressStr,Contact FROM Supplier order by ID");
            dataGridView1.DataSource = Data;
            dataGridView1.Columns["ID"].Visible = false;
            string[] heads = { "名称", "电话", "地址", "联系人" };
            // Headers are set by position, so they depend on the SELECT's column order, starting
            // after the hidden ID at index 0.
            for (int i = 0; i < heads.Length; i++) dataGridView1.Columns[i + 1].HeaderText = heads[i];
            // The placeholder new row is skipped; if several rows share the name, the last one
            // becomes current.
            foreach (DataGridViewRow r in dataGridView1.Rows)
                if (!r.IsNewRow && Convert.ToString(r.Cells["NameStr"].Value) == SupplierName) dataGridView1.CurrentCell = r.Cells["NameStr"];
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            _LG.Pro.SaveRows(Data, "Supplier");
            // Reloading also runs the positioning on SupplierName again.
            FrmSupplier_Load(null, null);
            MessageBox.Show("已保存！");
        }
    }
}

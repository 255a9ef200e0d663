/*
 * Loads the ProProperty rows for one TypeID and ParentNob into an editable grid and saves them
 * back on the save button. The constructor stores the filter, Load fills the shared Data table,
 * and save pushes the grid's edits into that same table before passing it to _LG.Pro.SaveRows.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 品牌（TypeID=1）或某品牌下的款号（TypeID=2）：编号由入库时生成，这里可改名称
    /// </summary>
    public class FrmProPropertyTrademar : Form
    {
        private string ParentID;
        private int TypeID;
        private DataTable Data;
        private DataGridView dataGridView1;
        private Button btSave;

        public FrmProPropertyTrademar(string parentID, int typeID)
        {
            ParentID = parentID;
            TypeID = typeID;
            InitializeComponent();
            Icon = Program.ICO;
            Text = typeID == 1 ? "品牌" : "款号";
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.btSave = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(8, 8);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(320, 260);
            this.btSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btSave.Location = new System.Drawing.Point(253, 276);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 25);
            this.btSave.Text = "保存";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(336, 310);
            this.Controls.AddRange(new Control[] { this.dataGridView1, this.btSave });
            this.Name = "FrmProPropertyTrademar";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.FrmProPropertyTrademar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmProPropertyTrademar_Load(object sender, EventArgs e)
        {
            Data = mySQL.Table("SELECT ID,Nob,NameStr FROM ProProperty WHERE TypeID=" + TypeID + " and ParentNob=" + myCheck.isInt(ParentID, 0) + " order by Nob");
            dataGridView1.DataSource = Data;
            dataGridView1.Columns["ID"].Visible = false;
            dataGridView1.Columns["Nob"].HeaderText = "编号";
            // Nob is shown but locked, so only NameStr can be edited in this grid.
            dataGridView1.Columns["Nob"].ReadOnly = true;
            dataGridView1.Columns["NameStr"].HeaderText = "名称";
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // EndEdit writes a cell that is still being edited into Data; without it the last
            // typed name would not reach SaveRows.
            dataGridView1.EndEdit();
            _LG.Pro.SaveRows(Data, "ProProperty");
            Close();
        }
    }
}

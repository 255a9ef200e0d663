/*
 * Lets the user edit the size-table rows (ProProperty with TypeID=4) in a grid and then pick one
 * of them. Load binds the table Data to the grid. OK commits any pending cell edit, notes the text
 * of the current row, saves Data back, looks up that row's ID by its text, stores it in SelID and
 * closes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 尺码表（ProProperty.TypeID=4，尺码以 ',' 分隔）：编辑后选用一个
    /// </summary>
    public class FrmSizeItemEdit : Form
    {
        /// <summary>
        /// 选用的尺码表 ID，未选为 0
        /// </summary>
        public int SelID;
        private DataTable Data;
        private DataGridView dataGridView1;
        private Button btOK;

        public FrmSizeItemEdit()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.btOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(8, 8);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(420, 240);
            this.btOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOK.Location = new System.Drawing.Point(323, 256);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(105, 25);
            this.btOK.Text = "保存并选用";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 290);
            this.Controls.AddRange(new Control[] { this.dataGridView1, this.btOK });
            this.Name = "FrmSizeItemEdit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "尺码表（尺码以逗号分隔）";
            this.Load += new EventHandler(this.FrmSizeItemEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private void FrmSizeItemEdit_Load(object sender, EventArgs e)
        {
            Data = mySQL.Table("SELECT ID,NameStr FROM ProProperty WHERE TypeID=4 order by ID");
            dataGridView1.DataSource = Data;
            dataGridView1.Columns["ID"].Visible = false;
            dataGridView1.Columns["NameStr"].HeaderText = "尺码";
            dataGridView1.Columns["NameStr"].Width = 360;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            // The size text is read before saving and the ID is looked up afterwards by NameStr,
            // so a row added in this session can also be chosen; with no current row, sel is
            // empty.
            string sel = dataGridView1.CurrentRow == null ? "" : Convert.ToString(dataGridView1.CurrentRow.Cells["NameStr"].Value);
            _LG.Pro.SaveRows(Data, "ProProperty", "TypeID=4", "ParentNob=0", "Nob=''", "Nobd=''");
            object id = mySQL.ExecuteScalar("SELECT ID FROM ProProperty WHERE TypeID=4 and NameStr='" + sel.Replace("'", "''") + "'");
            // A null lookup result leaves SelID at 0, meaning nothing was chosen.
            SelID = id == null ? 0 : Convert.ToInt32(id);
            Close();
        }
    }
}

/*
 * Looks up a scanned barcode in ProList and shows the product's name, style number, colour, size,
 * price and stock in a read-only grid.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 扫条码查看库存
    /// </summary>
    public class FrmStoreLock : Form
    {
        private Label label1;
        private InputBarCode i_BarCode;
        private DataGridView dataGridView1;

        public FrmStoreLock()
        {
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.i_BarCode = new InputBarCode();
            this.dataGridView1 = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Text = "扫描条码";
            this.i_BarCode.Location = new System.Drawing.Point(70, 10);
            this.i_BarCode.Name = "i_BarCode";
            this.i_BarCode.Size = new System.Drawing.Size(200, 21);
            this.i_BarCode.TabIndex = 0;
            this.i_BarCode.InputEnter += new InputBarCode.Input_Enter(this.i_BarCode_InputEnter);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridView1.Location = new System.Drawing.Point(8, 40);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(620, 120);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 168);
            this.Controls.AddRange(new Control[] { this.label1, this.i_BarCode, this.dataGridView1 });
            this.Name = "FrmStoreLock";
            this.Text = "扫条码查看库存";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void i_BarCode_InputEnter(object sender, string value)
        {
            // Each scan replaces the grid's data source; an unknown barcode gives an empty grid
            // rather than a message.
            dataGridView1.DataSource = mySQL.Table(@"SELECT BarCode as 条码,NameStr as 名称,StyleNo as 款号,ProColor as 颜色,ProSize as 尺码,SellingPrice as 售价,StockCount as 库存
                FROM ProList WHERE BarCode='" + value.Replace("'", "''") + "'");
        }
    }
}

/*
 * Edits one line of the order grid in place. The constructor copies the name, barcode, price and
 * count from the passed row's named cells. OK validates them, checks stock for the barcode and new
 * count through _LG.Stock.Check, and writes price and count back into the same row object. The
 * caller sees the change through the row itself; there is no result flag.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 修改开单中的一行商品：实际售价、数量
    /// </summary>
    public class FrmOrderProEdit : Form
    {
        /// <summary>
        /// This row belongs to the caller's grid, and its cnName, cnBar, cnSellPrice and cnCount
        /// cells must exist.
        /// </summary>
        private DataGridViewRow Row;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox i_Name;
        private TextBox i_SellPrice;
        private TextBox i_Count;
        private Button btOK;

        public FrmOrderProEdit(DataGridViewRow row)
        {
            Row = row;
            InitializeComponent();
            Icon = Program.ICO;
            i_Name.Text = row.Cells["cnName"].Value + " [" + row.Cells["cnBar"].Value + "]";
            i_SellPrice.Text = Convert.ToString(row.Cells["cnSellPrice"].Value);
            i_Count.Text = Convert.ToString(row.Cells["cnCount"].Value);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.i_Name = new TextBox();
            this.i_SellPrice = new TextBox();
            this.i_Count = new TextBox();
            this.btOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Text = "商　　品";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 50);
            this.label2.Text = "实际售价";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 80);
            this.label3.Text = "数　　量";
            this.i_Name.Location = new System.Drawing.Point(84, 16);
            this.i_Name.ReadOnly = true;
            this.i_Name.Size = new System.Drawing.Size(180, 21);
            this.i_Name.TabStop = false;
            this.i_SellPrice.Location = new System.Drawing.Point(84, 46);
            this.i_SellPrice.Name = "i_SellPrice";
            this.i_SellPrice.Size = new System.Drawing.Size(180, 21);
            this.i_SellPrice.TabIndex = 0;
            this.i_Count.Location = new System.Drawing.Point(84, 76);
            this.i_Count.Name = "i_Count";
            this.i_Count.Size = new System.Drawing.Size(180, 21);
            this.i_Count.TabIndex = 1;
            this.btOK.Location = new System.Drawing.Point(84, 110);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 2;
            this.btOK.Text = "确定";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 150);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.i_Name, this.i_SellPrice, this.i_Count, this.btOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmOrderProEdit";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "修改商品";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            int count = myCheck.isInt(i_Count.Text, 0);
            int stock = 0;
            if (!myCheck.isMoney(i_SellPrice.Text) || count < 1) { MessageBox.Show("请输入正确的售价和数量！"); return; }
            // stock is passed by ref so the message can show the quantity available.
            if (!_LG.Stock.Check(Row.Cells["cnBar"].Value.ToString(), count, ref stock)) { MessageBox.Show("库存数量只有 " + stock); return; }
            // The row is only written once every check has passed, so a rejected edit leaves it
            // unchanged.
            Row.Cells["cnSellPrice"].Value = myCheck.isMoney(i_SellPrice.Text, 0);
            Row.Cells["cnCount"].Value = count;
            Close();
        }
    }
}

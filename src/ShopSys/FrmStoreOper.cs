/*
 * Adjusts the stock of one product up or down by a chosen amount. The constructor fills in the
 * barcode and the amount and shows the current stock. OK checks again that the barcode exists and
 * rejects zero. It then posts the change as an adjustment, refreshes the product's stock display
 * and closes.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 库存调整：某商品库存加减一个数量（记入出入库明细）
    /// </summary>
    public class FrmStoreOper : Form
    {
        private Label label1;
        private Label label2;
        private Label label3;
        private Label s_Info;
        private InputBarCode i_BarCode;
        private TextBox i_Count;
        private TextBox i_Remark;
        private Button btOK;

        /// <param name="count">调整数量，正数加、负数减</param>
        public FrmStoreOper(string barCode, int count)
        {
            InitializeComponent();
            Icon = Program.ICO;
            i_BarCode.Text = barCode;
            i_Count.Text = count.ToString();
            i_BarCode_InputEnter(null, barCode);
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.s_Info = new Label();
            this.i_BarCode = new InputBarCode();
            this.i_Count = new TextBox();
            this.i_Remark = new TextBox();
            this.btOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Text = "条　　码";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 78);
            this.label2.Text = "调整数量";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 108);
            this.label3.Text = "备　　注";
            this.s_Info.AutoSize = true;
            this.s_Info.Location = new System.Drawing.Point(90, 48);
            this.s_Info.Name = "s_Info";
            this.i_BarCode.Location = new System.Drawing.Point(90, 14);
            this.i_BarCode.Name = "i_BarCode";
            this.i_BarCode.Size = new System.Drawing.Size(180, 21);
            this.i_BarCode.TabIndex = 0;
            this.i_BarCode.InputEnter += new InputBarCode.Input_Enter(this.i_BarCode_InputEnter);
            this.i_Count.Location = new System.Drawing.Point(90, 74);
            this.i_Count.Name = "i_Count";
            this.i_Count.Size = new System.Drawing.Size(100, 21);
            this.i_Count.TabIndex = 1;
            this.i_Remark.Location = new System.Drawing.Point(90, 104);
            this.i_Remark.Name = "i_Remark";
            this.i_Remark.Size = new System.Drawing.Size(180, 21);
            this.i_Remark.TabIndex = 2;
            this.btOK.Location = new System.Drawing.Point(90, 138);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "调整";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 180);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.s_Info, this.i_BarCode, this.i_Count, this.i_Remark, this.btOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmStoreOper";
            this.Text = "库存调整";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void i_BarCode_InputEnter(object sender, string value)
        {
            object stock = mySQL.ExecuteScalar("SELECT StockCount FROM ProList WHERE BarCode='" + value.Replace("'", "''") + "'");
            // An unknown barcode blanks the label.
            s_Info.Text = stock == null ? "" : "现有库存：" + stock;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            string bar = i_BarCode.Text.Trim();
            int count = myCheck.isInt(i_Count.Text, 0);
            // The barcode is checked again here because the text box may have been edited after
            // the stock was shown.
            if (mySQL.ExecuteScalar("SELECT StockCount FROM ProList WHERE BarCode='" + bar.Replace("'", "''") + "'") == null) { MessageBox.Show("该条码不存在！"); return; }
            // Non-numeric text becomes 0 and is rejected here; negative values pass and reduce
            // stock.
            if (count == 0) { MessageBox.Show("请输入调整数量!"); return; }
            _LG.Stock.Oper(bar, count, "调整", 0, i_Remark.Text);
            _LG.Pro.ShowInStore(bar);
            Close();
        }
    }
}

/*
 * Adds stock to an existing product by barcode. The constructor fills in the barcode and shows the
 * product info through the same handler that a scan triggers. Pro re-reads the product row each
 * time it is called, so the info label and the OK button see the database values of that moment.
 * On OK the quantity is posted as stock in and a label is printed if requested; then the form
 * either closes or resets for another entry, depending on isRefParentWin.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 手动输入条码入库：给已有商品加库存
    /// </summary>
    public class FrmStoreInBar : Form
    {
        /// <summary>
        /// 入库后关闭本窗口回到父窗口（否则留在本窗口继续入库）
        /// </summary>
        public bool isRefParentWin = true;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label s_Info;
        private InputBarCode i_BarCode;
        private TextBox i_Count;
        private TextBox i_Remark;
        private CheckBox IsPrt;
        private Button btOK;

        /// <param name="lockBarCode">条码不可改</param>
        public FrmStoreInBar(string barCode, bool lockBarCode)
        {
            InitializeComponent();
            Icon = Program.ICO;
            i_BarCode.Text = barCode;
            i_BarCode.ReadOnly = lockBarCode;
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
            this.IsPrt = new CheckBox();
            this.btOK = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Text = "条　　码";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 78);
            this.label2.Text = "入库数量";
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
            this.i_Count.Text = "1";
            this.i_Remark.Location = new System.Drawing.Point(90, 104);
            this.i_Remark.Name = "i_Remark";
            this.i_Remark.Size = new System.Drawing.Size(180, 21);
            this.i_Remark.TabIndex = 2;
            this.IsPrt.AutoSize = true;
            this.IsPrt.Location = new System.Drawing.Point(196, 76);
            this.IsPrt.Name = "IsPrt";
            this.IsPrt.Text = "打印标签";
            this.btOK.Location = new System.Drawing.Point(90, 138);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 25);
            this.btOK.TabIndex = 3;
            this.btOK.Text = "入库";
            this.btOK.Click += new EventHandler(this.btOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 180);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.s_Info, this.i_BarCode, this.i_Count, this.i_Remark, this.IsPrt, this.btOK });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmStoreInBar";
            this.Text = "手动输入条码入库";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DataRow Pro()
        {
            // Returns null when no product matches the trimmed barcode; only the first row is
            // used.
            DataTable dt = mySQL.Table("SELECT NameStr,StyleNo,SellingPrice,StockCount FROM ProList WHERE BarCode='" + i_BarCode.Text.Trim().Replace("'", "''") + "'");
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        private void i_BarCode_InputEnter(object sender, string value)
        {
            DataRow r = Pro();
            // An empty barcode clears the label instead of reporting a missing code, so the form
            // can open with no barcode and show nothing.
            s_Info.Text = r == null ? (value == "" ? "" : "该条码不存在！") : string.Format("{0}_{1}   售价：{2:0.00}   库存：{3}", r["NameStr"], r["StyleNo"], r["SellingPrice"], r["StockCount"]);
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DataRow r = Pro();
            // Non-numeric text falls back to 0, which the check below rejects as a missing
            // quantity.
            int count = myCheck.isInt(i_Count.Text, 0);
            if (r == null) { MessageBox.Show("该条码不存在！"); return; }
            if (count < 1) { MessageBox.Show("请输入入库数量!"); return; }
            string bar = i_BarCode.Text.Trim();
            _LG.Stock.Oper(bar, count, "入库", 0, i_Remark.Text);
            if (IsPrt.Checked)
                _LG.Print.PrintLabel(bar, r["NameStr"].ToString(), r["StyleNo"].ToString(), r["SellingPrice"].ToString(), count);
            _LG.Pro.ShowInStore(bar);
            // When the form stays open, the info is refreshed to show the new stock and the count
            // goes back to 1.
            if (isRefParentWin) { Close(); return; }
            i_BarCode_InputEnter(null, bar);
            i_Count.Text = "1";
        }
    }
}

/*
 * Dialog that adds a new product to ProList. On load it proposes a free bar code. Saving validates
 * the input and inserts the row. When the count is positive it then books the starting stock
 * through _LG.Stock.Oper and can print labels. Afterwards it either closes or resets the form for
 * the next product.
 */
using System;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 市场商品入库：新商品（条码自动生成，可改）及入库数量
    /// </summary>
    public class FrmAddPro : Form
    {
        /// <summary>
        /// When true, the form closes after one product. When false, it stays open and proposes the
        /// next bar code.
        /// </summary>
        private bool IsClose;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private TextBox i_BarCode;
        private TextBox i_Name;
        private TextBox i_StyleNo;
        private TextBox i_ProClass;
        private TextBox i_SellingPrice;
        private TextBox i_PurchasePrice;
        private TextBox i_WholesalePrice;
        private TextBox i_Supplier;
        private TextBox i_Count;
        private CheckBox IsPrt;
        private Button btSave;

        /// <param name="isClose">入库后关闭窗口（否则继续录入下一个商品）</param>
        public FrmAddPro(bool isClose)
        {
            IsClose = isClose;
            InitializeComponent();
            Icon = Program.ICO;
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.i_BarCode = new TextBox();
            this.i_Name = new TextBox();
            this.i_StyleNo = new TextBox();
            this.i_ProClass = new TextBox();
            this.i_SellingPrice = new TextBox();
            this.i_PurchasePrice = new TextBox();
            this.i_WholesalePrice = new TextBox();
            this.i_Supplier = new TextBox();
            this.i_Count = new TextBox();
            this.IsPrt = new CheckBox();
            this.btSave = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 18);
            this.label1.Text = "条　　码";
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 48);
            this.label2.Text = "名　　称";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 78);
            this.label3.Text = "款　　号";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 108);
            this.label4.Text = "分　　类";
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 138);
            this.label5.Text = "销售价";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 168);
            this.label6.Text = "进货价";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 198);
            this.label7.Text = "批发价";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 228);
            this.label8.Text = "供货商";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 258);
            this.label9.Text = "入库数量";
            this.i_BarCode.Location = new System.Drawing.Point(90, 14);
            this.i_BarCode.Name = "i_BarCode";
            this.i_BarCode.Size = new System.Drawing.Size(180, 21);
            this.i_BarCode.TabIndex = 0;
            this.i_Name.Location = new System.Drawing.Point(90, 44);
            this.i_Name.Name = "i_Name";
            this.i_Name.Size = new System.Drawing.Size(180, 21);
            this.i_Name.TabIndex = 1;
            this.i_StyleNo.Location = new System.Drawing.Point(90, 74);
            this.i_StyleNo.Name = "i_StyleNo";
            this.i_StyleNo.Size = new System.Drawing.Size(180, 21);
            this.i_StyleNo.TabIndex = 2;
            this.i_ProClass.Location = new System.Drawing.Point(90, 104);
            this.i_ProClass.Name = "i_ProClass";
            this.i_ProClass.Size = new System.Drawing.Size(180, 21);
            this.i_ProClass.TabIndex = 3;
            this.i_SellingPrice.Location = new System.Drawing.Point(90, 134);
            this.i_SellingPrice.Name = "i_SellingPrice";
            this.i_SellingPrice.Size = new System.Drawing.Size(100, 21);
            this.i_SellingPrice.TabIndex = 4;
            this.i_PurchasePrice.Location = new System.Drawing.Point(90, 164);
            this.i_PurchasePrice.Name = "i_PurchasePrice";
            this.i_PurchasePrice.Size = new System.Drawing.Size(100, 21);
            this.i_PurchasePrice.TabIndex = 5;
            this.i_WholesalePrice.Location = new System.Drawing.Point(90, 194);
            this.i_WholesalePrice.Name = "i_WholesalePrice";
            this.i_WholesalePrice.Size = new System.Drawing.Size(100, 21);
            this.i_WholesalePrice.TabIndex = 6;
            this.i_Supplier.Location = new System.Drawing.Point(90, 224);
            this.i_Supplier.Name = "i_Supplier";
            this.i_Supplier.Size = new System.Drawing.Size(180, 21);
            this.i_Supplier.TabIndex = 7;
            this.i_Count.Location = new System.Drawing.Point(90, 254);
            this.i_Count.Name = "i_Count";
            this.i_Count.Size = new System.Drawing.Size(100, 21);
            this.i_Count.TabIndex = 8;
            this.i_Count.Text = "1";
            this.IsPrt.AutoSize = true;
            this.IsPrt.Location = new System.Drawing.Point(196, 256);
            this.IsPrt.Name = "IsPrt";
            this.IsPrt.Text = "打印标签";
            this.btSave.Location = new System.Drawing.Point(90, 288);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 25);
            this.btSave.TabIndex = 9;
            this.btSave.Text = "入库";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(290, 330);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6, this.label7,
                this.label8, this.label9, this.i_BarCode, this.i_Name, this.i_StyleNo, this.i_ProClass, this.i_SellingPrice, this.i_PurchasePrice,
                this.i_WholesalePrice, this.i_Supplier, this.i_Count, this.IsPrt, this.btSave });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmAddPro";
            this.Text = "市场商品入库";
            this.Load += new EventHandler(this.FrmAddPro_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //自动生成条码：2 + 7 位序号
        private void FrmAddPro_Load(object sender, EventArgs e)
        {
            // Starts at the row count plus one and steps until the code is unused. For example,
            // with 41 rows it tries "20000042"; if that is taken, it tries "20000043".
            int n = Convert.ToInt32(mySQL.ExecuteScalar("SELECT count(1) FROM ProList")) + 1;
            while (mySQL.Table("SELECT ID FROM ProList WHERE BarCode='2" + n.ToString().PadLeft(7, '0') + "'").Rows.Count > 0) n++;
            i_BarCode.Text = "2" + n.ToString().PadLeft(7, '0');
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            // In the unregistered trial, saving is refused once StockCount reports more than 4.
            if (!Program.SoftReg && _LG.SoftReg.StockCount() > 4)
            {
                MessageBox.Show("试用软件，库存只有5条数据!");
                return;
            }
            string bar = i_BarCode.Text.Trim().Replace("'", "");
            // A count of -1 means unlimited stock. The default -2 passed here, like any value
            // below -1, is rejected by the check below.
            int count = myCheck.isInt(i_Count.Text, -2);
            if (bar == "" || i_Name.Text.Trim() == "") { MessageBox.Show("请输入条码和名称!"); return; }
            if (!myCheck.isMoney(i_SellingPrice.Text) || count < -1) { MessageBox.Show("请输入销售价和入库数量（-1 为不限库存）!"); return; }
            if (mySQL.Table("SELECT ID FROM ProList WHERE BarCode='" + bar + "'").Rows.Count > 0) { MessageBox.Show("该条码已存在!"); return; }
            string name = i_Name.Text.Trim().Replace("'", "''");
            // StockCount is stored as -1 for unlimited and 0 otherwise, so a positive count enters
            // stock only through Oper below. Single quotes in the name are doubled both for the
            // column and for the dbo.myGetPy argument.
            mySQL.Exec(@"INSERT INTO ProList (InData,BarCode,StyleNo,ProClass,NameStr,NameStrPY,RebateVal,PurchasePrice,SellingPrice,WholesalePrice,StockCount,Supplier,Trademar,ProColor,ProSize)
                VALUES('" + DateTime.Now + "','" + bar + "','" + i_StyleNo.Text.Replace("'", "''") + "','" + i_ProClass.Text.Replace("'", "''") + "','" + name
                + "',dbo.myGetPy('" + name + "'),1," + myCheck.isMoney(i_PurchasePrice.Text, 0) + "," + myCheck.isMoney(i_SellingPrice.Text, 0) + ","
                + myCheck.isMoney(i_WholesalePrice.Text, 0) + "," + (count == -1 ? -1 : 0) + ",'" + i_Supplier.Text.Replace("'", "''") + "','','','')");
            // Counts of 0 and -1 skip both the stock operation and label printing.
            if (count > 0)
            {
                _LG.Stock.Oper(bar, count, "入库", 0, "");
                if (IsPrt.Checked)
                    _LG.Print.PrintLabel(bar, i_Name.Text.Trim(), i_StyleNo.Text, i_SellingPrice.Text, count);
            }
            _LG.Pro.ShowInStore(bar);
            if (IsClose) { Close(); return; }
            // Price, class and supplier are kept for the next entry. Load is then rerun with null
            // arguments to propose a new bar code.
            i_Name.Text = i_StyleNo.Text = "";
            i_Count.Text = "1";
            FrmAddPro_Load(null, null);
        }
    }
}

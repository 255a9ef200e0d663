/*
 * Edits one ProList product identified by barcode. Load reads its row into the fields and keeps
 * the barcode read-only. Save validates the name, selling price and discount and writes every
 * editable column back, with NameStrPY rebuilt by dbo.myGetPy from the name. It then calls
 * _LG.Pro.ShowInStore so that product's row on the stock page is refreshed. The stock quantity is
 * not part of this form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 修改商品资料（库存数量在库存调整中修改），保存后刷新库存页的该行
    /// </summary>
    public class FrmProInfo : Form
    {
        /// <summary>
        /// The barcode is the key for both the read and the update, and the form never changes it.
        /// </summary>
        private string BarCode;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private TextBox i_BarCode;
        private TextBox i_Name;
        private TextBox i_StyleNo;
        private TextBox i_ProClass;
        private TextBox i_Trademar;
        private TextBox i_Color;
        private TextBox i_Size;
        private TextBox i_SellingPrice;
        private TextBox i_RebateVal;
        private TextBox i_PurchasePrice;
        private TextBox i_WholesalePrice;
        private TextBox i_Supplier;
        private Button btSave;

        public FrmProInfo(string barCode)
        {
            BarCode = barCode;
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
            this.label10 = new Label();
            this.label11 = new Label();
            this.i_BarCode = new TextBox();
            this.i_Name = new TextBox();
            this.i_StyleNo = new TextBox();
            this.i_ProClass = new TextBox();
            this.i_Trademar = new TextBox();
            this.i_Color = new TextBox();
            this.i_Size = new TextBox();
            this.i_SellingPrice = new TextBox();
            this.i_RebateVal = new TextBox();
            this.i_PurchasePrice = new TextBox();
            this.i_WholesalePrice = new TextBox();
            this.i_Supplier = new TextBox();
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
            this.label5.Text = "品牌/颜色/尺码";
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 168);
            this.label6.Text = "销售价";
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(16, 198);
            this.label7.Text = "销售折扣";
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 228);
            this.label8.Text = "进货价";
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 258);
            this.label9.Text = "批发价";
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 288);
            this.label10.Text = "供货商";
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(212, 198);
            this.label11.Text = "（1 为不打折）";
            this.i_BarCode.Location = new System.Drawing.Point(110, 14);
            this.i_BarCode.Name = "i_BarCode";
            this.i_BarCode.ReadOnly = true;
            this.i_BarCode.Size = new System.Drawing.Size(200, 21);
            this.i_BarCode.TabStop = false;
            this.i_Name.Location = new System.Drawing.Point(110, 44);
            this.i_Name.Name = "i_Name";
            this.i_Name.Size = new System.Drawing.Size(200, 21);
            this.i_Name.TabIndex = 0;
            this.i_StyleNo.Location = new System.Drawing.Point(110, 74);
            this.i_StyleNo.Name = "i_StyleNo";
            this.i_StyleNo.Size = new System.Drawing.Size(200, 21);
            this.i_StyleNo.TabIndex = 1;
            this.i_ProClass.Location = new System.Drawing.Point(110, 104);
            this.i_ProClass.Name = "i_ProClass";
            this.i_ProClass.Size = new System.Drawing.Size(200, 21);
            this.i_ProClass.TabIndex = 2;
            this.i_Trademar.Location = new System.Drawing.Point(110, 134);
            this.i_Trademar.Name = "i_Trademar";
            this.i_Trademar.Size = new System.Drawing.Size(64, 21);
            this.i_Trademar.TabIndex = 3;
            this.i_Color.Location = new System.Drawing.Point(178, 134);
            this.i_Color.Name = "i_Color";
            this.i_Color.Size = new System.Drawing.Size(64, 21);
            this.i_Color.TabIndex = 4;
            this.i_Size.Location = new System.Drawing.Point(246, 134);
            this.i_Size.Name = "i_Size";
            this.i_Size.Size = new System.Drawing.Size(64, 21);
            this.i_Size.TabIndex = 5;
            this.i_SellingPrice.Location = new System.Drawing.Point(110, 164);
            this.i_SellingPrice.Name = "i_SellingPrice";
            this.i_SellingPrice.Size = new System.Drawing.Size(96, 21);
            this.i_SellingPrice.TabIndex = 6;
            this.i_RebateVal.Location = new System.Drawing.Point(110, 194);
            this.i_RebateVal.Name = "i_RebateVal";
            this.i_RebateVal.Size = new System.Drawing.Size(96, 21);
            this.i_RebateVal.TabIndex = 7;
            this.i_PurchasePrice.Location = new System.Drawing.Point(110, 224);
            this.i_PurchasePrice.Name = "i_PurchasePrice";
            this.i_PurchasePrice.Size = new System.Drawing.Size(96, 21);
            this.i_PurchasePrice.TabIndex = 8;
            this.i_WholesalePrice.Location = new System.Drawing.Point(110, 254);
            this.i_WholesalePrice.Name = "i_WholesalePrice";
            this.i_WholesalePrice.Size = new System.Drawing.Size(96, 21);
            this.i_WholesalePrice.TabIndex = 9;
            this.i_Supplier.Location = new System.Drawing.Point(110, 284);
            this.i_Supplier.Name = "i_Supplier";
            this.i_Supplier.Size = new System.Drawing.Size(200, 21);
            this.i_Supplier.TabIndex = 10;
            this.btSave.Location = new System.Drawing.Point(110, 318);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(75, 25);
            this.btSave.TabIndex = 11;
            this.btSave.Text = "保存";
            this.btSave.Click += new EventHandler(this.btSave_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(330, 360);
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.label4, this.label5, this.label6, this.label7,
                this.label8, this.label9, this.label10, this.label11, this.i_BarCode, this.i_Name, this.i_StyleNo, this.i_ProClass, this.i_Trademar,
                this.i_Color, this.i_Size, this.i_SellingPrice, this.i_RebateVal, this.i_PurchasePrice, this.i_WholesalePrice, this.i_Supplier, this.btSave });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmProInfo";
            this.Text = "修改商品";
            this.Load += new EventHandler(this.FrmProInfo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void FrmProInfo_Load(object sender, EventArgs e)
        {
            DataTable dt = mySQL.Table("SELECT * FROM ProList WHERE BarCode='" + BarCode.Replace("'", "''") + "'");
            // An unknown barcode leaves every field blank, including the barcode box, and a later
            // save then updates no row.
            if (dt.Rows.Count < 1) return;
            DataRow r = dt.Rows[0];
            i_BarCode.Text = BarCode;
            i_Name.Text = r["NameStr"].ToString();
            i_StyleNo.Text = r["StyleNo"].ToString();
            i_ProClass.Text = r["ProClass"].ToString();
            i_Trademar.Text = r["Trademar"].ToString();
            i_Color.Text = r["ProColor"].ToString();
            i_Size.Text = r["ProSize"].ToString();
            i_SellingPrice.Text = myCheck.isMoney(r["SellingPrice"], 0).ToString();
            // A missing or invalid discount shows as 1 (no discount), and missing prices show as
            // 0.
            i_RebateVal.Text = myCheck.isMoney(r["RebateVal"], 1).ToString();
            i_PurchasePrice.Text = myCheck.isMoney(r["PurchasePrice"], 0).ToString();
            i_WholesalePrice.Text = myCheck.isMoney(r["WholesalePrice"], 0).ToString();
            i_Supplier.Text = r["Supplier"].ToString();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            if (i_Name.Text.Trim() == "") { MessageBox.Show("请输入名称!"); return; }
            // Only the name, selling price and discount are checked; invalid purchase or wholesale
            // prices are written as 0 through the fallback below.
            if (!myCheck.isMoney(i_SellingPrice.Text) || !myCheck.isMoney(i_RebateVal.Text)) { MessageBox.Show("请输入正确的销售价和折扣!"); return; }
            string name = i_Name.Text.Trim().Replace("'", "''");
            // NameStrPY is computed in the database from the same escaped name, which keeps it in
            // step with NameStr.
            mySQL.Exec("UPDATE ProList SET NameStr='" + name + "',NameStrPY=dbo.myGetPy('" + name + "'),StyleNo='" + i_StyleNo.Text.Replace("'", "''")
                + "',ProClass='" + i_ProClass.Text.Replace("'", "''") + "',Trademar='" + i_Trademar.Text.Replace("'", "''")
                + "',ProColor='" + i_Color.Text.Replace("'", "''") + "',ProSize='" + i_Size.Text.Replace("'", "''")
                + "',SellingPrice=" + myCheck.isMoney(i_SellingPrice.Text, 0) + ",RebateVal=" + myCheck.isMoney(i_RebateVal.Text, 1)
                + ",PurchasePrice=" + myCheck.isMoney(i_PurchasePrice.Text, 0) + ",WholesalePrice=" + myCheck.isMoney(i_WholesalePrice.Text, 0)
                + ",Supplier='" + i_Supplier.Text.Replace("'", "''") + "' WHERE BarCode='" + BarCode.Replace("'", "''") + "'");
            // The refresh comes after the UPDATE so the stock page shows the values just saved.
            _LG.Pro.ShowInStore(BarCode);
            Close();
        }
    }
}

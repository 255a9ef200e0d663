namespace ShopSys
{
    partial class FrmTrademarkInStore
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmTrademarkInStore));
            this.iTrademar = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.iStyleNo = new System.Windows.Forms.ComboBox();
            this.iPurchasePrice = new System.Windows.Forms.TextBox();
            this.iWholesalePrice = new System.Windows.Forms.TextBox();
            this.iSellingPrice = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btTrademar = new System.Windows.Forms.PictureBox();
            this.btStyleNo = new System.Windows.Forms.PictureBox();
            this.btSize = new System.Windows.Forms.PictureBox();
            this.IsPrt = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.X2 = new System.Windows.Forms.TextBox();
            this.X1 = new System.Windows.Forms.TextBox();
            this.P2 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.P1 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.P3 = new System.Windows.Forms.TextBox();
            this.X3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.RebateVal = new System.Windows.Forms.TextBox();
            this.RebateLabel = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ShowSum = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.iSupplier = new ShopSys.TextBoxEx();
            this.i_ProClass = new ShopSys.TextBoxEx();
            this.iName = new ShopSys.TextBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.btTrademar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btStyleNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // iTrademar
            // 
            this.iTrademar.FormattingEnabled = true;
            this.iTrademar.Location = new System.Drawing.Point(55, 98);
            this.iTrademar.Name = "iTrademar";
            this.iTrademar.Size = new System.Drawing.Size(263, 20);
            this.iTrademar.TabIndex = 0;
            this.iTrademar.DropDown += new System.EventHandler(this.iTrademar_DropDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(22, 102);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "品牌";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 137);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "款号";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(391, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 12);
            this.label6.TabIndex = 1;
            this.label6.Text = "进货价";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(391, 101);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 12);
            this.label7.TabIndex = 1;
            this.label7.Text = "批发价";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(391, 136);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 1;
            this.label8.Text = "零售价";
            // 
            // iStyleNo
            // 
            this.iStyleNo.FormattingEnabled = true;
            this.iStyleNo.Location = new System.Drawing.Point(55, 133);
            this.iStyleNo.Name = "iStyleNo";
            this.iStyleNo.Size = new System.Drawing.Size(263, 20);
            this.iStyleNo.TabIndex = 0;
            this.iStyleNo.DropDown += new System.EventHandler(this.iStyleNo_DropDown);
            this.iStyleNo.TextChanged += new System.EventHandler(this.iStyleNo_TextChanged);
            // 
            // iPurchasePrice
            // 
            this.iPurchasePrice.Location = new System.Drawing.Point(435, 67);
            this.iPurchasePrice.Name = "iPurchasePrice";
            this.iPurchasePrice.Size = new System.Drawing.Size(111, 21);
            this.iPurchasePrice.TabIndex = 2;
            // 
            // iWholesalePrice
            // 
            this.iWholesalePrice.Location = new System.Drawing.Point(435, 98);
            this.iWholesalePrice.Name = "iWholesalePrice";
            this.iWholesalePrice.Size = new System.Drawing.Size(111, 21);
            this.iWholesalePrice.TabIndex = 2;
            // 
            // iSellingPrice
            // 
            this.iSellingPrice.Location = new System.Drawing.Point(435, 133);
            this.iSellingPrice.Name = "iSellingPrice";
            this.iSellingPrice.Size = new System.Drawing.Size(111, 21);
            this.iSellingPrice.TabIndex = 2;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(1, 3);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(111, 31);
            this.button1.TabIndex = 3;
            this.button1.Text = "确定入库";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btTrademar
            // 
            this.btTrademar.Image = ((System.Drawing.Image)(resources.GetObject("btTrademar.Image")));
            this.btTrademar.Location = new System.Drawing.Point(325, 101);
            this.btTrademar.Name = "btTrademar";
            this.btTrademar.Size = new System.Drawing.Size(16, 14);
            this.btTrademar.TabIndex = 4;
            this.btTrademar.TabStop = false;
            this.btTrademar.Click += new System.EventHandler(this.btTrademar_Click);
            // 
            // btStyleNo
            // 
            this.btStyleNo.Image = ((System.Drawing.Image)(resources.GetObject("btStyleNo.Image")));
            this.btStyleNo.Location = new System.Drawing.Point(325, 136);
            this.btStyleNo.Name = "btStyleNo";
            this.btStyleNo.Size = new System.Drawing.Size(16, 14);
            this.btStyleNo.TabIndex = 4;
            this.btStyleNo.TabStop = false;
            this.btStyleNo.Click += new System.EventHandler(this.btStyleNo_Click);
            // 
            // btSize
            // 
            this.btSize.Image = ((System.Drawing.Image)(resources.GetObject("btSize.Image")));
            this.btSize.Location = new System.Drawing.Point(702, 161);
            this.btSize.Name = "btSize";
            this.btSize.Size = new System.Drawing.Size(16, 14);
            this.btSize.TabIndex = 4;
            this.btSize.TabStop = false;
            this.btSize.Click += new System.EventHandler(this.btSize_Click);
            // 
            // IsPrt
            // 
            this.IsPrt.AutoSize = true;
            this.IsPrt.Checked = true;
            this.IsPrt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.IsPrt.Location = new System.Drawing.Point(125, 11);
            this.IsPrt.Name = "IsPrt";
            this.IsPrt.Size = new System.Drawing.Size(72, 16);
            this.IsPrt.TabIndex = 9;
            this.IsPrt.Text = "打印条码";
            this.IsPrt.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(22, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(29, 12);
            this.label9.TabIndex = 11;
            this.label9.Text = "名称";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(639, 102);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(11, 12);
            this.label12.TabIndex = 18;
            this.label12.Text = "*";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(639, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(11, 12);
            this.label10.TabIndex = 19;
            this.label10.Text = "*";
            // 
            // X2
            // 
            this.X2.BackColor = System.Drawing.Color.Bisque;
            this.X2.Location = new System.Drawing.Point(656, 98);
            this.X2.Name = "X2";
            this.X2.Size = new System.Drawing.Size(42, 21);
            this.X2.TabIndex = 16;
            this.X2.TextChanged += new System.EventHandler(this.PP2);
            this.X2.Leave += new System.EventHandler(this.X2_Leave);
            // 
            // X1
            // 
            this.X1.BackColor = System.Drawing.Color.Bisque;
            this.X1.Location = new System.Drawing.Point(656, 67);
            this.X1.Name = "X1";
            this.X1.Size = new System.Drawing.Size(42, 21);
            this.X1.TabIndex = 17;
            this.X1.TextChanged += new System.EventHandler(this.PP1);
            this.X1.Leave += new System.EventHandler(this.X1_Leave);
            // 
            // P2
            // 
            this.P2.Location = new System.Drawing.Point(566, 98);
            this.P2.Name = "P2";
            this.P2.ReadOnly = true;
            this.P2.Size = new System.Drawing.Size(70, 21);
            this.P2.TabIndex = 14;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(554, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(11, 12);
            this.label11.TabIndex = 12;
            this.label11.Text = "=";
            // 
            // P1
            // 
            this.P1.BackColor = System.Drawing.Color.Bisque;
            this.P1.Location = new System.Drawing.Point(566, 67);
            this.P1.Name = "P1";
            this.P1.Size = new System.Drawing.Size(70, 21);
            this.P1.TabIndex = 15;
            this.P1.TextChanged += new System.EventHandler(this.P1_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(554, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(11, 12);
            this.label13.TabIndex = 13;
            this.label13.Text = "=";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(554, 136);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(11, 12);
            this.label14.TabIndex = 12;
            this.label14.Text = "=";
            // 
            // P3
            // 
            this.P3.Location = new System.Drawing.Point(566, 133);
            this.P3.Name = "P3";
            this.P3.ReadOnly = true;
            this.P3.Size = new System.Drawing.Size(70, 21);
            this.P3.TabIndex = 14;
            // 
            // X3
            // 
            this.X3.BackColor = System.Drawing.Color.Bisque;
            this.X3.Location = new System.Drawing.Point(656, 133);
            this.X3.Name = "X3";
            this.X3.Size = new System.Drawing.Size(42, 21);
            this.X3.TabIndex = 16;
            this.X3.TextChanged += new System.EventHandler(this.PP3);
            this.X3.Leave += new System.EventHandler(this.X3_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(639, 137);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(11, 12);
            this.label15.TabIndex = 18;
            this.label15.Text = "*";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(22, 43);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 12);
            this.label16.TabIndex = 20;
            this.label16.Text = "分类";
            // 
            // RebateVal
            // 
            this.RebateVal.Location = new System.Drawing.Point(435, 36);
            this.RebateVal.Name = "RebateVal";
            this.RebateVal.Size = new System.Drawing.Size(111, 21);
            this.RebateVal.TabIndex = 23;
            this.RebateVal.Leave += new System.EventHandler(this.RebateVal_Leave);
            // 
            // RebateLabel
            // 
            this.RebateLabel.AutoSize = true;
            this.RebateLabel.Location = new System.Drawing.Point(379, 39);
            this.RebateLabel.Name = "RebateLabel";
            this.RebateLabel.Size = new System.Drawing.Size(53, 12);
            this.RebateLabel.TabIndex = 22;
            this.RebateLabel.Text = "销售折扣";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(55, 161);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(641, 209);
            this.dataGridView1.TabIndex = 24;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.iSupplier);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.RebateVal);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.RebateLabel);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.i_ProClass);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.iTrademar);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.iStyleNo);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.X3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.X2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.X1);
            this.panel1.Controls.Add(this.P3);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.P2);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.P1);
            this.panel1.Controls.Add(this.iPurchasePrice);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.iWholesalePrice);
            this.panel1.Controls.Add(this.iName);
            this.panel1.Controls.Add(this.iSellingPrice);
            this.panel1.Controls.Add(this.btTrademar);
            this.panel1.Controls.Add(this.btSize);
            this.panel1.Controls.Add(this.btStyleNo);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(912, 424);
            this.panel1.TabIndex = 25;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ShowSum);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.IsPrt);
            this.panel2.Location = new System.Drawing.Point(57, 376);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(644, 40);
            this.panel2.TabIndex = 25;
            // 
            // ShowSum
            // 
            this.ShowSum.AutoSize = true;
            this.ShowSum.Location = new System.Drawing.Point(225, 12);
            this.ShowSum.Name = "ShowSum";
            this.ShowSum.Size = new System.Drawing.Size(47, 12);
            this.ShowSum.TabIndex = 10;
            this.ShowSum.Text = "共 0 件";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(323, 17);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(29, 12);
            this.linkLabel1.TabIndex = 104;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "查看";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 103;
            this.label3.Text = "供货";
            // 
            // iSupplier
            // 
            this.iSupplier.Location = new System.Drawing.Point(55, 12);
            this.iSupplier.Name = "iSupplier";
            this.iSupplier.Size = new System.Drawing.Size(262, 21);
            this.iSupplier.TabIndex = 102;
            // 
            // i_ProClass
            // 
            this.i_ProClass.Location = new System.Drawing.Point(55, 40);
            this.i_ProClass.Name = "i_ProClass";
            this.i_ProClass.Size = new System.Drawing.Size(263, 21);
            this.i_ProClass.TabIndex = 21;
            this.i_ProClass.Enter += new System.EventHandler(this.i_ProClass_DropDown);
            // 
            // iName
            // 
            this.iName.Location = new System.Drawing.Point(55, 71);
            this.iName.Name = "iName";
            this.iName.Size = new System.Drawing.Size(263, 21);
            this.iName.TabIndex = 10;
            this.iName.Enter += new System.EventHandler(this.iName_DropDown);
            // 
            // FrmTrademarkInStore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(912, 424);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmTrademarkInStore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "品牌商品入库";
            this.Load += new System.EventHandler(this.FrmTrademarkInStore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.btTrademar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btStyleNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox iTrademar;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox iStyleNo;
        private System.Windows.Forms.TextBox iPurchasePrice;
        private System.Windows.Forms.TextBox iWholesalePrice;
        private System.Windows.Forms.TextBox iSellingPrice;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.PictureBox btTrademar;
        private System.Windows.Forms.PictureBox btStyleNo;
        private System.Windows.Forms.PictureBox btSize;
        private System.Windows.Forms.CheckBox IsPrt;
        private TextBoxEx iName;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox X2;
        private System.Windows.Forms.TextBox X1;
        private System.Windows.Forms.TextBox P2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox P1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox P3;
        private System.Windows.Forms.TextBox X3;
        private System.Windows.Forms.Label label15;
        private TextBoxEx i_ProClass;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox RebateVal;
        private System.Windows.Forms.Label RebateLabel;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label ShowSum;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private TextBoxEx iSupplier;
        private System.Windows.Forms.Label label3;
    }
}

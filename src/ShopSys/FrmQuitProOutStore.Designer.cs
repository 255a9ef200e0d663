namespace ShopSys
{
    partial class FrmQuitProOutStore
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmQuitProOutStore));
            this.btOK = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.StatMsg = new System.Windows.Forms.Label();
            this.BarCode = new InputBarCode();
            this.SearchPro = new System.Windows.Forms.PictureBox();
            this.cSupplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cBar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStyle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRemark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isAllOut = new System.Windows.Forms.CheckBox();
            this.isPrt = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchPro)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(98, 3);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(75, 26);
            this.btOK.TabIndex = 1;
            this.btOK.Text = "确定出库";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cSupplier,
            this.cBar,
            this.cName,
            this.cStyle,
            this.cCount,
            this.cPrice,
            this.cSum,
            this.cRemark});
            this.dataGridView1.Location = new System.Drawing.Point(5, 45);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(932, 474);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_UserDeletedRow);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.isAllOut);
            this.panel1.Controls.Add(this.SearchPro);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.StatMsg);
            this.panel1.Controls.Add(this.BarCode);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(949, 531);
            this.panel1.TabIndex = 3;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "扫条码";
            // 
            // StatMsg
            // 
            this.StatMsg.AutoSize = true;
            this.StatMsg.Location = new System.Drawing.Point(404, 15);
            this.StatMsg.Name = "StatMsg";
            this.StatMsg.Size = new System.Drawing.Size(47, 12);
            this.StatMsg.TabIndex = 2;
            this.StatMsg.Text = "StatMsg";
            // 
            // BarCode
            // 
            this.BarCode.BackColor = System.Drawing.Color.White;
            this.BarCode.Location = new System.Drawing.Point(54, 11);
            this.BarCode.Name = "BarCode";
            this.BarCode.Size = new System.Drawing.Size(214, 21);
            this.BarCode.TabIndex = 0;
            this.BarCode.InputEnter += new InputBarCode.Input_Enter(this.BarCode_InputEnter);
            // 
            // SearchPro
            // 
            this.SearchPro.BackColor = System.Drawing.Color.White;
            this.SearchPro.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SearchPro.Image = ((System.Drawing.Image)(resources.GetObject("SearchPro.Image")));
            this.SearchPro.Location = new System.Drawing.Point(250, 14);
            this.SearchPro.Name = "SearchPro";
            this.SearchPro.Padding = new System.Windows.Forms.Padding(1);
            this.SearchPro.Size = new System.Drawing.Size(14, 14);
            this.SearchPro.TabIndex = 20;
            this.SearchPro.TabStop = false;
            this.SearchPro.Click += new System.EventHandler(this.SearchPro_Click);
            // 
            // cSupplier
            // 
            this.cSupplier.HeaderText = "供货商";
            this.cSupplier.Name = "cSupplier";
            this.cSupplier.ReadOnly = true;
            // 
            // cBar
            // 
            this.cBar.HeaderText = "条码";
            this.cBar.Name = "cBar";
            this.cBar.ReadOnly = true;
            // 
            // cName
            // 
            this.cName.HeaderText = "名称";
            this.cName.Name = "cName";
            this.cName.ReadOnly = true;
            // 
            // cStyle
            // 
            this.cStyle.HeaderText = "款号";
            this.cStyle.Name = "cStyle";
            this.cStyle.ReadOnly = true;
            // 
            // cCount
            // 
            this.cCount.HeaderText = "数量";
            this.cCount.Name = "cCount";
            // 
            // cPrice
            // 
            this.cPrice.HeaderText = "进价";
            this.cPrice.Name = "cPrice";
            this.cPrice.ReadOnly = true;
            // 
            // cSum
            // 
            this.cSum.HeaderText = "小计";
            this.cSum.Name = "cSum";
            this.cSum.ReadOnly = true;
            // 
            // cRemark
            // 
            this.cRemark.HeaderText = "备注";
            this.cRemark.Name = "cRemark";
            // 
            // isAllOut
            // 
            this.isAllOut.AutoSize = true;
            this.isAllOut.Location = new System.Drawing.Point(286, 13);
            this.isAllOut.Name = "isAllOut";
            this.isAllOut.Size = new System.Drawing.Size(108, 16);
            this.isAllOut.TabIndex = 21;
            this.isAllOut.Text = "每条码全部出库";
            this.isAllOut.UseVisualStyleBackColor = true;
            // 
            // isPrt
            // 
            this.isPrt.AutoSize = true;
            this.isPrt.Checked = true;
            this.isPrt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.isPrt.Location = new System.Drawing.Point(3, 9);
            this.isPrt.Name = "isPrt";
            this.isPrt.Size = new System.Drawing.Size(84, 16);
            this.isPrt.TabIndex = 21;
            this.isPrt.Text = "打印出库单";
            this.isPrt.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.isPrt);
            this.panel2.Controls.Add(this.btOK);
            this.panel2.Location = new System.Drawing.Point(605, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(173, 34);
            this.panel2.TabIndex = 22;
            // 
            // FrmQuitProOutStore
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(949, 531);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new System.Drawing.Size(700, 460);
            this.Name = "FrmQuitProOutStore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "退给供货商出库";
            this.Load += new System.EventHandler(this.FrmQuitProOutStore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchPro)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        private InputBarCode BarCode;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label StatMsg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox SearchPro;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cStyle;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSum;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRemark;
        private System.Windows.Forms.CheckBox isAllOut;
        private System.Windows.Forms.CheckBox isPrt;
        private System.Windows.Forms.Panel panel2;
    }
}

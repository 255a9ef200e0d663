using ShopSys._LG;

namespace ShopSys
{
    partial class FrmStore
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
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cBar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cStyle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cClass = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSelling = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cRebateVal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cPurchase = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cWholesale = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSupplier = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cTrademar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_Edit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_InStore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_InStoreBarCode = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_TrademarkInStore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ScanCodeInStore = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_StoreCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_StoreLock = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_StoreChange = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_BatchOutStore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_QuitPro = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_InOutProInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ClsAllStore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ClsStore = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ShowStore = new System.Windows.Forms.ComboBox();
            this.btLoadNew = new System.Windows.Forms.Button();
            this.i_ProClass = new TextBoxEx();
            this.SearchType = new System.Windows.Forms.ComboBox();
            this.i_Name = new TextBoxEx();
            this.btStoreOper = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.i_StyleNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.i_BarCode = new InputBarCode();
            this.label1 = new System.Windows.Forms.Label();
            this.btLoadData = new System.Windows.Forms.Button();
            this.AllCount = new System.Windows.Forms.Label();
            this.outExcel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.cMenu.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cBar,
            this.cName,
            this.cStyle,
            this.cClass,
            this.cSelling,
            this.cRebateVal,
            this.cCount,
            this.cPurchase,
            this.cWholesale,
            this.cSupplier,
            this.cTrademar,
            this.cColor,
            this.cSize});
            this.dataGridView1.ContextMenuStrip = this.cMenu;
            this.dataGridView1.Location = new System.Drawing.Point(3, 41);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(879, 228);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // cBar
            // 
            this.cBar.HeaderText = "条码";
            this.cBar.Name = "cBar";
            // 
            // cName
            // 
            this.cName.HeaderText = "名称";
            this.cName.Name = "cName";
            // 
            // cStyle
            // 
            this.cStyle.HeaderText = "款号";
            this.cStyle.Name = "cStyle";
            // 
            // cClass
            // 
            this.cClass.HeaderText = "分类";
            this.cClass.Name = "cClass";
            // 
            // cSelling
            // 
            this.cSelling.HeaderText = "售价";
            this.cSelling.Name = "cSelling";
            // 
            // cRebateVal
            // 
            this.cRebateVal.HeaderText = "折扣";
            this.cRebateVal.Name = "cRebateVal";
            // 
            // cCount
            // 
            this.cCount.HeaderText = "数量";
            this.cCount.Name = "cCount";
            // 
            // cPurchase
            // 
            this.cPurchase.HeaderText = "进价";
            this.cPurchase.Name = "cPurchase";
            // 
            // cWholesale
            // 
            this.cWholesale.HeaderText = "批发价";
            this.cWholesale.Name = "cWholesale";
            // 
            // cSupplier
            // 
            this.cSupplier.HeaderText = "供货商";
            this.cSupplier.Name = "cSupplier";
            // 
            // cTrademar
            // 
            this.cTrademar.HeaderText = "品牌";
            this.cTrademar.Name = "cTrademar";
            // 
            // cColor
            // 
            this.cColor.HeaderText = "颜色";
            this.cColor.Name = "cColor";
            // 
            // cSize
            // 
            this.cSize.HeaderText = "尺码";
            this.cSize.Name = "cSize";
            // 
            // cMenu
            // 
            this.cMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Edit,
            this.toolStripSeparator3,
            this.tsmi_InStore,
            this.tsmi_InStoreBarCode,
            this.tsmi_TrademarkInStore,
            this.tsmi_ScanCodeInStore,
            this.toolStripSeparator1,
            this.tsmi_StoreCheck,
            this.tsmi_StoreLock,
            this.tsmi_StoreChange,
            this.tsmi_BatchOutStore,
            this.tsmi_QuitPro,
            this.toolStripSeparator2,
            this.tsmi_InOutProInfo,
            this.tsmi_ClsAllStore,
            this.tsmi_ClsStore});
            this.cMenu.Name = "cMenu";
            this.cMenu.Size = new System.Drawing.Size(241, 308);
            this.cMenu.Opening += new System.ComponentModel.CancelEventHandler(this.cMenu_Opening);
            // 
            // tsmi_Edit
            // 
            this.tsmi_Edit.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tsmi_Edit.Name = "tsmi_Edit";
            this.tsmi_Edit.Size = new System.Drawing.Size(240, 22);
            this.tsmi_Edit.Text = "修改商品";
            this.tsmi_Edit.Click += new System.EventHandler(this.tsmi_Edit_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(237, 6);
            // 
            // tsmi_InStore
            // 
            this.tsmi_InStore.Name = "tsmi_InStore";
            this.tsmi_InStore.Size = new System.Drawing.Size(240, 22);
            this.tsmi_InStore.Text = "市场商品入库(条码自动生成)";
            this.tsmi_InStore.Click += new System.EventHandler(this.tsmi_InStore_Click);
            // 
            // tsmi_InStoreBarCode
            // 
            this.tsmi_InStoreBarCode.Name = "tsmi_InStoreBarCode";
            this.tsmi_InStoreBarCode.Size = new System.Drawing.Size(240, 22);
            this.tsmi_InStoreBarCode.Text = "手动输入条码入库";
            this.tsmi_InStoreBarCode.Click += new System.EventHandler(this.tsmi_InStoreBarCode_Click);
            // 
            // tsmi_TrademarkInStore
            // 
            this.tsmi_TrademarkInStore.Name = "tsmi_TrademarkInStore";
            this.tsmi_TrademarkInStore.Size = new System.Drawing.Size(240, 22);
            this.tsmi_TrademarkInStore.Text = "品牌商品入库";
            this.tsmi_TrademarkInStore.Click += new System.EventHandler(this.tsmi_TrademarkInStore_Click);
            // 
            // tsmi_ScanCodeInStore
            // 
            this.tsmi_ScanCodeInStore.Name = "tsmi_ScanCodeInStore";
            this.tsmi_ScanCodeInStore.Size = new System.Drawing.Size(240, 22);
            this.tsmi_ScanCodeInStore.Text = "直接扫码入库(已导入商品信息)";
            this.tsmi_ScanCodeInStore.Click += new System.EventHandler(this.tsmi_ScanCodeInStore_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(237, 6);
            // 
            // tsmi_StoreCheck
            // 
            this.tsmi_StoreCheck.Name = "tsmi_StoreCheck";
            this.tsmi_StoreCheck.Size = new System.Drawing.Size(240, 22);
            this.tsmi_StoreCheck.Text = "库存盘点";
            this.tsmi_StoreCheck.Click += new System.EventHandler(this.tsmi_StoreCheck_Click);
            // 
            // tsmi_StoreLock
            // 
            this.tsmi_StoreLock.Name = "tsmi_StoreLock";
            this.tsmi_StoreLock.Size = new System.Drawing.Size(240, 22);
            this.tsmi_StoreLock.Text = "扫条码查看库存";
            this.tsmi_StoreLock.Click += new System.EventHandler(this.tsmi_StoreLock_Click);
            // 
            // tsmi_StoreChange
            // 
            this.tsmi_StoreChange.Name = "tsmi_StoreChange";
            this.tsmi_StoreChange.Size = new System.Drawing.Size(240, 22);
            this.tsmi_StoreChange.Text = "库存调整";
            this.tsmi_StoreChange.Click += new System.EventHandler(this.tsmi_StoreChange_Click);
            // 
            // tsmi_BatchOutStore
            // 
            this.tsmi_BatchOutStore.Name = "tsmi_BatchOutStore";
            this.tsmi_BatchOutStore.Size = new System.Drawing.Size(240, 22);
            this.tsmi_BatchOutStore.Text = "批量出库";
            this.tsmi_BatchOutStore.Click += new System.EventHandler(this.tsmi_BatchOutStore_Click);
            // 
            // tsmi_QuitPro
            // 
            this.tsmi_QuitPro.Name = "tsmi_QuitPro";
            this.tsmi_QuitPro.Size = new System.Drawing.Size(240, 22);
            this.tsmi_QuitPro.Text = "退货到供货商出库";
            this.tsmi_QuitPro.Click += new System.EventHandler(this.tsmi_QuitPro_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(237, 6);
            // 
            // tsmi_InOutProInfo
            // 
            this.tsmi_InOutProInfo.Name = "tsmi_InOutProInfo";
            this.tsmi_InOutProInfo.Size = new System.Drawing.Size(240, 22);
            this.tsmi_InOutProInfo.Text = "导入/导出产品信息";
            this.tsmi_InOutProInfo.Click += new System.EventHandler(this.tsmi_InOutProInfo_Click);
            // 
            // tsmi_ClsAllStore
            // 
            this.tsmi_ClsAllStore.Name = "tsmi_ClsAllStore";
            this.tsmi_ClsAllStore.Size = new System.Drawing.Size(240, 22);
            this.tsmi_ClsAllStore.Text = "清除所有商品库存数";
            this.tsmi_ClsAllStore.Click += new System.EventHandler(this.tsmi_ClsAllStore_Click);
            // 
            // tsmi_ClsStore
            // 
            this.tsmi_ClsStore.Name = "tsmi_ClsStore";
            this.tsmi_ClsStore.Size = new System.Drawing.Size(240, 22);
            this.tsmi_ClsStore.Text = "从库存中清除";
            this.tsmi_ClsStore.Click += new System.EventHandler(this.tsmi_ClsStore_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.outExcel);
            this.panel1.Controls.Add(this.ShowStore);
            this.panel1.Controls.Add(this.btLoadNew);
            this.panel1.Controls.Add(this.i_ProClass);
            this.panel1.Controls.Add(this.SearchType);
            this.panel1.Controls.Add(this.i_Name);
            this.panel1.Controls.Add(this.btStoreOper);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.i_StyleNo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.i_BarCode);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btLoadData);
            this.panel1.Controls.Add(this.AllCount);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1080, 399);
            this.panel1.TabIndex = 1;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // ShowStore
            // 
            this.ShowStore.FormattingEnabled = true;
            this.ShowStore.Items.AddRange(new object[] {
            "可售",
            "正数",
            "全部"});
            this.ShowStore.Location = new System.Drawing.Point(656, 10);
            this.ShowStore.Name = "ShowStore";
            this.ShowStore.Size = new System.Drawing.Size(52, 20);
            this.ShowStore.TabIndex = 13;
            // 
            // btLoadNew
            // 
            this.btLoadNew.Location = new System.Drawing.Point(839, 9);
            this.btLoadNew.Name = "btLoadNew";
            this.btLoadNew.Size = new System.Drawing.Size(43, 23);
            this.btLoadNew.TabIndex = 12;
            this.btLoadNew.Text = "重置";
            this.btLoadNew.UseVisualStyleBackColor = true;
            this.btLoadNew.Click += new System.EventHandler(this.btLoadNew_Click);
            // 
            // i_ProClass
            // 
            this.i_ProClass.Location = new System.Drawing.Point(419, 10);
            this.i_ProClass.Name = "i_ProClass";
            this.i_ProClass.Size = new System.Drawing.Size(82, 21);
            this.i_ProClass.TabIndex = 11;
            this.i_ProClass.Enter += new System.EventHandler(this.i_ProClass_DropDown);
            // 
            // SearchType
            // 
            this.SearchType.FormattingEnabled = true;
            this.SearchType.Items.AddRange(new object[] {
            "同款",
            "同色",
            "同码"});
            this.SearchType.Location = new System.Drawing.Point(714, 10);
            this.SearchType.Name = "SearchType";
            this.SearchType.Size = new System.Drawing.Size(60, 20);
            this.SearchType.TabIndex = 10;
            // 
            // i_Name
            // 
            this.i_Name.Location = new System.Drawing.Point(539, 10);
            this.i_Name.Name = "i_Name";
            this.i_Name.Size = new System.Drawing.Size(111, 21);
            this.i_Name.TabIndex = 8;
            this.i_Name.Enter += new System.EventHandler(this.i_Name_DropDown);
            // 
            // btStoreOper
            // 
            this.btStoreOper.BackColor = System.Drawing.Color.Silver;
            this.btStoreOper.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btStoreOper.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btStoreOper.Location = new System.Drawing.Point(3, 8);
            this.btStoreOper.Name = "btStoreOper";
            this.btStoreOper.Size = new System.Drawing.Size(72, 24);
            this.btStoreOper.TabIndex = 7;
            this.btStoreOper.Text = "库存操作";
            this.btStoreOper.UseVisualStyleBackColor = false;
            this.btStoreOper.Click += new System.EventHandler(this.btStoreOper_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(388, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "分类";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(508, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "名称";
            // 
            // i_StyleNo
            // 
            this.i_StyleNo.Location = new System.Drawing.Point(283, 10);
            this.i_StyleNo.Name = "i_StyleNo";
            this.i_StyleNo.Size = new System.Drawing.Size(97, 21);
            this.i_StyleNo.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(252, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 5;
            this.label2.Text = "款号";
            // 
            // i_BarCode
            // 
            this.i_BarCode.Location = new System.Drawing.Point(111, 10);
            this.i_BarCode.Name = "i_BarCode";
            this.i_BarCode.Size = new System.Drawing.Size(132, 21);
            this.i_BarCode.TabIndex = 4;
            this.i_BarCode.InputEnter += new InputBarCode.Input_Enter(this.i_BarCode_InputEnter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(76, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 3;
            this.label1.Text = "条码";
            // 
            // btLoadData
            // 
            this.btLoadData.Location = new System.Drawing.Point(780, 9);
            this.btLoadData.Name = "btLoadData";
            this.btLoadData.Size = new System.Drawing.Size(43, 23);
            this.btLoadData.TabIndex = 2;
            this.btLoadData.Text = "查找";
            this.btLoadData.UseVisualStyleBackColor = true;
            this.btLoadData.Click += new System.EventHandler(this.btLoadData_Click);
            // 
            // AllCount
            // 
            this.AllCount.AutoSize = true;
            this.AllCount.Location = new System.Drawing.Point(12, 284);
            this.AllCount.Name = "AllCount";
            this.AllCount.Size = new System.Drawing.Size(41, 12);
            this.AllCount.TabIndex = 1;
            this.AllCount.Text = "总件数";
            // 
            // outExcel
            // 
            this.outExcel.AutoSize = true;
            this.outExcel.Location = new System.Drawing.Point(888, 13);
            this.outExcel.Name = "outExcel";
            this.outExcel.Size = new System.Drawing.Size(59, 12);
            this.outExcel.TabIndex = 14;
            this.outExcel.TabStop = true;
            this.outExcel.Text = "导出Excel";
            this.outExcel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.outExcel_LinkClicked);
            // 
            // FrmStore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.ClientSize = new System.Drawing.Size(1080, 399);
            this.Controls.Add(this.panel1);
            this.Name = "FrmStore";
            this.Text = "库存查看";
            this.Load += new System.EventHandler(this.FrmStore_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.cMenu.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label AllCount;
        private System.Windows.Forms.Button btLoadData;
        private InputBarCode i_BarCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox i_StyleNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btStoreOper;
        private System.Windows.Forms.ContextMenuStrip cMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmi_InStore;
        private System.Windows.Forms.ToolStripMenuItem tsmi_StoreCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmi_StoreChange;
        private System.Windows.Forms.ToolStripMenuItem tsmi_StoreLock;
        private System.Windows.Forms.ToolStripMenuItem tsmi_InStoreBarCode;
        private TextBoxEx i_Name;
        private System.Windows.Forms.ToolStripMenuItem tsmi_BatchOutStore;
        private System.Windows.Forms.ToolStripMenuItem tsmi_InOutProInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ScanCodeInStore;
        private System.Windows.Forms.ToolStripMenuItem tsmi_TrademarkInStore;
        private System.Windows.Forms.ComboBox SearchType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private TextBoxEx i_ProClass;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btLoadNew;
        private System.Windows.Forms.ComboBox ShowStore;
        private System.Windows.Forms.DataGridViewTextBoxColumn cBar;
        private System.Windows.Forms.DataGridViewTextBoxColumn cName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cStyle;
        private System.Windows.Forms.DataGridViewTextBoxColumn cClass;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSelling;
        private System.Windows.Forms.DataGridViewTextBoxColumn cRebateVal;
        private System.Windows.Forms.DataGridViewTextBoxColumn cCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn cPurchase;
        private System.Windows.Forms.DataGridViewTextBoxColumn cWholesale;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSupplier;
        private System.Windows.Forms.DataGridViewTextBoxColumn cTrademar;
        private System.Windows.Forms.DataGridViewTextBoxColumn cColor;
        private System.Windows.Forms.DataGridViewTextBoxColumn cSize;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Edit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ClsStore;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ClsAllStore;
        private System.Windows.Forms.ToolStripMenuItem tsmi_QuitPro;
        private System.Windows.Forms.LinkLabel outExcel;
    }
}

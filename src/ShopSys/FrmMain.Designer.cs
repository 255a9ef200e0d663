namespace ShopSys
{
    partial class FrmMain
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.paneLMain = new System.Windows.Forms.Panel();
            this.BirthdayIco = new System.Windows.Forms.PictureBox();
            this.LogoPanel = new System.Windows.Forms.Panel();
            this.s_Reg = new System.Windows.Forms.Label();
            this.qqLink = new System.Windows.Forms.LinkLabel();
            this.LogoPic = new System.Windows.Forms.PictureBox();
            this.TelInfo = new System.Windows.Forms.Label();
            this.LinkPanel = new System.Windows.Forms.Panel();
            this.weixinLink = new System.Windows.Forms.LinkLabel();
            this.label2 = new System.Windows.Forms.Label();
            this.s_Oper = new System.Windows.Forms.Label();
            this.panelFrm = new System.Windows.Forms.Panel();
            this.FrmColPanel = new System.Windows.Forms.Panel();
            this.btOrder = new ImgButton();
            this.btQuit = new ImgButton();
            this.btSysSetup = new ImgButton();
            this.btDataBak = new ImgButton();
            this.btMember = new ImgButton();
            this.btStore = new ImgButton();
            this.btSell = new ImgButton();
            this.paneLMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BirthdayIco)).BeginInit();
            this.LogoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).BeginInit();
            this.LinkPanel.SuspendLayout();
            this.panelFrm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSysSetup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDataBak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMember)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btStore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSell)).BeginInit();
            this.SuspendLayout();
            // 
            // paneLMain
            // 
            this.paneLMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.paneLMain.Controls.Add(this.BirthdayIco);
            this.paneLMain.Controls.Add(this.btOrder);
            this.paneLMain.Controls.Add(this.btQuit);
            this.paneLMain.Controls.Add(this.btSysSetup);
            this.paneLMain.Controls.Add(this.btDataBak);
            this.paneLMain.Controls.Add(this.btMember);
            this.paneLMain.Controls.Add(this.btStore);
            this.paneLMain.Controls.Add(this.btSell);
            this.paneLMain.Controls.Add(this.LogoPanel);
            this.paneLMain.Controls.Add(this.LinkPanel);
            this.paneLMain.Controls.Add(this.s_Oper);
            this.paneLMain.Controls.Add(this.panelFrm);
            this.paneLMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paneLMain.Location = new System.Drawing.Point(0, 0);
            this.paneLMain.Name = "paneLMain";
            this.paneLMain.Size = new System.Drawing.Size(774, 512);
            this.paneLMain.TabIndex = 1;
            this.paneLMain.SizeChanged += new System.EventHandler(this.paneLMain_SizeChanged);
            this.paneLMain.Paint += new System.Windows.Forms.PaintEventHandler(this.paneLMain_Paint);
            // 
            // BirthdayIco
            // 
            this.BirthdayIco.Image = ((System.Drawing.Image)(resources.GetObject("BirthdayIco.Image")));
            this.BirthdayIco.Location = new System.Drawing.Point(276, 14);
            this.BirthdayIco.Name = "BirthdayIco";
            this.BirthdayIco.Size = new System.Drawing.Size(14, 14);
            this.BirthdayIco.TabIndex = 7;
            this.BirthdayIco.TabStop = false;
            this.BirthdayIco.Visible = false;
            // 
            // LogoPanel
            // 
            this.LogoPanel.Controls.Add(this.s_Reg);
            this.LogoPanel.Controls.Add(this.qqLink);
            this.LogoPanel.Controls.Add(this.LogoPic);
            this.LogoPanel.Controls.Add(this.TelInfo);
            this.LogoPanel.Location = new System.Drawing.Point(548, 2);
            this.LogoPanel.Name = "LogoPanel";
            this.LogoPanel.Size = new System.Drawing.Size(214, 55);
            this.LogoPanel.TabIndex = 5;
            // 
            // s_Reg
            // 
            this.s_Reg.AutoSize = true;
            this.s_Reg.BackColor = System.Drawing.Color.Transparent;
            this.s_Reg.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.s_Reg.ForeColor = System.Drawing.Color.Black;
            this.s_Reg.Location = new System.Drawing.Point(147, 19);
            this.s_Reg.Name = "s_Reg";
            this.s_Reg.Size = new System.Drawing.Size(41, 12);
            this.s_Reg.TabIndex = 3;
            this.s_Reg.Text = "正式版";
            // 
            // qqLink
            // 
            this.qqLink.AutoSize = true;
            this.qqLink.Location = new System.Drawing.Point(132, 41);
            this.qqLink.Name = "qqLink";
            this.qqLink.Size = new System.Drawing.Size(65, 12);
            this.qqLink.TabIndex = 1;
            this.qqLink.TabStop = true;
            this.qqLink.Text = "10000000";
            this.qqLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.qqLink_LinkClicked);
            // 
            // LogoPic
            // 
            this.LogoPic.Image = ((System.Drawing.Image)(resources.GetObject("LogoPic.Image")));
            this.LogoPic.Location = new System.Drawing.Point(1, -1);
            this.LogoPic.Name = "LogoPic";
            this.LogoPic.Size = new System.Drawing.Size(205, 40);
            this.LogoPic.TabIndex = 0;
            this.LogoPic.TabStop = false;
            // 
            // TelInfo
            // 
            this.TelInfo.AutoSize = true;
            this.TelInfo.Location = new System.Drawing.Point(3, 41);
            this.TelInfo.Name = "TelInfo";
            this.TelInfo.Size = new System.Drawing.Size(131, 12);
            this.TelInfo.TabIndex = 0;
            this.TelInfo.Text = "Tel：10000000000  QQ:";
            // 
            // LinkPanel
            // 
            this.LinkPanel.Controls.Add(this.weixinLink);
            this.LinkPanel.Controls.Add(this.label2);
            this.LinkPanel.Location = new System.Drawing.Point(362, 334);
            this.LinkPanel.Name = "LinkPanel";
            this.LinkPanel.Size = new System.Drawing.Size(170, 21);
            this.LinkPanel.TabIndex = 4;
            this.LinkPanel.Visible = false;
            // 
            // weixinLink
            // 
            this.weixinLink.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.weixinLink.AutoSize = true;
            this.weixinLink.Location = new System.Drawing.Point(3, 2);
            this.weixinLink.Name = "weixinLink";
            this.weixinLink.Size = new System.Drawing.Size(65, 12);
            this.weixinLink.TabIndex = 1;
            this.weixinLink.TabStop = true;
            this.weixinLink.Text = "微信二维码";
            this.weixinLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.weixinLink_LinkClicked);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(74, 2);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "QQ：";
            // 
            // s_Oper
            // 
            this.s_Oper.AutoSize = true;
            this.s_Oper.Location = new System.Drawing.Point(5, 345);
            this.s_Oper.Name = "s_Oper";
            this.s_Oper.Size = new System.Drawing.Size(53, 12);
            this.s_Oper.TabIndex = 2;
            this.s_Oper.Text = "操作员：";
            // 
            // panelFrm
            // 
            this.panelFrm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this.panelFrm.Controls.Add(this.FrmColPanel);
            this.panelFrm.Location = new System.Drawing.Point(3, 62);
            this.panelFrm.Name = "panelFrm";
            this.panelFrm.Padding = new System.Windows.Forms.Padding(1);
            this.panelFrm.Size = new System.Drawing.Size(691, 268);
            this.panelFrm.TabIndex = 1;
            // 
            // FrmColPanel
            // 
            this.FrmColPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.FrmColPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FrmColPanel.Location = new System.Drawing.Point(1, 1);
            this.FrmColPanel.Name = "FrmColPanel";
            this.FrmColPanel.Size = new System.Drawing.Size(689, 266);
            this.FrmColPanel.TabIndex = 0;
            // 
            // btOrder
            // 
            this.btOrder.Image = PicBT.A0;
            this.btOrder.ImageDown = PicBT.A1;
            this.btOrder.ImageEnter = PicBT.A2;
            this.btOrder.ImageLeave = PicBT.A0;
            this.btOrder.isDown = false;
            this.btOrder.isEnabled = true;
            this.btOrder.Location = new System.Drawing.Point(6, 6);
            this.btOrder.Name = "btOrder";
            this.btOrder.Size = new System.Drawing.Size(68, 50);
            this.btOrder.TabIndex = 6;
            this.btOrder.TabStop = false;
            this.btOrder.Click += new System.EventHandler(this.btOrder_Click);
            // 
            // btQuit
            // 
            this.btQuit.Image = PicBT.G0;
            this.btQuit.ImageDown = PicBT.G1;
            this.btQuit.ImageEnter = PicBT.G2;
            this.btQuit.ImageLeave = PicBT.G0;
            this.btQuit.isDown = false;
            this.btQuit.isEnabled = true;
            this.btQuit.Location = new System.Drawing.Point(455, 7);
            this.btQuit.Name = "btQuit";
            this.btQuit.Size = new System.Drawing.Size(68, 50);
            this.btQuit.TabIndex = 6;
            this.btQuit.TabStop = false;
            this.btQuit.Click += new System.EventHandler(this.btQuit_Click);
            // 
            // btSysSetup
            // 
            this.btSysSetup.Image = PicBT.F0;
            this.btSysSetup.ImageDown = PicBT.F1;
            this.btSysSetup.ImageEnter = PicBT.F2;
            this.btSysSetup.ImageLeave = PicBT.F0;
            this.btSysSetup.isDown = false;
            this.btSysSetup.isEnabled = true;
            this.btSysSetup.Location = new System.Drawing.Point(381, 6);
            this.btSysSetup.Name = "btSysSetup";
            this.btSysSetup.Size = new System.Drawing.Size(68, 50);
            this.btSysSetup.TabIndex = 6;
            this.btSysSetup.TabStop = false;
            this.btSysSetup.Click += new System.EventHandler(this.btSysSetup_Click);
            // 
            // btDataBak
            // 
            this.btDataBak.Image = PicBT.E0;
            this.btDataBak.ImageDown = PicBT.E1;
            this.btDataBak.ImageEnter = PicBT.E2;
            this.btDataBak.ImageLeave = PicBT.E0;
            this.btDataBak.isDown = false;
            this.btDataBak.isEnabled = true;
            this.btDataBak.Location = new System.Drawing.Point(306, 6);
            this.btDataBak.Name = "btDataBak";
            this.btDataBak.Size = new System.Drawing.Size(68, 50);
            this.btDataBak.TabIndex = 6;
            this.btDataBak.TabStop = false;
            this.btDataBak.Click += new System.EventHandler(this.btDataBak_Click);
            // 
            // btMember
            // 
            this.btMember.Image = PicBT.D0;
            this.btMember.ImageDown = PicBT.D1;
            this.btMember.ImageEnter = PicBT.D2;
            this.btMember.ImageLeave = PicBT.D0;
            this.btMember.isDown = false;
            this.btMember.isEnabled = true;
            this.btMember.Location = new System.Drawing.Point(231, 6);
            this.btMember.Name = "btMember";
            this.btMember.Size = new System.Drawing.Size(68, 50);
            this.btMember.TabIndex = 6;
            this.btMember.TabStop = false;
            this.btMember.Click += new System.EventHandler(this.btMember_Click);
            // 
            // btStore
            // 
            this.btStore.Image = PicBT.C0;
            this.btStore.ImageDown = PicBT.C1;
            this.btStore.ImageEnter = PicBT.C2;
            this.btStore.ImageLeave = PicBT.C0;
            this.btStore.isDown = false;
            this.btStore.isEnabled = true;
            this.btStore.Location = new System.Drawing.Point(156, 6);
            this.btStore.Name = "btStore";
            this.btStore.Size = new System.Drawing.Size(68, 50);
            this.btStore.TabIndex = 6;
            this.btStore.TabStop = false;
            this.btStore.Click += new System.EventHandler(this.btStore_Click);
            // 
            // btSell
            // 
            this.btSell.Image = PicBT.B0;
            this.btSell.ImageDown = PicBT.B1;
            this.btSell.ImageEnter = PicBT.B2;
            this.btSell.ImageLeave = PicBT.B0;
            this.btSell.isDown = false;
            this.btSell.isEnabled = true;
            this.btSell.Location = new System.Drawing.Point(81, 6);
            this.btSell.Name = "btSell";
            this.btSell.Size = new System.Drawing.Size(68, 50);
            this.btSell.TabIndex = 6;
            this.btSell.TabStop = false;
            this.btSell.Click += new System.EventHandler(this.btSell_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 512);
            this.Controls.Add(this.paneLMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(780, 530);
            this.Name = "FrmMain";
            this.Text = "加载中...";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.paneLMain.ResumeLayout(false);
            this.paneLMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BirthdayIco)).EndInit();
            this.LogoPanel.ResumeLayout(false);
            this.LogoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LogoPic)).EndInit();
            this.LinkPanel.ResumeLayout(false);
            this.LinkPanel.PerformLayout();
            this.panelFrm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSysSetup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btDataBak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btMember)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btStore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btSell)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel paneLMain;
        private System.Windows.Forms.Panel FrmColPanel;
        private System.Windows.Forms.Panel panelFrm;
        private System.Windows.Forms.Label s_Oper;
        private System.Windows.Forms.Label s_Reg;
        private System.Windows.Forms.Panel LinkPanel;
        private System.Windows.Forms.LinkLabel weixinLink;
        private System.Windows.Forms.LinkLabel qqLink;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label TelInfo;
        private System.Windows.Forms.Panel LogoPanel;
        private System.Windows.Forms.PictureBox LogoPic;
        private ImgButton btSell;
        private ImgButton btOrder;
        private ImgButton btSysSetup;
        private ImgButton btDataBak;
        private ImgButton btMember;
        private ImgButton btStore;
        private ImgButton btQuit;
        private System.Windows.Forms.PictureBox BirthdayIco;
    }
}

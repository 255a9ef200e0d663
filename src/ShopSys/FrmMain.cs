/*
 * Hosts the shop system's main window: the constructor runs startup checks and a login dialog
 * before any control is built, then Load backs up the database, registers the F1 hotkey and opens
 * the order page. Each toolbar button embeds one page form inside FrmColPanel, or brings the
 * existing one forward, so there is at most one page per name. paneLMain_SizeChanged lays
 * everything out and stretches every embedded page to fill the panel. Closing either minimizes the
 * window or goes through Quit, which backs up again, unregisters the hotkey and ends the process.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

using ShopSys._LG;

namespace ShopSys
{
    public partial class FrmMain : Form
    {
        public FrmMain()
        {
            // Startup steps run in a fixed order, all before InitializeComponent, so an exit here
            // never builds the form's controls.
            myLog.CheckOut();
            // OpenOrCreate keeps an existing Pro.ico and writes the icon bytes over it from the
            // start.
            FileStream LocalIco = new FileStream(mySub.Root("Pro.ico"), FileMode.OpenOrCreate);
            ResX.ProUser.Save(LocalIco);
            LocalIco.Close();

            ShortcutLink.Create();

            // Only when CheckVer returns false is the user asked; accepting starts the download
            // and ends the process at once.
            if (!UpdateVer.CheckVer())
                if (MessageBox.Show("已检查到新版本，是否升级?", "升级提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    UpdateVer.UpdateDown();
                    Environment.Exit(0);
                }

            // The login dialog is modal, so the constructor waits here until it closes.
            FrmLogin frmLogin = new FrmLogin(0);
            frmLogin.ShowDialog();

            // A UserID below 1 is treated as a failed or cancelled login and the process exits
            // before any window appears.
            if (Program.SysLogin.UserID < 1)
                Environment.Exit(0);

            InitializeComponent();
            // Replaces the icon that InitializeComponent loaded from resources.
            Icon = Program.ICO;
        }

        //注册快捷键
        public void RegHotKey()
        {
            // Id 100 must match the id in UnRegHotKey and the "100" case in ProcessHotkey; the
            // three are paired by this number alone.
            myHotKey.RegHotKey(this.Handle, 100, new HotKeys("F1"));
        }

        //注销快捷键
        public void UnRegHotKey()
        {
            myHotKey.UnRegHotKey(this.Handle, 100);
        }

        protected override void WndProc(ref Message m)
        {
            // Win32 message number for a registered hotkey press.
            const int WM_HOTKEY = 0x0312;

            switch (m.Msg)
            {
                case WM_HOTKEY:
                    ProcessHotkey(m);
                    break;
            }

            // Every message, hotkeys included, still goes to the base handler.
            base.WndProc(ref m);
        }

        //接收快捷键按下事件
        void ProcessHotkey(Message m)
        {
            IntPtr id = m.WParam;
            // WParam holds the id given at registration, compared here as text.
            switch (id.ToString())
            {
                case "100":
                    ShowForm();
                    break;
            }
        }

        //全局快捷键
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            switch (keyData)
            {              
                case System.Windows.Forms.Keys.Escape:
                    // Escape restores the window and opens or focuses the order page; the key
                    // still continues through normal processing below.
                    ShowForm();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            // A backup is taken at every start, as well as at Quit.
            DataBak();

            RegHotKey();

            SetShowOperMan("已交班");

            Program.SoftReg = true;

            // The registration check decides the edition label beside the logo.
            Program.SoftReg = SoftReg.IsReg();
            s_Reg.Text = Program.SoftReg ? "正式版" : "未注册";

            // Opens the order page as the starting page, with sender and args left null.
            bOrder_Click(null, null);

            // The ad loader runs on its own thread so Load does not wait for it.
            System.Threading.Thread ad = new System.Threading.Thread(mySoftAD.Load);
            ad.Start();

            if (Member.BirthdayCount() > 0)
                BirthdayIco.Visible = true;

            // mySoftInfo.Get() is called once per value; index 0 feeds the phone label and index 1
            // the QQ link.
            TelInfo.Text = string.Format("TEL:{0}  QQ:", mySoftInfo.Get()[0]);
            qqLink.Text = mySoftInfo.Get()[1];
        }

        #region 面板调整
        private void paneLMain_SizeChanged(object sender, EventArgs e)
        {
            // At the designer size 774x512 the frame becomes 768x426; the 86 pixels taken from the
            // height leave room for the toolbar above and the status line below.
            panelFrm.Width = paneLMain.Width - 6;
            panelFrm.Height = paneLMain.Height - 86;

            s_Oper.Top = paneLMain.Height - 20;

            LinkPanel.Top = paneLMain.Height - 22;
            LinkPanel.Left = panelFrm.Width - LinkPanel.Width;
            
            // Keeps the logo block pinned near the right edge whatever the width.
            LogoPanel.Left = paneLMain.Width - 200;

            // Embedded pages are not docked, so each one is stretched by hand to the inner panel's
            // size.
            for (int i = 0; i < FrmColPanel.Controls.Count; i++)
            {
                FrmColPanel.Controls[i].Width = FrmColPanel.Width;
                FrmColPanel.Controls[i].Height = FrmColPanel.Height;
            }
        }
        #endregion

        //判断子窗口是否打开
        bool FindFrmColPanelForm(string name)
        {
            // Searches only FrmColPanel's direct children by Name, which is why every page sets
            // Name when it is added.
            Control[] c = FrmColPanel.Controls.Find(name, false);
            if (c.Length > 0)
            {
                c[0].BringToFront();

                this.Text = c[0].Text + " -- " + Program.SysLogin.ShopName;
                
                if (name == "FrmOrder")
                {
                    // An existing order page gets input focus again each time it is shown.
                    FrmOrder f = (FrmOrder)c[0];
                    f.GetInputFocus();
                }

                if (name == "FrmSell")
                {
                    FrmSell f = (FrmSell)c[0];
                    // An existing sales page reloads its order data each time it is brought
                    // forward.
                    f.LoadOrderPage();
                }

                // True tells the caller the page already exists and must not be created again.
                return true;
            }
            return false;
        }

        //显示主窗口
        private void ShowForm()
        {
            this.Show();
            WindowState = FormWindowState.Maximized;
            Activate();

            // Restoring the window always lands on the order page.
            bOrder_Click(null, null);
        }

        public void SetShowOperMan(string state)
        {
            // Only the exact text "当班" gives the on-duty status; any other value, including "离班",
            // shows the handed-over text.
            if (state == "当班")
                s_Oper.Text = string.Format("操作人：{0}   状态：{1}", Program.SysLogin.UserName, "当班 （交班按F6）");
            else
                s_Oper.Text = string.Format("操作人：{0}   状态：{1}", Program.SysLogin.UserName, "已交班 （接班按F5）");
        }

        #region Click
        private void bOrder_Click(object sender, EventArgs e)
        {
            if (FindFrmColPanelForm("FrmOrder"))
                return;

            FrmOrder ChildForm = new FrmOrder();
            // A Form must stop being top level before it can be added to another control's
            // Controls collection.
            ChildForm.TopLevel = false;
            FrmColPanel.Controls.Add(ChildForm);//在容器里添加子窗体

            ChildForm.Name = "FrmOrder";
            ChildForm.Show();
            ChildForm.GetInputFocus();
            ChildForm.BringToFront();
            ChildForm.FormBorderStyle = FormBorderStyle.None;

            this.Text = ChildForm.Text + " -- " + Program.SysLogin.ShopName;

            // Sizes the new page to the panel, since it was created at its own default size.
            paneLMain_SizeChanged(null, null);

            // Only staff logins get a shift check; the result of CheckSuccession(true) picks the
            // status text.
            if (Program.SysLogin.PrivilegeValue == UserPrivilege.Staff)
            {
                if (ChildForm.CheckSuccession(true))
                    SetShowOperMan("当班");
                else
                    SetShowOperMan("离班");
            }
        }

        private void bSell_Click(object sender, EventArgs e)
        {
            if (FindFrmColPanelForm("FrmSell"))
                return;

            FrmSell ChildForm = new FrmSell();
            ChildForm.TopLevel = false;
            FrmColPanel.Controls.Add(ChildForm);//在容器里添加子窗体
            ChildForm.Name = "FrmSell";
            ChildForm.Show();
            ChildForm.BringToFront();
            ChildForm.FormBorderStyle = FormBorderStyle.None;

            this.Text = ChildForm.Text + " -- " + Program.SysLogin.ShopName;

            paneLMain_SizeChanged(null, null);
        }

        private void bStore_Click(object sender, EventArgs e)
        {
            if (FindFrmColPanelForm("FrmStore"))
                return;

            FrmStore ChildForm = new FrmStore();
            ChildForm.TopLevel = false;
            FrmColPanel.Controls.Add(ChildForm);
            ChildForm.Name = "FrmStore";
            ChildForm.Show();
            ChildForm.BringToFront();
            ChildForm.FormBorderStyle = FormBorderStyle.None;

            this.Text = ChildForm.Text + " -- " + Program.SysLogin.ShopName;

            paneLMain_SizeChanged(null, null);
        }

        private void bInStore_Click(object sender, EventArgs e)
        {
            FrmSetup frmSetup = new FrmSetup();
            frmSetup.ShowDialog();
        }

        private void bDataBak_Click(object sender, EventArgs e)
        {
            FrmDataBak FrmData = new FrmDataBak();
            FrmData.Show();
        }

        private void paneLMain_Paint(object sender, PaintEventArgs e)
        {

        }
        private void bMember_Click(object sender, EventArgs e)
        {
            if (FindFrmColPanelForm("FrmMember"))
                return;

            FrmMember ChildForm = new FrmMember();
            ChildForm.TopLevel = false;
            FrmColPanel.Controls.Add(ChildForm);
            ChildForm.Name = "FrmMember";
            ChildForm.Show();
            ChildForm.BringToFront();
            ChildForm.FormBorderStyle = FormBorderStyle.None;

            this.Text = ChildForm.Text + " -- " + Program.SysLogin.ShopName;

            paneLMain_SizeChanged(null, null);
        }
        #endregion 

        private void FrmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A missing setting defaults to "True", so closing quits unless the config holds some
            // other value.
            if (myConfigXml.Get("IsCloseMainWinQuit", "True") == "True")
            {
                Quit();
            }
            else
            {
                this.WindowState = FormWindowState.Minimized;
                // Cancelling the close keeps the process running with the window minimized.
                e.Cancel = true;
            }
        }

        //退出系统
        void Quit()
        {
            // Hiding first makes the window disappear while the backup runs.
            this.Hide();
            DataBak();
            UnRegHotKey();
            mySoftAD.PopupHome();
            // Exit ends the process without any further form events.
            Environment.Exit(0);
        }

        void DataBak()
        {
            // The timestamp name, down to milliseconds, keeps each backup file distinct and starts
            // with an eight-digit yyyyMMdd prefix used for pruning.
            string backFilePath = mySub.Root("DataBak\\" + System.DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".bak");

            FileInfo fi = new FileInfo(backFilePath);
            if (!fi.Directory.Exists)
            {
                fi.Directory.Create();
            }
            else
            {
                FileInfo[] files = fi.Directory.GetFiles();
                // Pruning only runs when the folder already existed and holds more than 30 files,
                // and only older files go, so the count can stay above 30.
                if (files.Length > 30)
                {
                    DateTime tDate = DateTime.Today.AddMonths(-1);
                    // Cutoff is one month before today as a yyyyMMdd integer; integer order then
                    // matches calendar order, so a smaller prefix means an older file.
                    int a = Convert.ToInt32(tDate.ToString("yyyyMMdd"));
                    foreach (FileInfo f in files)
                    {
                        if (f.Name.Length > 8)
                        {
                            int d = myCheck.isInt(f.Name.Substring(0, 8), 0);
                            if (d > 0 && d < a)
                                f.Delete();
                        }
                    }
                }
            }

            string dbName = mySQL.Get(SqlConnItem.Database) ?? "";
            // Doubling "]" keeps the database name inside its brackets and doubling "'" keeps the
            // path inside its string literal; BACKUP DATABASE writes the file on the SQL Server
            // side.
            string sql = "backup database [" + dbName.Replace("]", "]]") + "] to disk='" + backFilePath.Replace("'", "''") + "'";
            mySQL.Exec(sql);

            //删除emf矢量文件
            DirectoryInfo dirInfo = new DirectoryInfo(mySub.Root());
            FileInfo[] filesInfo = dirInfo.GetFiles("*.EMF");
            foreach (FileInfo fileInfo in filesInfo)
            {
                // Each delete is guarded alone, so a locked file does not stop the loop or the
                // backup routine.
                try
                {
                    fileInfo.Delete();
                }
                catch { }
            }
        }

        private void weixinLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            mySoftInfo.OpenWenXin();
        }

        private void qqLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            mySoftInfo.OpenQQ();
        }

        private void btSell_Click(object sender, EventArgs e)
        {
            if (FindFrmColPanelForm("FrmSell"))
                return;

            FrmSell ChildForm = new FrmSell();
            ChildForm.TopLevel = false;
            FrmColPanel.Controls.Add(ChildForm);//在容器里添加子窗体
            ChildForm.Name = "FrmSell";
            ChildForm.Show();
            ChildForm.BringToFront();
            ChildForm.FormBorderStyle = FormBorderStyle.None;

            this.Text = ChildForm.Text + " -- " + Program.SysLogin.ShopName;

            paneLMain_SizeChanged(null, null);
        }

        private void btStore_Click(object sender, EventArgs e)
        {
            if (FindFrmColPanelForm("FrmStore"))
                return;

            FrmStore ChildForm = new FrmStore();
            ChildForm.TopLevel = false;
            FrmColPanel.Controls.Add(ChildForm);
            ChildForm.Name = "FrmStore";
            ChildForm.Show();
            ChildForm.BringToFront();
            ChildForm.FormBorderStyle = FormBorderStyle.None;

            this.Text = ChildForm.Text + " -- " + Program.SysLogin.ShopName;

            paneLMain_SizeChanged(null, null);
        }

        private void btMember_Click(object sender, EventArgs e)
        {
            if (FindFrmColPanelForm("FrmMember"))
                return;

            FrmMember ChildForm = new FrmMember();
            ChildForm.TopLevel = false;
            FrmColPanel.Controls.Add(ChildForm);
            ChildForm.Name = "FrmMember";
            ChildForm.Show();
            ChildForm.BringToFront();
            ChildForm.FormBorderStyle = FormBorderStyle.None;

            this.Text = ChildForm.Text + " -- " + Program.SysLogin.ShopName;

            paneLMain_SizeChanged(null, null);
        }

        private void btDataBak_Click(object sender, EventArgs e)
        {
            // Only admin logins can open the backup window from this button; others get a message
            // instead.
            if (Program.SysLogin.PrivilegeValue == UserPrivilege.Admin)
            {
                FrmDataBak FrmData = new FrmDataBak();
                FrmData.Show();
            }
            else
                MessageBox.Show("您没有权限操作！");
        }

        private void btSysSetup_Click(object sender, EventArgs e)
        {
            FrmSetup frmSetup = new FrmSetup();
            frmSetup.ShowDialog();
        }

        private void btOrder_Click(object sender, EventArgs e)
        {
            if (FindFrmColPanelForm("FrmOrder"))
                return;

            FrmOrder ChildForm = new FrmOrder();
            ChildForm.TopLevel = false;
            FrmColPanel.Controls.Add(ChildForm);//在容器里添加子窗体

            ChildForm.Name = "FrmOrder";
            ChildForm.Show();
            ChildForm.GetInputFocus();
            ChildForm.BringToFront();
            ChildForm.FormBorderStyle = FormBorderStyle.None;

            this.Text = ChildForm.Text + " -- " + Program.SysLogin.ShopName;

            paneLMain_SizeChanged(null, null);

            if (Program.SysLogin.PrivilegeValue == UserPrivilege.Staff)
            {
                if (ChildForm.CheckSuccession(true))
                    SetShowOperMan("当班");
                else
                    SetShowOperMan("离班");
            }
        }

        private void btQuit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确定要退出收银系统吗？", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // A new copy of the executable is started before this instance quits.
                Process.Start(Application.ExecutablePath);
                this.Quit();
            }
        }
    }
}

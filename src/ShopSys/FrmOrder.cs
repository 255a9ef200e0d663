/*
 * Runs the sales order screen, either inside the main window or as a maximized stand-alone till
 * when it has to log the user in itself. A scanned code, a typed search or a search dialog goes
 * through AddPro, which reads the product from ProList and adds a row to dataGridView1. SumMoney
 * then rebuilds the rebate, count, line total, order total and cost from the grid cells. Every
 * grid change must be followed by SumMoney, because SaveOrder and printing read the fields it
 * fills. Settling runs btBalance_Click, then FrmBalance, then SaveOrder(1), which writes OrderInfo
 * and OrderPro, adjusts stock and member points, and clears the form. Parking runs SaveOrder(0),
 * and LoadOrder reopens a parked order.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ShopSys._LG;
using System.Xml.XPath;


namespace ShopSys
{
    /// <summary>
    /// Holds all order state in its own fields and grid. Nothing is shared between instances except
    /// configuration and the database.
    /// </summary>
    public class FrmOrder : System.Windows.Forms.Form
    {



        // 开单页---普通页、Pos页共用操作类
        #region  普通页、Pos页共用操作类

        /// <summary>
        /// 会员折扣
        /// </summary>
        public double MemberRebateVal =1;                            //定义会员折扣
        /// <summary>
        /// 单商品求整
        /// </summary>
        string SellPriceGetInt = myConfigXml.Get("SellPriceGetInt", "不取整");
        /// <summary>
        /// Grand total of the grid's line totals, rebuilt by SumMoney. SaveOrder stores it as
        /// OrderInfo.SumVal and adds it to the member's points.
        /// </summary>
        double SumMoneyValue = 0;                                       //总计金额
        /// <summary>
        /// ID of the last saved order. SaveOrder sets it to 0 first and assigns it only after a
        /// successful write, so 0 tells btBalance_Click that nothing was saved.
        /// </summary>
        int OrderID = 0;                                                //随时更新订单编号
        /// <summary>
        /// 会员储值扣费
        /// </summary>
        bool AccMoneyConsumption = myConfigXml.Get("AccMoneyConsumption", "True") == "True";//会员储值扣费

        /// <summary>
        /// 修改售价权限设置
        /// </summary>
        int EditPriceSetValue;                              //修改售价权限设置
        /// <summary>
        /// 是否可以计算成本值
        /// </summary>
        double SumPurchasePriceX = myCheck.isMoney(myConfigXml.Get("SumPurchasePriceX", "0"), 0);     //是否可以计算成本值
        /// <summary>
        /// Sum of purchase price × count over all rows, rebuilt by SumMoney. It is stored as
        /// CostVal and shown by ShowErr.
        /// </summary>
        double SumPurchasePrice = 0;                                    //总计成本
        #endregion

        //定义成员变量
        #region  定义成员变量

        /// <summary>
        /// 是否是Pos页
        /// </summary>
        public bool IsPos = false;                          //是否是Pos页

        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        /// <summary>
        /// Barcode input box. Its InputEnter, KeyUp and KeyDown events drive both direct adds and
        /// the live search list.
        /// </summary>
        InputBarCode AddProBarCode;
        private TextBox s_OrderID;
        private DataGridView dataGridView1;
        private Panel panel1;
        private Button btBalance;
        private Label VipLabel;
        private Button btOpen;
        private Button btSave;
        private Label showSumInfo;
        private CheckBox IsPrint;
        /// <summary>
        /// Holds the member ID as text. Callers parse it with myCheck.isInt, with 0 as the fallback
        /// meaning no member.
        /// </summary>
        public InputBarCode VipNob;
        private DataGridViewTextBoxColumn cnBar;
        private DataGridViewTextBoxColumn cnName;
        private DataGridViewTextBoxColumn cnSty;
        private DataGridViewTextBoxColumn cnShowPrice;
        private DataGridViewTextBoxColumn cnSellPrice;
        private DataGridViewTextBoxColumn cnRebate;
        private DataGridViewTextBoxColumn cnCount;
        private DataGridViewTextBoxColumn cnSumMoney;
        private TextBox i_Remark;
        private Label RemarkLabel;
        private Label AccMoneyInfo;
        private DataGridViewTextBoxColumn cnSellMan;
        private LinkLabel linkLabel1;
        private Label ShowOperMan;
        /// <summary>
        /// Hidden column that carries each product's purchase price, so cost can be totalled
        /// without querying the database again.
        /// </summary>
        private DataGridViewTextBoxColumn cnPurchasePrice;
        private PictureBox SearchM;
        private PictureBox SearchPro;
        /// <summary>
        /// Label that ShowErr toggles between empty and a string that encodes cost and profit.
        /// </summary>
        private Label ErrNob;
        /// <summary>
        /// Background thread that delays the live product search. AddProBarCode_KeyUp replaces it
        /// on every changed keystroke.
        /// </summary>
        private System.Threading.Thread threadx;
        private CheckBox IsPrtOrder;
        private DataGridView DropDownPro;
        /// <summary>
        /// Result table of the last live search, bound to DropDownPro. Column 0 is the barcode.
        /// </summary>
        private System.Data.DataTable ProListDT;
        private PictureBox pictureBox1;
        private Panel ShowFeeTime;
        private Label d;
        /// <summary>
        /// Marks the order as unpaid. SaveOrder then writes BalanceState=0 instead of 1.
        /// </summary>
        private CheckBox NotFee;
        private Panel panel2;
        private DateTimePicker FeeDate;
        private CheckBox SetFeeDate;
        /// <summary>
        /// The salesperson cell that comboBox1 is overlaying. comboBox1_Leave writes the chosen
        /// text back into this cell.
        /// </summary>
        private DataGridViewCell DDL_Cell;
        /// <summary>
        /// Floating editor placed over cnSellMan cells by dataGridView1_CellEnter. It is never a
        /// real grid column editor.
        /// </summary>
        private ComboBox comboBox1;
        public TextBoxEx i_Member;
        /// <summary>
        /// If no user is logged in yet, the form shows its own login dialog and switches to POS
        /// mode. This is the only place IsPos becomes true.
        /// </summary>
        public FrmOrder()
        {
            //登录检查默认值
            if (Program.SysLogin.UserID<1)
            {
                FrmLogin frm = new FrmLogin(3);
                frm.ShowDialog();
                //无登录对话窗，退出系统
                if (Program.SysLogin.UserID < 1)
                {
                    // The login dialog closed without a valid user, so the whole process ends here
                    // rather than opening an order screen nobody owns.
                    System.Environment.Exit(0);
                }
                WindowState = FormWindowState.Maximized;
                IsPos = true;
            }
            InitializeComponent();
            
            // Clears the designer text "1111" so that ShowErr's first toggle shows the figures
            // instead of hiding them.
            ErrNob.Text = "";
            // Overrides the designer's checked default with the saved setting. The CheckedChanged
            // handlers are already attached, so a change here writes the value back to config.
            IsPrint.Checked = myConfigXml.Get("OrderPrintTF", "False") == "True";  //是否打印小票
            IsPrtOrder.Checked = myConfigXml.Get("OrderRepPrintTF", "False") == "True";  //是否打印详细订单

            this.Icon = Program.ICO;
            ShowOperMan.Text = string.Format("操作员：{0}", Program.SysLogin.UserName);
            // The operator name appears only in stand-alone POS mode.
            ShowOperMan.Visible = IsPos;
        }
        /// <summary>
        /// 面板大小变更事件
        /// </summary>
        void panel1_SizeChanged(object sender, EventArgs e)
        {
            // Lays the grid out with equal side margins and a 55px strip below it for panel2. For
            // a 1392×602 panel with the grid at Left 5 and Top 63, the grid becomes 1382 wide and
            // 484 high, and panel2.Top becomes 547.
            dataGridView1.Width = panel1.Width - dataGridView1.Left * 2;
            dataGridView1.Height = panel1.Height - dataGridView1.Top-55;
            panel2.Top = dataGridView1.Top + dataGridView1.Height;
            ShowOperMan.Top = panel1.Height - 20;
            ShowOperMan.Left = panel1.Width - ShowOperMan.Width - 10;
        }

        private void FrmOrder_Load(object sender, EventArgs e)
        {
            // Moves the live search list up so it sits directly under the barcode box, instead of
            // the designer's position at y=95.
            DropDownPro.Location = new System.Drawing.Point(67, 60);

            comboBox1.Items.AddRange(ShopSys._LG.Load.SellMan());
            comboBox1.AutoCompleteMode=AutoCompleteMode.Suggest;
            comboBox1.AutoCompleteSource=AutoCompleteSource.ListItems;

            // EditPriceSetValue controls staff editing. With 2, the rebate and price columns are
            // read-only. With 1, the price cannot go below WholesalePrice and the rebate cannot go
            // below MinRebate. With 0, staff have no limit. Any value above 0 enforces the rebate
            // floor.
            MinRebate = myCheck.isMoney(myConfigXml.Get("RebateMin", "1"), 1);
            EditPriceSetValue = myCheck.isInt(myConfigXml.Get("EditSellPrice", "2"), 2);
            // Called directly once, because the SizeChanged event may not fire before the form
            // first shows.
            panel1_SizeChanged(null, null);
            // Default promised payment date for credit orders is 15 days from today.
            FeeDate.Value = System.DateTime.Today.AddDays(15);
            SumMoney();
            if (Program.SysLogin.PrivilegeValue == UserPrivilege.Staff)
            {
                if (EditPriceSetValue == 2) { cnRebate.ReadOnly = true; cnSellPrice.ReadOnly = true; }
                //交班管理
                if (IsPos)
                {
                    // In POS mode a staff user must have an open shift, so the shift-start dialog
                    // is shown if none exists.
                    CheckSuccession(true);
                }

            }
        }

        /// <summary>
        /// 检查是否挂班班、是否弹出挂班窗体
        /// </summary>
        public bool CheckSuccession(bool isOper)
        {
            // An open shift is a Handover row for this user with no eTime. Any such row counts as
            // on duty.
            DataTable dt = mySQL.Table("SELECT sTime,StartBoxMoneyVal FROM  Handover where operManID=" + Program.SysLogin.UserID + " and eTime is null order by sTime desc");
            if (dt.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                // With isOper true, the shift dialog is shown and the table is queried again, so
                // the result reflects what the user did in the dialog. With isOper false, the
                // method only reports the state.
                if (isOper)
                {
                    FrmSuccession frm = new FrmSuccession();
                    frm.ShowDialog();
                    dt = mySQL.Table("SELECT sTime,StartBoxMoneyVal FROM  Handover where operManID="+Program.SysLogin.UserID+" and eTime is null order by sTime desc");
                    if (dt.Rows.Count > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        //设置输入框焦点
        public void GetInputFocus() { AddProBarCode.Focus(); }
        
        /// <summary>
        /// 快捷键设置
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Every key except F1 still falls through to base.ProcessCmdKey after its action, so
            // these shortcuts do not consume the key. For example, Up and Down still reach the
            // focused control.
            switch (keyData)
            {
                case System.Windows.Forms.Keys.Escape:
                    AddProBarCode.Focus();
                    break;
                    //快捷功能键
                case System.Windows.Forms.Keys.F1:
                    MessageBox.Show("快捷功能键：\r\n            F1:开始添加产品           F2：开始刷会员卡           \r\n            F4:查看当单利润           F5:接班\r\n            F6:交班                   F7:查看当班订单\r\n            F8:打开钱箱               F9:挂单\r\n            F10:取单                  F12结算");
                    return base.ProcessCmdKey(ref msg, keyData);
                // F2 focuses the product barcode box and F3 focuses the member number box.
                case System.Windows.Forms.Keys.F2:
                    AddProBarCode.Focus(); 
                    break;
                case System.Windows.Forms.Keys.F3:
                    //查看会员卡余额
                    VipNob.Focus(); 
                    break;
                // Profit display is limited to Admin users. Totals are recomputed first so that
                // ShowErr uses current figures.
                case System.Windows.Forms.Keys.F4:
                    //显示或隐藏当单利润
                    if (Program.SysLogin.PrivilegeValue == UserPrivilege.Admin)
                    { SumMoney(); ShowErr(); }
                    break;
                // After the shift dialog, the on-duty or off-duty label on the parent FrmMain is
                // refreshed. When the form is not hosted in FrmMain, f is null and the empty catch
                // swallows the resulting exception.
                case System.Windows.Forms.Keys.F5:
                    //接班
                    FrmSuccession frms = new FrmSuccession();
                    frms.ShowDialog();
                    try
                    {
                        FrmMain f = this.ParentForm as FrmMain;
                        f.SetShowOperMan(CheckSuccession(false) ? "当班" : "离班");
                    }
                    catch{}
                    break;
                // Same as F5, but after the handover (shift end) dialog.
                case System.Windows.Forms.Keys.F6:
                    //交班
                    FrmHandover frm = new FrmHandover();
                    frm.ShowDialog();
                    try
                    {
                        FrmMain f = this.ParentForm as FrmMain;
                        f.SetShowOperMan(CheckSuccession(false) ? "当班" : "离班");
                    }
                    catch { }
                    break;
                case System.Windows.Forms.Keys.F7:
                    //查看当班订单
                    FrmSellOrderPos frmMX = new FrmSellOrderPos();
                    frmMX.Show();
                    break;
                case System.Windows.Forms.Keys.F8:
                    //打开钱箱
                    myPOS.OpenMoneyBox();
                    break;             
                // F9, F10 and F12 reuse the button handlers with null arguments, because those
                // handlers never read sender or e.
                case System.Windows.Forms.Keys.F9:
                    //挂单
                    btSave_Click(null, null);
                    break;
                case System.Windows.Forms.Keys.F10:
                    //取单
                    btOpen_Click(null, null);
                    break;
                // F11 clears the grid and member after confirmation. Nothing is written to the
                // database.
                case System.Windows.Forms.Keys.F11:
                    //清空
                    if (MessageBox.Show("确定要清楚订单信息及产品吗？","",MessageBoxButtons.YesNo)==DialogResult.Yes)
                    {
                        //清空产品
                        ClsOrder();
                        
                    }
                    break;
                case System.Windows.Forms.Keys.F12:
                    //结算
                    btBalance_Click(null, null);
                    break;
                //上下箭头键控制行选择
                case System.Windows.Forms.Keys.Up:
                    if (DropDownPro.Visible) { DropDownProUD(-1); }
                    else { dataGridView1.Focus();SelDataGridViewRows();}
                    break;
                case System.Windows.Forms.Keys.Down:
                    if (DropDownPro.Visible) { DropDownProUD(1); }
                    else { dataGridView1.Focus(); SelDataGridViewRows(); }
                    break;
                case System.Windows.Forms.Keys.Right:
                    break;
            }
           
            //传给基本窗体进行处理
            return base.ProcessCmdKey(ref msg, keyData);
        }

        //修改物品
        private void EditPro()
        {
            // Works on the single selected row only, because the grid has MultiSelect off. The
            // edit dialog changes the row's cells directly, and SumMoney then re-derives every
            // total from them.
            if (dataGridView1.SelectedRows.Count < 1) {return;}
            DataGridViewRow cRow = dataGridView1.SelectedRows[0];
            FrmOrderProEdit frm = new FrmOrderProEdit(cRow);
            frm.ShowDialog();
            SumMoney();
        }
        /// <summary>
        /// 计算金额
        /// </summary>
        double SumMoney()
        {
            // Rebuilds everything from the grid cells, so the cells are the only source of truth.
            // The rebate is derived from the prices, not the other way round. For example, a show
            // price of 100 and a sell price of 85 give a rebate of 0.85. A count of 3 gives a line
            // total of 255.
            SumMoneyValue = 0;
            SumPurchasePrice = 0;
            int SumCount = 0;
            //重新计算折扣值
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                double ShowPrice = Convert.ToDouble(dataGridView1.Rows[i].Cells["cnShowPrice"].Value);
                double SellPrice = Convert.ToDouble(dataGridView1.Rows[i].Cells["cnSellPrice"].Value);
                double Rebate = 0;
                // A zero show price would divide by zero, so such rows get a rebate of 0.
                if (ShowPrice != 0)
                {
                    Rebate = Math.Round(SellPrice / ShowPrice, 2);
                }

                // Counts are parsed with 1 as the fallback argument and written back below, which
                // normalizes any text typed into the count cell. The cell value must not be null
                // because ToString is called on it.
                int aCount = myCheck.isInt(dataGridView1.Rows[i].Cells["cnCount"].Value.ToString(), 1);     //赋初值
                double smv = SellPrice * aCount;
                dataGridView1.Rows[i].Cells["cnRebate"].Value = Rebate;
                dataGridView1.Rows[i].Cells["cnCount"].Value = aCount;
                dataGridView1.Rows[i].Cells["cnSumMoney"].Value = smv;
                SumMoneyValue += smv;
                SumCount += aCount;
                SumPurchasePrice += Convert.ToDouble(dataGridView1.Rows[i].Cells["cnPurchasePrice"].Value) * aCount;
            }
            // Summary text is the total item count and the total formatted with two decimals, for
            // example "数量：4    总金额：255.00元".
            showSumInfo.Text = "数量：" + SumCount + "    总金额：" + SumMoneyValue.ToString("0.00")+"元";
            return SumMoneyValue;
        }
        /// <summary>
        /// 结算
        /// </summary>
        private void btBalance_Click(object sender, EventArgs e)
        {
            // An empty grid cannot be settled. SumMoney then gives the amount due, which is both
            // checked against stored value and passed to FrmBalance.
            if (dataGridView1.Rows.Count < 1) { MessageBox.Show("没有添加产品，不能结算！"); return; }
            double su = SumMoney();
            //检查储值
            if (AccMoneyConsumption)
            {
                // The stored-value check runs only when the AccMoneyConsumption setting is on and
                // the member box parses to a nonzero ID. A balance below the amount only warns,
                // and answering Yes continues anyway.
                int MemberId = myCheck.isInt(VipNob.Text, 0);
                if (MemberId != 0)
                {
                    DataRow trMV = ShopSys._LG.Member.Info(MemberId);
                    if (trMV != null)
                    {
                        double AccMoney = Convert.ToDouble(trMV["AccMoney"]);
                        if (su > AccMoney)
                        {
                            if (MessageBox.Show("会员的储值不足,是否继续?", "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                            {
                                return;
                            }
                        }
                        //弹出密码确认框
                        if (myConfigXml.Get("FrmMemberCheckPWD", "False")=="True"&&!string.IsNullOrEmpty(trMV["PWD"].ToString()))
                        {
                            FrmMemberCheckPWD frm = new FrmMemberCheckPWD(MemberId);
                            frm.ShowDialog();
                            if (!frm.CheckOK) { return; }
                        }
                    }
                }
            }
            //打开结算框
            FrmBalance frm2= new FrmBalance(su);
            frm2.ShowDialog();
            // Only a Yes result continues. The final collected amount and the order-level rebate
            // typed into FrmBalance are kept in fields for SaveOrder to write.
            if (frm2.DialogResult!=DialogResult.Yes) { return; }
            FrmBalanceOK = myCheck.isMoney(frm2.SumMoney.Text, 0);
            BalanceRebateVal = myCheck.isMoney(frm2.RebateVal.Text, 0);
            SaveOrder(1);
            // SaveOrder leaves OrderID at 0 when it returns early, for example on an empty grid or
            // a stock shortage. Printing is then skipped. Printing reads the order from the
            // database because ClsOrder has already emptied the grid.
            if (OrderID == 0) { return; }      //未保存（如库存不足）则不打印
            if (IsPrint.Checked)                //判断是否打印
            {
                //取打印份数
                int PrtCount = myCheck.isInt(myConfigXml.Get("PrtCountOrder", "1"), 1);
                // Because this is a do-while, at least one receipt prints even if PrtCountOrder is
                // 0 or negative. A setting of 2 prints twice.
                do 
                {
                    ShopSys._LG.Print.PrintSellOrder(OrderID.ToString());
                    PrtCount--;
                } while (PrtCount>0);
                
            }
            //打印订单详细
            if (IsPrtOrder.Checked)
            {
                ShopSys._LG.Rep.PrintOrder(1, OrderID);
            }
        }
        /// <summary>
        /// 添加物品
        /// </summary>
        /// <param name="barCode">项目条码</param>
        private void AddPro(string barCode)
        {
            // A new row's salesperson defaults to the logged-in user. It is replaced by the first
            // row's salesperson, or else by the first combo entry. Any exception while reading
            // these leaves the previous value.
            string SellMan = Program.SysLogin.UserName;
            try
            {
                if (dataGridView1.Rows.Count > 0)
                { SellMan = dataGridView1.Rows[0].Cells["cnSellMan"].Value.ToString(); }
                else if (comboBox1.Items.Count>0)
                {
                    SellMan = comboBox1.Items[0].ToString();
                }
                
            }
            catch { }
            int StockCount=0;
  

            // A barcode already in the grid is not added again. Its row is selected and scrolled
            // into view, and its count goes up by one only if Stock.Check allows the new quantity.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                //验证已添加product
                if (dataGridView1.Rows[i].Cells["cnBar"].Value.ToString() == barCode)
                {
                    dataGridView1.Rows[i].Selected = true;
                    dataGridView1.FirstDisplayedScrollingRowIndex = i;
                    int val = Convert.ToInt32(dataGridView1.Rows[i].Cells["cnCount"].Value);
                    if (!Stock.Check(barCode, val + 1, ref StockCount))
                    {
                        MessageBox.Show("库存不足!"); return;
                    }
                    dataGridView1.Rows[i].Cells["cnCount"].Value = val + 1;
                    dataGridView1.Rows[i].Cells["cnSumMoney"].Value = (val + 1) * Convert.ToDouble(dataGridView1.Rows[i].Cells["cnSellPrice"].Value);
                    SumMoney();
                    return;
                }
            }
            //查找product数据
            string strSql = @"SELECT BarCode,NameStr,StyleNo,SellingPrice,SellingPrice,RebateVal,StockCount,SellingPrice,'" + Convert.ToString(SellMan).Replace("'", "''") + @"',PurchasePrice
                FROM ProList where BarCode='" + barCode.Replace("'", "") + "'";
            DataTable dtP = mySQL.Table(strSql);
            if (dtP.Rows.Count > 0)
            {
                object[] objr = dtP.Rows[0].ItemArray;
                double SellingPrice = Convert.ToDouble(objr[3]);
                // The applied rebate is the lower of the product's rebate and the member discount.
                // For example, 0.9 and 0.8 give 0.8, and a price of 199 becomes 159.2. In "单商品取整"
                // mode it is floored to 159. The line total equals the unit price because the
                // count starts at 1.
                double Rebate = Convert.ToDouble(objr[5])>MemberRebateVal?MemberRebateVal:Convert.ToDouble(objr[5]);       //取折扣
                objr[5] = Rebate;
                if (SellPriceGetInt == "单商品取整")
                { objr[7] = objr[4] = Math.Floor(SellingPrice * Rebate); }
                else
                { objr[7] = objr[4] = SellingPrice * Rebate; }
                // The condition holds only when stock is exactly 0. The row is still added, with
                // count 0 and a warning, and SaveOrder later drops it. Any other stock value,
                // including negatives, gives count 1.
                if (Convert.ToInt32(objr[6]) < 1&&Convert.ToInt32(objr[6])==0) 
                {MessageBox.Show("库存不足!");objr[6] = 0; }
                else{ objr[6] = 1; }
                dataGridView1.Rows.Add(objr);
                dataGridView1.Rows[dataGridView1.Rows.Count - 1].Selected = true;
                dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.Rows.Count - 1;   //将添加的行置顶
            }
            else
            {
                // An unknown barcode adds nothing, and the method returns before SumMoney.
                MessageBox.Show("该条码没有库存!"); return;
            }
            // SumMoney re-derives the rebate from the prices, so a floored price of 159 over 199
            // shows as 0.8 after rounding to two places.
            SumMoney();
        }
        
        /// <summary>
        /// 获取扫描到的产品条码
        /// </summary>
        private void AddProBarCode_InputEnter(object sender, string value)
        {
            // Adds the entered code, then hides the suggestion list so it does not stay over the
            // grid.
            AddPro(value);
            DropDownPro.Visible = false;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        /// <param name="StateID">0：保存订单；1：结算并保存订单</param>
        private void SaveOrder(int StateID)
        {
            // OrderID is reset first so that every early return leaves it at 0. An empty grid
            // saves nothing.
            OrderID = 0;
            if (dataGridView1.Rows.Count == 0) { return; }
            // A zero-count row is removed and the whole save restarts recursively, because removal
            // shifts the row indexes. Two zero rows lead to two nested calls before the real save.
            // Each removal also triggers SumMoney through RowsRemoved.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                int val = Convert.ToInt32(dataGridView1.Rows[i].Cells["cnCount"].Value);
                if (val == 0)
                {
                    dataGridView1.Rows.RemoveAt(i);
                    SaveOrder(StateID);
                    return;
                }
            }
            // Stock is checked only when settling, so a parked order may exceed stock. Any
            // shortage stops the save before any database write, leaving OrderID at 0. Cells[0] is
            // the barcode column.
            if (StateID == 1)               //结算操作
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    DataGridViewRow r = dataGridView1.Rows[i];
                    int StockCount = 0;
                    int Value = Convert.ToInt32(r.Cells["cnCount"].Value);
                    if (!Stock.Check(r.Cells[0].Value.ToString(), Value, ref StockCount))
                    {
                        MessageBox.Show(r.Cells["cnName"].Value + " [" + r.Cells["cnBar"].Value + "]\r\n库存不足,现有库存为 " + StockCount);
                        return;
                    }
                }
            }
            // Totals are refreshed so that SumMoneyValue and SumPurchasePrice match the rows
            // written below.
            SumMoney();
            //设置备注长度
            if (i_Remark.Text.Length > 240)
            {
                i_Remark.Text = i_Remark.Text.Substring(0, 240);
            }

            // A numeric s_OrderID comes from LoadOrder, and the existing order is updated only if
            // its row has a StateID other than 1. A missing or already-settled order sets OrderID
            // to 0, so the code below inserts a new order instead.
            if (int.TryParse(s_OrderID.Text, out OrderID))      //修改
            {
                if (mySQL.Table("SELECT  ID FROM OrderInfo where ID=" + OrderID + " and StateID<>1").Rows.Count > 0)
                {
                    string o = "";
                    // Credit orders get BalanceState 0 and either the chosen payment date or null.
                    // Paid orders get BalanceState 1 and today's date.
                    if (NotFee.Checked)              //挂欠款
                    {
                        if (SetFeeDate.Checked)
                        {
                            o = ",BalanceState=0,HandlerFeeTime='"+FeeDate.Value+"'";
                        }
                        else
                        { o = ",BalanceState=0,HandlerFeeTime=null"; }
                    }
                    else
                    { o = ",BalanceState=1,HandlerFeeTime='" + System.DateTime.Today + "'"; }
                    // SumVal is the grid total and CostVal the cost total. SumMoney and RebateVal
                    // come from the last FrmBalance dialog and are 0 before any settlement. Dates
                    // are inserted using DateTime's default text form.
                    string strSql = @"UPDATE OrderInfo
                    SET SellDate  = '" + System.DateTime.Now + @"'
                    ,MemberNob ='" + myCheck.isInt(VipNob.Text, 0) + @"'
                    ,MemberName ='" + i_Member.Text.Replace("'", "''") + @"'
                    ,CostVal =" + SumPurchasePrice + @"
                    ,SumVal =" + SumMoneyValue + @"
                    ,RebateVal =" + BalanceRebateVal + @"
                    ,SumMoney =" + FrmBalanceOK + @"
                    ,OperMan ='" + Program.SysLogin.UserName + @"'
                    ,StateID =" + StateID + @"
                    ,Remark ='" + i_Remark.Text.Replace("'", "''") + @"'  "+o+@"
                    WHERE ID=" + OrderID;
                    mySQL.Exec(strSql);
                }
                else
                {
                    OrderID = 0;
                }
            }
            // @@IDENTITY is selected in the same batch, so the first cell of the result is the new
            // OrderInfo ID.
            if (OrderID == 0)     //新增
            {
                string sql = "";
                if (NotFee.Checked)          //挂欠款
                {
                    string s = "null";
                    if (SetFeeDate.Checked)
                    {
                        s = "'" + FeeDate.Value + "'";
                    }

                    sql = @"INSERT INTO OrderInfo (SellDate,MemberNob,MemberName,SumMoney,OperMan,StateID,Remark,BalanceState,HandlerFeeTime
                    ,CostVal,SumVal,RebateVal)
                    VALUES('" + System.DateTime.Now + @"','" + myCheck.isInt(VipNob.Text, 0) + @"','" + i_Member.Text.Replace("'", "''") + @"',"
                    + FrmBalanceOK + @",'" + Program.SysLogin.UserName + @"'," + StateID + @",'" + i_Remark.Text.Replace("'", "''") + @"',0,"+s+@"
                    ,"+SumPurchasePrice+@"
                    ,"+SumMoneyValue+@"
                    ,"+BalanceRebateVal+@")  select @@IDENTITY ";
                }
                else
                {
                    sql = @"INSERT INTO OrderInfo (SellDate,MemberNob,MemberName,SumMoney,OperMan,StateID,Remark,BalanceState,HandlerFeeTime
                    ,CostVal,SumVal,RebateVal)
                    VALUES('" + System.DateTime.Now + @"','" + myCheck.isInt(VipNob.Text, 0) + @"','" + i_Member.Text.Replace("'", "''") + @"',"
                    + FrmBalanceOK + @",'" + Program.SysLogin.UserName + @"'," + StateID + @",'" + i_Remark.Text.Replace("'", "''") + @"',1,'" + System.DateTime.Today + @"'
                    ,"+SumPurchasePrice+@"
                    ,"+SumMoneyValue+@"
                    ,"+BalanceRebateVal+@")  select @@IDENTITY ";
                }
                OrderID = Convert.ToInt32( mySQL.Table(sql).Rows[0][0]);
            }
            // Builds a quoted barcode list such as 'A1','B2', for the delete below. The trailing
            // comma is trimmed afterwards.
            string ID = "";
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                DataGridViewRow r = dataGridView1.Rows[i];
                ID += "'" + r.Cells[0].Value.ToString() + "',";
                // Each line is upserted: it is updated by OrderID and barcode, and inserted only
                // when no row was affected. ProName is stored as name, "_" and style, which
                // LoadOrder splits apart again.
                string sql = @"UPDATE OrderPro SET StateID="+StateID+@", ProName='" + Convert.ToString(r.Cells["cnName"].Value).Replace("'", "''") + "_" + Convert.ToString(r.Cells["cnSty"].Value).Replace("'", "''") + @"'
                        ,SellingPrice=" + r.Cells["cnSellPrice"].Value + @"
                        ,SellCount=" + r.Cells["cnCount"].Value + @"
                        ,SumValue=" + r.Cells["cnSumMoney"].Value + @"
                        ,SellMen='" + Convert.ToString(r.Cells["cnSellMan"].Value).Replace("'", "''") + @"'
                        ,PurchasePrice=" + r.Cells["cnPurchasePrice"].Value + @"
                        ,ShowPrice=" + r.Cells["cnShowPrice"].Value + @"
                        ,RebateVal=" + r.Cells["cnRebate"].Value + @"
                        WHERE OrderID=" + OrderID + @" and BarCode='" + r.Cells["cnBar"].Value + "'";


                if (mySQL.Exec(sql) < 1)      //更新数据行失败
                {
                    string strSql = @"INSERT INTO  OrderPro 
                            (OrderID,BarCode,ProName,SellingPrice,SellCount,SellMen,SumValue,StateID,PurchasePrice,ShowPrice,RebateVal)
                            VALUES (" + OrderID + ",'" + r.Cells["cnBar"].Value + "','" + Convert.ToString(r.Cells[1].Value).Replace("'", "''") + "_" + Convert.ToString(r.Cells[2].Value).Replace("'", "''") + "'," + r.Cells["cnSellPrice"].Value + "," + r.Cells["cnCount"].Value + ",'" + Convert.ToString(r.Cells["cnSellMan"].Value).Replace("'", "''") + "'," + r.Cells["cnSumMoney"].Value + "," + StateID + "," + r.Cells["cnPurchasePrice"].Value + "," + r.Cells["cnShowPrice"].Value + "," + r.Cells["cnRebate"].Value + @")";
                    // The insert statement is passed to myLog.Out before it is executed.
                    myLog.Out(strSql);
                    mySQL.Exec(strSql);
                }

                // On settlement, stock changes by the negated count. Selling 3 gives -3 with the
                // label "销售". A negative count gives a positive change with the label "退货".
                if (StateID == 1)  //如果是结算，则扣除库存
                {
                    string Oin = "销售";
                    int SellCount = -Convert.ToInt32(r.Cells["cnCount"].Value);
                    if (SellCount > 0) { Oin = "退货"; }
                    _LG.Stock.Oper(r.Cells["cnBar"].Value.ToString(), SellCount, Oin, OrderID, Oin);
                }
            }
            ID = ID.TrimEnd(new char[] { ',' });
            //删除其他未添加产品
            mySQL.Exec("DELETE FROM OrderPro WHERE OrderID=" + OrderID + " and BarCode not in(" + ID + ")");

            // Points are added only on settlement, using the grid total and not the FrmBalance
            // amount. The point and stored-value logs run only if the UPDATE matched a member row.
            // The stored-value entry is the negated total and references the order ID.
            if (StateID == 1)
            {
                //添加会员积分记录
                int MemberVal = myCheck.isInt(VipNob.Text, 0);
                int sl = mySQL.Exec("UPDATE MemberInfo SET Integral=Integral+(" + SumMoneyValue + @") 
                    WHERE ID=" + MemberVal);
                if (sl > 0)  //存储积分记录日志
                {
                    _LG.Integral.OperLog(myCheck.isInt(VipNob.Text, 0), "消费", SumMoneyValue);
                    if (AccMoneyConsumption)
                    {
                        ShopSys._LG.AccMoney.Log(2, MemberVal, -SumMoneyValue, 0, "消费订单" + OrderID);         //储值消费
                    }
                }
            }
            // The form is cleared, but OrderID keeps the saved ID for btBalance_Click's printing.
            ClsOrder();
        }

        /// <summary>
        /// 选择行
        /// </summary>
        private void SelDataGridViewRows()
        {
            // Selects the row holding the current cell. This assumes CurrentCell is set whenever
            // rows exist.
            if (dataGridView1.Rows.Count > 0)
            {
                dataGridView1.Rows[dataGridView1.CurrentCell.RowIndex].Selected = true;
            }

        }

        /// <summary>
        /// 上下箭头查看
        /// </summary>
        /// <param name="x"></param>
        private void DropDownProUD(int x)
        {
            // Steps by x with wrap-around. With 4 rows, +1 from index 3 goes to 0, and -1 from
            // index 0 goes to 3. Setting CurrentCell in column 0 is what moves the current row.
            if (DropDownPro.Rows.Count > 0)
            {
                int dx = DropDownPro.CurrentRow.Index + x;
                if (dx >= DropDownPro.RowCount)
                {
                    dx = 0;
                }
                if (dx < 0) { dx = DropDownPro.Rows.Count - 1; }
                DropDownPro.CurrentCell = DropDownPro[0, dx];
                DropDownPro.CurrentRow.Selected = true;
            }
        }
        /// <summary>
        /// 清空订单、金额
        /// </summary>
        private void ClsOrder()
        {
            // Clearing the order number makes the next save insert a new order. Resetting
            // MemberRebateVal means later AddPro calls apply no member discount. The OrderID field
            // itself is not reset.
            dataGridView1.Rows.Clear();
            SumMoney();
            i_Member.Text = "";                //买方名称
            VipNob.Text = "";                  //买方编号
            s_OrderID.Text = "";               //订单编号
            AddProBarCode.Text = "";           //产品条码
            // Calls LoadVIP(null), which also clears AccMoneyInfo and hides the member clear link.
            ClaMember_LinkClicked(null, null); //清空会员卡
            i_Remark.Text = "";               //备注
            MemberRebateVal = 1;               //会员折扣
            NotFee.Checked = false;            //挂欠账
            SetFeeDate.Checked = false;        //设置约付款时间

        }

        /// <summary>
        /// 挂单
        /// </summary>
        private void btSave_Click(object sender, EventArgs e)
        {
            // Parking saves with StateID 0, which skips the stock check, stock deduction and
            // points, and then clears the form.
            SaveOrder(0);

        }
        /// <summary>
        /// 取单
        /// </summary>
        private void btOpen_Click(object sender, EventArgs e)
        {
            // The current order is parked only if it has rows and the user agrees. If the user
            // declines, its rows are discarded only when another order is then picked, because
            // LoadOrder clears the grid.
            if (dataGridView1.Rows.Count > 0 && MessageBox.Show("是否将当前订单挂起?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)  //是否将当前表保存为挂单
            {
                SaveOrder(0);
            }
            FrmOrderTemp frm = new FrmOrderTemp();
            frm.ShowDialog();
            int SelOrderID=frm.SelOrderID;
            frm.Close();
            frm.Dispose();
            // A nonzero SelOrderID from the picker is the only case that loads an order.
            if (SelOrderID >0)
            {
            	LoadOrder (SelOrderID);
            }
        }
        ///<summary>
        ///载入订单
        /// </summary>
        /// <param name="oid">订单号</param>
        private void LoadOrder(int oid)
        {
            // Nothing happens if the ID does not exist. Only the member name, member number and
            // order ID text are set, while MemberRebateVal and AccMoneyInfo keep their current
            // values.
            string strSql = @"SELECT ID,SellDate,MemberNob,MemberName,SumMoney,OperMan,StateID
            FROM OrderInfo where ID=" + oid;
            DataTable dtO = mySQL.Table(strSql);
            if (dtO.Rows.Count < 1) { return; }
            DataRow dr = dtO.Rows[0];
            i_Member.Text = dr["MemberName"].ToString();
            VipNob.Text = dr["MemberNob"].ToString();
            // Setting s_OrderID is what makes the next SaveOrder update this order rather than
            // insert a new one.
            s_OrderID.Text = dr["ID"].ToString();


            // The selected columns line up with the grid columns. The empty literal reserves the
            // style slot, which is filled from ProName.
            strSql = @"SELECT BarCode,ProName,'',ShowPrice,SellingPrice,RebateVal,SellCount
            ,SumValue,SellMen,PurchasePrice  FROM OrderPro where OrderID=" + oid;       //添加订单列表
            dtO = mySQL.Table(strSql);
            dataGridView1.Rows.Clear();
            foreach (DataRow item in dtO.Rows)
            {
                object[] objr = item.ItemArray;
                string ProName = objr[1].ToString();
                // Splits the stored name at the first "_". "Shirt_A12" gives "Shirt" and "A12",
                // "A_B_C" gives "A" and "B_C", and a name without "_" leaves the style empty.
                objr[1] = ProName.Split(new char[] { '_' })[0];
                int dxi = ProName.IndexOf("_");
                if (dxi > 0)
                {
                    objr[2] = ProName.Substring(dxi + 1);
                }
                objr[3] = Convert.ToDouble(objr[3]).ToString();
                objr[5] = Convert.ToDouble(objr[5]).ToString();
                dataGridView1.Rows.Add(objr);
            }
            SumMoney();
        }

        /// <summary>
        /// 载入会员资料
        /// </summary>
        public void LoadVIP()
        {
            // Looks the member up by the text in VipNob. A null result resets the member state in
            // the overload below.
            DataRow dr = ShopSys._LG.Member.Info(VipNob.Text);
            LoadVIP(dr);
        }
        public void LoadVIP(DataRow m)
        {
                // A null row warns, and clears the name, only if a member number had been typed.
                // In every null case the number, info text and discount are reset and the clear
                // link is hidden.
                if (m==null)
                {
                    if (VipNob.Text!="")
                    {
                        MessageBox.Show("该会员号不存在!");
                        i_Member.Text = "";
                    }
                    VipNob.Text = "";
                    AccMoneyInfo.Text = "";
                    MemberRebateVal = 1;
                    linkLabel1.Visible = false;
                    return;
                }
                i_Member.Text = m["UserName"].ToString() ;
                VipNob.Text = m["ID"].ToString();
                // The discount feeds AddPro's rebate cap and applies only to rows added
                // afterwards. Existing rows keep their prices.
                MemberRebateVal = myCheck.isMoney(m["DiscountVal"],1);
                // The mobile number is shown only when the member has one.
                if (m["MobTel"].ToString().Length > 0)
                {
                    AccMoneyInfo.Text = string.Format("储值：{0:f}元   折口:{1}   手机:{2}", m["AccMoney"], MemberRebateVal, m["MobTel"]);
                }
                else
                {
                    AccMoneyInfo.Text = string.Format("储值：{0:f}元   折口:{1}   ", m["AccMoney"], MemberRebateVal);
                }
                linkLabel1.Visible = true;
        }
        /// <summary>
        /// 通过会员名称查找会员详细信息
        /// </summary> 
        public void LoadVIP_ByName()
        {
            // Runs when the name box loses focus or reports a selection. An unknown name resets
            // the member state, and warns only if VipNob held a number.
            DataRow trMV = ShopSys._LG.Member.InfoByName(i_Member.Text);
            LoadVIP(trMV);
        }
        #endregion



        //表格控制
        #region  表格控制
        /// <summary>
        /// 表格控制
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Editing the rebate sets sell price = show price × rebate. For staff with
            // EditPriceSetValue above 0, a rebate below MinRebate is raised to it. With MinRebate
            // 0.7 and 0.5 entered, a show price of 200 gives 140. Unparsable input falls back to
            // 1.
            if (dataGridView1.Columns[e.ColumnIndex].Name == "cnRebate")        //折扣设置
            {
                double ShowPrice = Convert.ToDouble(dataGridView1.Rows[e.RowIndex].Cells["cnShowPrice"].Value);
                double Rebate = myCheck.isMoney(dataGridView1.Rows[e.RowIndex].Cells["cnRebate"].Value.ToString(), 1);
                if (Program.SysLogin.PrivilegeValue == UserPrivilege.Staff)
                {
                    if (EditPriceSetValue > 0) 
                    {
                        if (Rebate < MinRebate)
                        {
                            MessageBox.Show("店员修改折扣受限!");
                            Rebate = MinRebate;
                        }
                    }
                
                }
                double SellPrice = ShowPrice * Rebate;
                // Flooring here matches AddPro, so manual rebates follow the same rounding mode.
                if (SellPriceGetInt == "单商品取整") { SellPrice = Math.Floor(SellPrice); }
                dataGridView1.Rows[e.RowIndex].Cells["cnSellPrice"].Value = SellPrice;
                dataGridView1.Rows[e.RowIndex].Cells["cnRebate"].Value = Rebate;
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name == "cnSellPrice")                     //小计按手顺变更  
            {
                //修改售价权限设置
                if (Program.SysLogin.PrivilegeValue == UserPrivilege.Staff&&EditPriceSetValue==1)
                {
                    double v = Convert.ToDouble(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                    double vLimit = Convert.ToDouble(mySQL.Table("SELECT WholesalePrice   FROM ProList where BarCode='" + dataGridView1.Rows[e.RowIndex].Cells[0].Value + "'").Rows[0][0]);
                    if (v < vLimit)
                    {
                        MessageBox.Show("单价不能低于 " + vLimit);
                        dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = vLimit;
                    }
                }
             

            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name == "cnCount")            //数量
            {
                // Counts above stock are cut down to the stock level, so stock 5 with 8 entered
                // gives 5. A StockCount of -1 skips the cap, and the live search also lists such
                // products.
                int aCount = myCheck.isInt(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString(), 1);     //赋初值
                int StockV = Convert.ToInt32(mySQL.Table("SELECT StockCount FROM ProList where BarCode='" + dataGridView1.Rows[e.RowIndex].Cells[0].Value + "'").Rows[0][0]);
                if (aCount > StockV && StockV != -1)
                {
                    MessageBox.Show("库存数量只有 " + StockV);
                    dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = StockV;
                }

            }

            // Every edit, including name and style edits, ends with a full recalculation.
            SumMoney();
        }

        //删除行时计算总价值
        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Fires for every removal, including Rows.Clear and SaveOrder's RemoveAt, so totals
            // never show removed rows.
            SumMoney();
        }

        //鼠标双击产品添加
        private void AddProBarCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the barcode box opens the full product search dialog.
            SearchPro_Click(null, null);
        }
        #endregion
        

        private void IsPrint_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the receipt-printing choice so the next form starts with it.
            myConfigXml.Set("OrderPrintTF", IsPrint.Checked.ToString());
        }
 
       // 会员管理
        #region 会员管理

        private void ClaMember_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Clears both member boxes first, so LoadVIP(null) resets silently without the "not
            // found" message.
            i_Member.Text = "";
            VipNob.Text = "";
            LoadVIP(null);
        }

        private void VipNob_InputEnter(object sender, string value)
        {
            // The value argument is ignored, and LoadVIP reads VipNob.Text itself.
            LoadVIP();
        }
        private void VipNob_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-clicking the member box opens the member list.
            SearchM_Click(null,null);
        }

        private void SearchM_Click(object sender, EventArgs e)
        {
            FrmMemberList frm = new FrmMemberList();
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            string r = frm.SelInfo;
            // SelInfo is read as an ID and a name separated by "|", such as "12|Name". a[1] is
            // indexed, so the text must contain a "|". LoadVIP then reloads the member by ID.
            string[] a = r.Split(new char[] { '|' });
            VipNob.Text = a[0];
            i_Member.Text = a[1];
            linkLabel1.Visible = true;
            frm.Close();
            frm.Dispose();
            LoadVIP();
        }
        #endregion

        //快捷搜索产品
        //双击产品添加
        #region  产品双击添加

        private void SearchPro_Click(object sender, EventArgs e)
        {
            // The live list is hidden first so it does not cover the dialog.
            DropDownPro.Visible = false;
            FrmSearchPro frm = new FrmSearchPro();
            frm.ShowDialog();
            string s = frm.BarCode;
            frm.Dispose();
            // BarCode may hold several comma-separated codes. Each goes through AddPro, so
            // "A1,B2,A1" raises A1 to count 2 if stock allows. An empty string adds nothing.
            if (s != "")
            {

                string[]ss;
               ss = s.Split(new char[] { ',' });
              
               foreach (string m in ss)
               {
                   AddPro(m);
               }
            }
            
        }

        #endregion
        //快捷错误显示
        #region   快捷错误显示

        /// <summary>
        /// 双击错误按钮显示利润
        /// </summary>
        private void ErrNob_DoubleClick(object sender, EventArgs e)
        {
            // Totals are recomputed before toggling so that the figures match the grid.
            SumMoney();
            ShowErr();
        }
        private void ShowErr()
        {
            // Acts as a toggle. A non-empty label is cleared. An empty label is filled with "F",
            // the cost, "A", the RandomHex(6) result, "E" and the profit. A cost of 60 and a total
            // of 100 give "F60A", the random part and "E40".
            if (ErrNob.Text.Length > 0)
            {
                ErrNob.Text = "";
            }else
            {
                ErrNob.Text = "F" + SumPurchasePrice + @"A" + mySub.RandomHex(6) + @"E" + (SumMoneyValue - SumPurchasePrice).ToString();
            }
        }
        #endregion

        private void IsPrtOrder_CheckedChanged(object sender, EventArgs e)
        {
            // Saves the detailed-order printing choice for later sessions.
            myConfigXml.Set("OrderRepPrintTF", IsPrtOrder.Checked.ToString());
        }

        #region 动态搜索产品
        //动态输入查找产品
        private void AddProBarCode_KeyUp(object sender, KeyEventArgs e)
        {
            // Delays the search. Every key-up stops the pending thread, and a new one starts only
            // when the text has changed. Typing "abc" quickly leaves only the "abc" search
            // running. Enter, or clearing the box, hides the list instead.
            if (threadx != null) { threadx.Abort(); }

            if (AddProBarCodeTempVal != AddProBarCode.Text)
            {
                AddProBarCodeTempVal = AddProBarCode.Text;
                if (e.KeyCode == System.Windows.Forms.Keys.Return)          //回车关闭列表框
                {
                    DropDownPro.Visible = false;
                    return;
                }
                if (AddProBarCode.Text.Length > 0)
                {
                    //延时查找产品
                    threadx = new System.Threading.Thread(new System.Threading.ThreadStart(CalNum));
                    threadx.Start();

                }
                else
                {
                    DropDownPro.Visible = false;
                }
            }

        }

        /// <summary>
        /// Text seen at the last key-up. Arrow keys leave the text unchanged, so they do not
        /// restart the search.
        /// </summary>
        string AddProBarCodeTempVal = "";
        private void CalNum()
        {
            // Runs on the worker thread. After a 200ms pause it passes on the current text of the
            // box.
            System.Threading.Thread.Sleep(200);               //输入停顿后等待

            ShowDropDownProx(AddProBarCode.Text);
        }
        /// <summary>
        /// Signature used to marshal ShowDropDownProx back onto the UI thread.
        /// </summary>
        private delegate void dlgateCrossThread(string labelText);
        private void ShowDropDownProx(string textstr)
        {
            // When called from the worker, the method re-invokes itself on the control's thread
            // and waits, so the grid is only touched on the UI thread.
            if (this.DropDownPro.InvokeRequired)
            {
                this.DropDownPro.Invoke(new dlgateCrossThread(ShowDropDownProx), textstr);        //可以实现跨线程访问控件，不用添加control类型的参数
                return;
            }
            string pStr = textstr.Replace("'", "''");
            if (pStr.Length > 0)
            {
                // Lists only products with stock above 0 or equal to -1, matching the text
                // anywhere in the barcode, NameStrPY, style or name. Column 0 is the barcode that
                // Enter and double-click read.
                ProListDT = mySQL.Table(@"SELECT [BarCode] as 条码 ,[NameStr] as 商品,[StyleNo] as 型号,[SellingPrice] as 价格,StockCount as 库存
                        ,(Trademar+','+ ProColor+','+ ProSize ) as 其它 FROM  ProList where ( StockCount>0 or StockCount=-1)  and (BarCode like '%" + pStr + "%' or  NameStrPY like '%" + pStr + "%' or StyleNo like '%" + pStr + "%' or NameStr like '%" + pStr + "%' )");
                DropDownPro.DataSource = ProListDT;
                if (DropDownPro.Rows.Count > 0)
                {
                    DropDownPro.Visible = true;
                    DropDownPro.Columns[0].Width = 120;
                    DropDownPro.Columns[1].Width = 120;
                    DropDownPro.Columns[2].Width = 120;
                    DropDownPro.Columns[3].Width = 60;
                    DropDownPro.Columns[4].Width = 60;
                    DropDownPro.RowHeadersVisible = false;
                    // Removing the handler before adding it keeps exactly one subscription,
                    // however many searches run.
                    this.AddProBarCode.LostFocus -= new System.EventHandler(this.AddProBarCode_LostFocus);
                    this.AddProBarCode.LostFocus += new System.EventHandler(this.AddProBarCode_LostFocus);
                }
                else
                {
                    DropDownPro.Visible = false;

                }
            }
            else
            {
                DropDownPro.Visible = false;
            }
        }

        //查找产品框的失去焦点事件
        private void AddProBarCode_LostFocus(object sender, EventArgs e)
        {
            // The list stays open when focus has moved into it, so the user can pick with the
            // mouse.
            if (!DropDownPro.Focused)
            {
                DropDownPro.Visible = false;
            }
        }
        #endregion
 
        private void DropDownPro_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)          //回车关闭列表框
            {
                // Enter adds the highlighted product, then clears the box and closes the list. A
                // selected row must exist.
                AddPro(DropDownPro.SelectedRows[0].Cells[0].Value.ToString());
                AddProBarCode.Text = "";
                DropDownPro.Visible = false;
            }
        }

        private void DropDownPro_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-click adds the selected row's barcode the same way Enter does.
            string scode = DropDownPro.SelectedRows[0].Cells[0].Value.ToString();
            DropDownPro.Visible = false;
            AddPro(scode);
            AddProBarCode.Text = "";
        }

        private void DropDownPro_Leave(object sender, EventArgs e)
        {
            // Hides the list when focus leaves it for anywhere else.
            if (!DropDownPro.Focused)
            {
                DropDownPro.Visible = false;
            }
        }

        private void AddProBarCode_Click(object sender, EventArgs e)
        {
            // Clicking back into the box dismisses the open list.
            if (DropDownPro.Visible) { DropDownPro.Visible = false; }
        }

        /// <summary>
        /// 产品录入快捷键控制
        /// </summary>
        private void AddProBarCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Arrows are marked handled so the text box does not act on them. ProcessCmdKey has
            // already moved the list selection.
            if (e.KeyCode == System.Windows.Forms.Keys.Down || e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                e.Handled = true;
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Return)          //回车关闭列表框
            {
                // Enter with an open list puts the highlighted row's barcode into the box, selects
                // the box's text and closes the list.
                if (DropDownPro.Visible && DropDownPro.SelectedRows.Count > 0)
                {
                    AddProBarCode.Text = DropDownPro.SelectedRows[0].Cells[0].Value.ToString();
                    AddProBarCode.Select();
                }
                if (DropDownPro.Visible)
                {
                    DropDownPro.Visible = false;
                }
            }
        }


        //新建会员
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Opens the member editor for a new member. The resulting NewID is put into the member
            // box and loaded through the same path as a typed number.
            FrmMemberInfo frm = new FrmMemberInfo(0, true);
            frm.ShowDialog();
            VipNob.Text = frm.NewID;
            frm.Close();
            VipNob_InputEnter(null, null);
        }

        //挂欠款
        private void NotFee_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking credit also unchecks the date option, so the date picker is hidden as
            // well.
            ShowFeeTime.Visible = NotFee.Checked;
            if (!NotFee.Checked) { SetFeeDate.Checked = false; }
        }

        private void SetFeeDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date picker is shown only when a payment date is to be recorded.
            FeeDate.Visible = SetFeeDate.Checked;
        }



        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a salesperson cell places comboBox1 exactly over it. The cell rectangle is
            // relative to the grid, so the grid's offset inside panel1 is added. DDL_Cell
            // remembers the cell for comboBox1_Leave.
            if (dataGridView1.Columns[e.ColumnIndex].Name == "cnSellMan")
            {
                DataGridViewCell cell = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex];
                System.Drawing.Rectangle rect = dataGridView1.GetCellDisplayRectangle(cell.ColumnIndex, cell.RowIndex, true);
                comboBox1.Location = new System.Drawing.Point(rect.Location.X + dataGridView1.Left, rect.Location.Y + dataGridView1.Top+1);
                comboBox1.Size = rect.Size;
                comfirmComboBoxValue(comboBox1, (string)cell.Value);
                comboBox1.Visible = true;
                comboBox1.Focus();
                DDL_Cell = cell;
            }
          
        }
        //通过选择的单元格值，找到并选中DataSource中的项,如果此值是一新添加的值则选中新添加项
        private void comfirmComboBoxValue(ComboBox com,string cellValue)
        {
            // Clears the selection first. A blank value just blanks the text.
            cellValue = cellValue.Trim();
            com.SelectedIndex = -1;
            if (string.IsNullOrEmpty(cellValue))
            {
                com.Text = "";
                return;
            }
            com.Text = cellValue;
            bool canAddItem = true;
            //将业务员添加到列表
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                string y =dataGridView1.Rows[i].Cells["cnSellMan"].Value.ToString();
                if (y!="")
                {
                    bool b1 = true;
                    foreach (var item in com.Items)
                    {
                        if ((string)item == y) { b1 = false; break; }
                    }
                    if (b1) com.Items.Add(y);
                }
            }


            // Selects the item equal to the cell value. A value not found is appended, so typing
            // "A" in one row makes it available in later rows.
            foreach (var item in com.Items)
            {
                if ((string)item == cellValue)
                {
                    com.SelectedItem = item;
                    canAddItem = false;
                }
            }
            if (canAddItem)
            {
                com.Items.Add(cellValue);
            }
        }

        private void comboBox1_Leave(object sender, EventArgs e)
        {
            // Whatever text the combo holds, typed or picked, goes back into the remembered cell,
            // and the combo is hidden.
            DDL_Cell.Value = comboBox1.Text;
            comboBox1.Visible = false;
        }

        //查询会员
        private void i_Member_Leave(object sender, EventArgs e)
        {
            // Leaving the name box looks the member up by name.
            LoadVIP_ByName();
        }

        private void i_Member_SelectOK(object sender, string value)
        {
            // A selection in the name box triggers the same name lookup.
            LoadVIP_ByName();
        }

        /// <summary>
        /// Lowest rebate staff may enter when EditPriceSetValue is above 0. FrmOrder_Load reads it
        /// from the RebateMin setting, with 1 as fallback.
        /// </summary>
        private double MinRebate =0;
        /// <summary>
        /// Amount collected in FrmBalance, stored as OrderInfo.SumMoney.
        /// </summary>
        private double FrmBalanceOK=0;
        /// <summary>
        /// Order-level rebate from FrmBalance, stored as OrderInfo.RebateVal.
        /// </summary>
        private double BalanceRebateVal = 0;

        #region 窗体设计器生成的代码

        /// <summary>
        /// Disposes the designer's component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. The column order added to dataGridView1 here fixes the cell
        /// positions that AddPro and LoadOrder fill by ItemArray, and that SaveOrder reads as
        /// Cells[0], Cells[1] and Cells[2].
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrder));
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.s_OrderID = new TextBox();
            this.dataGridView1 = new DataGridView();
            this.cnBar = new DataGridViewTextBoxColumn();
            this.cnName = new DataGridViewTextBoxColumn();
            this.cnSty = new DataGridViewTextBoxColumn();
            this.cnShowPrice = new DataGridViewTextBoxColumn();
            this.cnSellPrice = new DataGridViewTextBoxColumn();
            this.cnRebate = new DataGridViewTextBoxColumn();
            this.cnCount = new DataGridViewTextBoxColumn();
            this.cnSumMoney = new DataGridViewTextBoxColumn();
            this.cnSellMan = new DataGridViewTextBoxColumn();
            this.cnPurchasePrice = new DataGridViewTextBoxColumn();
            this.panel1 = new Panel();
            this.linkLabel1 = new LinkLabel();
            this.ShowOperMan = new Label();
            this.comboBox1 = new ComboBox();
            this.DropDownPro = new DataGridView();
            this.panel2 = new Panel();
            this.showSumInfo = new Label();
            this.btSave = new Button();
            this.ShowFeeTime = new Panel();
            this.SetFeeDate = new CheckBox();
            this.FeeDate = new DateTimePicker();
            this.d = new Label();
            this.btBalance = new Button();
            this.btOpen = new Button();
            this.IsPrint = new CheckBox();
            this.NotFee = new CheckBox();
            this.IsPrtOrder = new CheckBox();
            this.ErrNob = new Label();
            this.i_Remark = new TextBox();
            this.SearchPro = new PictureBox();
            this.pictureBox1 = new PictureBox();
            this.SearchM = new PictureBox();
            this.AccMoneyInfo = new Label();
            this.RemarkLabel = new Label();
            this.VipLabel = new Label();
            this.i_Member = new TextBoxEx();
            this.AddProBarCode = new InputBarCode();
            this.VipNob = new InputBarCode();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DropDownPro)).BeginInit();
            this.panel2.SuspendLayout();
            this.ShowFeeTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchPro)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchM)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "订单编号";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(262, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "会员卡号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "产品条码";
            // 
            // s_OrderID
            // 
            this.s_OrderID.BackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            this.s_OrderID.Location = new System.Drawing.Point(67, 9);
            this.s_OrderID.Name = "s_OrderID";
            this.s_OrderID.ReadOnly = true;
            this.s_OrderID.Size = new System.Drawing.Size(176, 21);
            this.s_OrderID.TabIndex = 4;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.cnBar,
            this.cnName,
            this.cnSty,
            this.cnShowPrice,
            this.cnSellPrice,
            this.cnRebate,
            this.cnCount,
            this.cnSumMoney,
            this.cnSellMan,
            this.cnPurchasePrice});
            this.dataGridView1.Location = new System.Drawing.Point(5, 63);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(771, 311);
            this.dataGridView1.TabIndex = 5;
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.RowsRemoved += new DataGridViewRowsRemovedEventHandler(this.dataGridView1_RowsRemoved);
            // 
            // cnBar
            // 
            this.cnBar.HeaderText = "条码";
            this.cnBar.Name = "cnBar";
            this.cnBar.ReadOnly = true;
            // 
            // cnName
            // 
            this.cnName.HeaderText = "名称";
            this.cnName.Name = "cnName";
            // 
            // cnSty
            // 
            this.cnSty.HeaderText = "款号";
            this.cnSty.Name = "cnSty";
            // 
            // cnShowPrice
            // 
            this.cnShowPrice.HeaderText = "原价";
            this.cnShowPrice.Name = "cnShowPrice";
            this.cnShowPrice.ReadOnly = true;
            // 
            // cnSellPrice
            // 
            this.cnSellPrice.HeaderText = "实际售价";
            this.cnSellPrice.Name = "cnSellPrice";
            // 
            // cnRebate
            // 
            this.cnRebate.HeaderText = "折扣";
            this.cnRebate.Name = "cnRebate";
            // 
            // cnCount
            // 
            this.cnCount.HeaderText = "数量";
            this.cnCount.Name = "cnCount";
            // 
            // cnSumMoney
            // 
            this.cnSumMoney.HeaderText = "小计";
            this.cnSumMoney.Name = "cnSumMoney";
            this.cnSumMoney.ReadOnly = true;
            // 
            // cnSellMan
            // 
            this.cnSellMan.HeaderText = "业务员";
            this.cnSellMan.Name = "cnSellMan";
            this.cnSellMan.Resizable = DataGridViewTriState.True;
            // 
            // cnPurchasePrice
            // 
            this.cnPurchasePrice.HeaderText = "Column8";
            this.cnPurchasePrice.Name = "cnPurchasePrice";
            this.cnPurchasePrice.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.i_Member);
            this.panel1.Controls.Add(this.ShowOperMan);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Controls.Add(this.DropDownPro);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.ErrNob);
            this.panel1.Controls.Add(this.i_Remark);
            this.panel1.Controls.Add(this.SearchPro);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.SearchM);
            this.panel1.Controls.Add(this.AccMoneyInfo);
            this.panel1.Controls.Add(this.AddProBarCode);
            this.panel1.Controls.Add(this.RemarkLabel);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.s_OrderID);
            this.panel1.Controls.Add(this.VipNob);
            this.panel1.Controls.Add(this.VipLabel);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1392, 602);
            this.panel1.TabIndex = 6;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.White;
            this.linkLabel1.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkLabel1.Location = new System.Drawing.Point(452, 13);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(17, 12);
            this.linkLabel1.TabIndex = 17;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "×";
            this.linkLabel1.Visible = false;
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.ClaMember_LinkClicked);
            // 
            // ShowOperMan
            // 
            this.ShowOperMan.AutoSize = true;
            this.ShowOperMan.Location = new System.Drawing.Point(322, 510);
            this.ShowOperMan.Name = "ShowOperMan";
            this.ShowOperMan.Size = new System.Drawing.Size(71, 12);
            this.ShowOperMan.TabIndex = 27;
            this.ShowOperMan.Text = "收银员：{0}";
            this.ShowOperMan.Visible = false;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(794, 111);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 20);
            this.comboBox1.TabIndex = 26;
            this.comboBox1.Visible = false;
            this.comboBox1.Leave += new System.EventHandler(this.comboBox1_Leave);
            // 
            // DropDownPro
            // 
            this.DropDownPro.AllowUserToAddRows = false;
            this.DropDownPro.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.DropDownPro.BackgroundColor = System.Drawing.Color.White;
            this.DropDownPro.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DropDownPro.GridColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.DropDownPro.Location = new System.Drawing.Point(67, 95);
            this.DropDownPro.Name = "DropDownPro";
            this.DropDownPro.ReadOnly = true;
            this.DropDownPro.RowTemplate.Height = 23;
            this.DropDownPro.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DropDownPro.Size = new System.Drawing.Size(678, 275);
            this.DropDownPro.TabIndex = 21;
            this.DropDownPro.Visible = false;
            this.DropDownPro.CellDoubleClick += new DataGridViewCellEventHandler(this.DropDownPro_CellDoubleClick);
            this.DropDownPro.KeyDown += new KeyEventHandler(this.DropDownPro_KeyDown);
            this.DropDownPro.Leave += new System.EventHandler(this.DropDownPro_Leave);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.showSumInfo);
            this.panel2.Controls.Add(this.btSave);
            this.panel2.Controls.Add(this.ShowFeeTime);
            this.panel2.Controls.Add(this.btBalance);
            this.panel2.Controls.Add(this.btOpen);
            this.panel2.Controls.Add(this.IsPrint);
            this.panel2.Controls.Add(this.NotFee);
            this.panel2.Controls.Add(this.IsPrtOrder);
            this.panel2.Location = new System.Drawing.Point(2, 380);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(861, 54);
            this.panel2.TabIndex = 25;
            // 
            // showSumInfo
            // 
            this.showSumInfo.AutoSize = true;
            this.showSumInfo.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.showSumInfo.Location = new System.Drawing.Point(287, 29);
            this.showSumInfo.Name = "showSumInfo";
            this.showSumInfo.Size = new System.Drawing.Size(0, 16);
            this.showSumInfo.TabIndex = 9;
            // 
            // btSave
            // 
            this.btSave.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btSave.Location = new System.Drawing.Point(3, 1);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(86, 50);
            this.btSave.TabIndex = 6;
            this.btSave.Text = "挂单(F9)";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // ShowFeeTime
            // 
            this.ShowFeeTime.Controls.Add(this.SetFeeDate);
            this.ShowFeeTime.Controls.Add(this.FeeDate);
            this.ShowFeeTime.Controls.Add(this.d);
            this.ShowFeeTime.Location = new System.Drawing.Point(528, 1);
            this.ShowFeeTime.Name = "ShowFeeTime";
            this.ShowFeeTime.Size = new System.Drawing.Size(300, 22);
            this.ShowFeeTime.TabIndex = 24;
            this.ShowFeeTime.Visible = false;
            // 
            // SetFeeDate
            // 
            this.SetFeeDate.AutoSize = true;
            this.SetFeeDate.Location = new System.Drawing.Point(1, 3);
            this.SetFeeDate.Name = "SetFeeDate";
            this.SetFeeDate.Size = new System.Drawing.Size(96, 16);
            this.SetFeeDate.TabIndex = 26;
            this.SetFeeDate.Text = "预约付款时间";
            this.SetFeeDate.UseVisualStyleBackColor = true;
            this.SetFeeDate.CheckedChanged += new System.EventHandler(this.SetFeeDate_CheckedChanged);
            // 
            // FeeDate
            // 
            this.FeeDate.Location = new System.Drawing.Point(96, 0);
            this.FeeDate.Name = "FeeDate";
            this.FeeDate.Size = new System.Drawing.Size(129, 21);
            this.FeeDate.TabIndex = 25;
            this.FeeDate.Visible = false;
            // 
            // d
            // 
            this.d.AutoSize = true;
            this.d.Location = new System.Drawing.Point(4, 5);
            this.d.Name = "d";
            this.d.Size = new System.Drawing.Size(0, 12);
            this.d.TabIndex = 23;
            // 
            // btBalance
            // 
            this.btBalance.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btBalance.Location = new System.Drawing.Point(187, 1);
            this.btBalance.Name = "btBalance";
            this.btBalance.Size = new System.Drawing.Size(86, 50);
            this.btBalance.TabIndex = 6;
            this.btBalance.Text = "结算(F12)";
            this.btBalance.UseVisualStyleBackColor = true;
            this.btBalance.Click += new System.EventHandler(this.btBalance_Click);
            // 
            // btOpen
            // 
            this.btOpen.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btOpen.Location = new System.Drawing.Point(95, 1);
            this.btOpen.Name = "btOpen";
            this.btOpen.Size = new System.Drawing.Size(86, 50);
            this.btOpen.TabIndex = 6;
            this.btOpen.Text = "取单(F10)";
            this.btOpen.UseVisualStyleBackColor = true;
            this.btOpen.Click += new System.EventHandler(this.btOpen_Click);
            // 
            // IsPrint
            // 
            this.IsPrint.AutoSize = true;
            this.IsPrint.Checked = true;
            this.IsPrint.CheckState = CheckState.Checked;
            this.IsPrint.Location = new System.Drawing.Point(290, 5);
            this.IsPrint.Name = "IsPrint";
            this.IsPrint.Size = new System.Drawing.Size(72, 16);
            this.IsPrint.TabIndex = 11;
            this.IsPrint.Text = "打印小票";
            this.IsPrint.UseVisualStyleBackColor = true;
            this.IsPrint.CheckedChanged += new System.EventHandler(this.IsPrint_CheckedChanged);
            // 
            // NotFee
            // 
            this.NotFee.AutoSize = true;
            this.NotFee.Location = new System.Drawing.Point(471, 5);
            this.NotFee.Name = "NotFee";
            this.NotFee.Size = new System.Drawing.Size(48, 16);
            this.NotFee.TabIndex = 11;
            this.NotFee.Text = "欠款";
            this.NotFee.UseVisualStyleBackColor = true;
            this.NotFee.CheckedChanged += new System.EventHandler(this.NotFee_CheckedChanged);
            // 
            // IsPrtOrder
            // 
            this.IsPrtOrder.AutoSize = true;
            this.IsPrtOrder.Checked = true;
            this.IsPrtOrder.CheckState = CheckState.Checked;
            this.IsPrtOrder.Location = new System.Drawing.Point(381, 5);
            this.IsPrtOrder.Name = "IsPrtOrder";
            this.IsPrtOrder.Size = new System.Drawing.Size(72, 16);
            this.IsPrtOrder.TabIndex = 11;
            this.IsPrtOrder.Text = "打印订单";
            this.IsPrtOrder.UseVisualStyleBackColor = true;
            this.IsPrtOrder.CheckedChanged += new System.EventHandler(this.IsPrtOrder_CheckedChanged);
            // 
            // ErrNob
            // 
            this.ErrNob.AutoSize = true;
            this.ErrNob.ForeColor = System.Drawing.Color.Gray;
            this.ErrNob.Location = new System.Drawing.Point(73, 13);
            this.ErrNob.Name = "ErrNob";
            this.ErrNob.Size = new System.Drawing.Size(29, 12);
            this.ErrNob.TabIndex = 20;
            this.ErrNob.Text = "1111";
            this.ErrNob.DoubleClick += new System.EventHandler(this.ErrNob_DoubleClick);
            // 
            // i_Remark
            // 
            this.i_Remark.Location = new System.Drawing.Point(545, 10);
            this.i_Remark.Name = "i_Remark";
            this.i_Remark.Size = new System.Drawing.Size(231, 21);
            this.i_Remark.TabIndex = 15;
            // 
            // SearchPro
            // 
            this.SearchPro.BackColor = System.Drawing.Color.White;
            this.SearchPro.Cursor = Cursors.Hand;
            this.SearchPro.Image = ((System.Drawing.Image)(resources.GetObject("SearchPro.Image")));
            this.SearchPro.Location = new System.Drawing.Point(225, 40);
            this.SearchPro.Name = "SearchPro";
            this.SearchPro.Padding = new Padding(1);
            this.SearchPro.Size = new System.Drawing.Size(14, 14);
            this.SearchPro.TabIndex = 19;
            this.SearchPro.TabStop = false;
            this.SearchPro.Click += new System.EventHandler(this.SearchPro_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Cursor = Cursors.Hand;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(476, 38);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Padding = new Padding(1);
            this.pictureBox1.Size = new System.Drawing.Size(18, 18);
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // SearchM
            // 
            this.SearchM.BackColor = System.Drawing.Color.White;
            this.SearchM.Cursor = Cursors.Hand;
            this.SearchM.Image = ((System.Drawing.Image)(resources.GetObject("SearchM.Image")));
            this.SearchM.Location = new System.Drawing.Point(456, 40);
            this.SearchM.Name = "SearchM";
            this.SearchM.Padding = new Padding(1);
            this.SearchM.Size = new System.Drawing.Size(14, 14);
            this.SearchM.TabIndex = 19;
            this.SearchM.TabStop = false;
            this.SearchM.Click += new System.EventHandler(this.SearchM_Click);
            // 
            // AccMoneyInfo
            // 
            this.AccMoneyInfo.AutoSize = true;
            this.AccMoneyInfo.Location = new System.Drawing.Point(517, 40);
            this.AccMoneyInfo.Name = "AccMoneyInfo";
            this.AccMoneyInfo.Size = new System.Drawing.Size(0, 12);
            this.AccMoneyInfo.TabIndex = 16;
            // 
            // RemarkLabel
            // 
            this.RemarkLabel.AutoSize = true;
            this.RemarkLabel.Location = new System.Drawing.Point(516, 14);
            this.RemarkLabel.Name = "RemarkLabel";
            this.RemarkLabel.Size = new System.Drawing.Size(29, 12);
            this.RemarkLabel.TabIndex = 14;
            this.RemarkLabel.Text = "备注";
            // 
            // VipLabel
            // 
            this.VipLabel.AutoSize = true;
            this.VipLabel.Location = new System.Drawing.Point(262, 14);
            this.VipLabel.Name = "VipLabel";
            this.VipLabel.Size = new System.Drawing.Size(53, 12);
            this.VipLabel.TabIndex = 7;
            this.VipLabel.Text = "会员名称";
            // 
            // i_Member
            // 
            this.i_Member.Location = new System.Drawing.Point(321, 9);
            this.i_Member.Name = "i_Member";
            this.i_Member.Size = new System.Drawing.Size(152, 21);
            this.i_Member.TabIndex = 28;
            this.i_Member.SelectOK += new TextBoxEx.Select_OK(this.i_Member_SelectOK);
            this.i_Member.Leave += new System.EventHandler(this.i_Member_Leave);
            // 
            // AddProBarCode
            // 
            this.AddProBarCode.Location = new System.Drawing.Point(67, 37);
            this.AddProBarCode.Name = "AddProBarCode";
            this.AddProBarCode.Size = new System.Drawing.Size(176, 21);
            this.AddProBarCode.TabIndex = 0;
            this.AddProBarCode.InputEnter += new InputBarCode.Input_Enter(this.AddProBarCode_InputEnter);
            this.AddProBarCode.Click += new System.EventHandler(this.AddProBarCode_Click);
            this.AddProBarCode.KeyDown += new KeyEventHandler(this.AddProBarCode_KeyDown);
            this.AddProBarCode.KeyUp += new KeyEventHandler(this.AddProBarCode_KeyUp);
            this.AddProBarCode.MouseDoubleClick += new MouseEventHandler(this.AddProBarCode_MouseDoubleClick);
            // 
            // VipNob
            // 
            this.VipNob.Location = new System.Drawing.Point(321, 37);
            this.VipNob.Name = "VipNob";
            this.VipNob.Size = new System.Drawing.Size(152, 21);
            this.VipNob.TabIndex = 0;
            this.VipNob.InputEnter += new InputBarCode.Input_Enter(this.VipNob_InputEnter);
            this.VipNob.MouseDoubleClick += new MouseEventHandler(this.VipNob_MouseDoubleClick);
            // 
            // FrmOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(215, 231, 247);
            this.ClientSize = new System.Drawing.Size(1392, 602);
            this.Controls.Add(this.panel1);
            this.Name = "FrmOrder";
            this.Text = "销售开单";
            this.Load += new System.EventHandler(this.FrmOrder_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DropDownPro)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ShowFeeTime.ResumeLayout(false);
            this.ShowFeeTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SearchPro)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchM)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

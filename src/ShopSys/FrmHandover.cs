/*
 * Closes the current cashier's open shift. On load it picks the user's newest Handover row with no
 * end time. It then sums that cashier's completed orders and card top-ups between the row's start
 * time and the moment the form opened, and shows the expected cash-box total. Entering the counted
 * cash enables the confirm button and fills in the difference. Confirming writes every total and
 * the end time into that same row, closes the form and prints the report by row ID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ShopSys._LG;

namespace ShopSys
{
    public partial class FrmHandover : Form
    {
        /// <summary>
        /// When AccMoneyConsumption is "True" this counts only orders with MemberNob '0'; otherwise
        /// it counts every completed order.
        /// </summary>
        private double M_XianjinVal=0; //销售现金金额
        /// <summary>
        /// Filled only when AccMoneyConsumption is "True"; otherwise it stays 0.
        /// </summary>
        private double M_MemberVal=0;  //会员储值金额
        private double M_SellVal = 0;  //收款金额
        private double M_MemberAddVal = 0;  //会员充卡金额
        /// <summary>
        /// ID of the open Handover row found in Load; it is the UPDATE key and the argument to the
        /// print call.
        /// </summary>
        private int HID;  //交班表内部号
        /// <summary>
        /// Set once and used both as the upper bound of every sum and as the stored end time, so
        /// the saved totals cover exactly the saved period.
        /// </summary>
        private DateTime eTime; //交班截至时间

        public FrmHandover()
        {
            InitializeComponent();
        }

        private void FrmHandover_Load(object sender, EventArgs e)
        {
            // Stays disabled until BoxAVal_TextChanged sees an amount that myCheck.isMoney
            // accepts.
            button1.Enabled = false;
            OperMan.Text = Program.SysLogin.UserName;
            eTime = DateTime.Now;
            // Single quotes are doubled so the name stays inside the SQL string literal; a null
            // name becomes empty.
            string operMan = (Program.SysLogin.UserName ?? "").Replace("'", "''");
            // Column 0 is the start time, 1 the opening box amount and 2 the ID; ordering by sTime
            // descending puts the newest open shift in row 0.
            DataTable d = mySQL.Table("SELECT sTime,StartBoxMoneyVal, ID FROM  Handover where operManID=" + Program.SysLogin.UserID + " and eTime is null order by sTime desc");
            if (d.Rows.Count > 0)
            {
                HID = Convert.ToInt32(d.Rows[0][2]);
                //交班时间段
                sTime.Text = "从 "+d.Rows[0][0].ToString() + " 到 " + eTime;
                //接班时钱箱金额
                startBoxMoney.Text = Convert.ToDouble(d.Rows[0][1]).ToString();
                //统计交班期间钱箱金额
                if (myConfigXml.Get("AccMoneyConsumption", "True") == "True")
                {
                    // SUM over no matching rows gives NULL, whose ToString is empty; the result
                    // then comes from myCheck.isMoney, with 0 passed as its second argument.
                    M_XianjinVal = myCheck.isMoney(mySQL.ExecuteScalar(@"  SELECT sum(SumMoney )  FROM  OrderInfo where StateID=1 and MemberNob='0' and 
                    SellDate>='" + d.Rows[0][0] + "' and SellDate<='" + eTime + "' and OperMan='" + operMan + "' ").ToString(), 0);
                    M_MemberVal = myCheck.isMoney(mySQL.ExecuteScalar(@"  SELECT sum(SumMoney )  FROM  OrderInfo where StateID=1 and MemberNob<>'0' and 
                    SellDate>='" + d.Rows[0][0] + "' and SellDate<='" + eTime + "' and OperMan='" + operMan + "' ").ToString(), 0);                
                }
                else
                {
                    // With the setting off, M_MemberVal stays 0, so M_SellVal equals this cash
                    // figure.
                    M_XianjinVal = myCheck.isMoney(mySQL.ExecuteScalar(@"  SELECT sum(SumMoney )  FROM  OrderInfo where StateID=1  and 
                    SellDate>='" + d.Rows[0][0] + "' and SellDate<='" + eTime + "' and OperMan='" + operMan + "' ").ToString(), 0);
                }                
                InMoney.Text = M_XianjinVal.ToString();

                // Example: 300 in cash sales plus 120 in member sales gives 420.
                M_SellVal = M_MemberVal+ M_XianjinVal;

                //统计充卡金额
                M_MemberAddVal= myCheck.isMoney(mySQL.ExecuteScalar(@"  SELECT sum( PayMoney ) FROM AddMoneyLog where TypeID=1 and 
                    OperDate>='" + d.Rows[0][0] + "' and OperDate<='" + eTime + "' and OperMan='" + operMan + "' ").ToString(), 0);
                MeAddVal.Text = M_MemberAddVal.ToString();
                // Expected box = cash sales + top-ups + opening amount, e.g. 300 + 50 + 200 = 550;
                // member-stored-value sales are not added, matching MsgLb2.
                BoxVal.Text = (M_XianjinVal + M_MemberAddVal+Convert.ToDouble(d.Rows[0][1])).ToString();
            }
            else
            { MessageBox.Show("您还没有接班，请接班后再交班!"); this.Close(); }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Needed even though the button starts disabled, because pressing Enter in BoxAVal
            // calls this handler directly.
            if (!myCheck.isMoney(BoxAVal.Text))
            {
                MessageBox.Show("请输入钱箱实际收到的金额!"); 
                return;
            }
            else if (MessageBox.Show("确认交班操作后不可逆，是否继续？", "", MessageBoxButtons.YesNo)!= System.Windows.Forms.DialogResult.Yes) 
            { 
                return; 
            }
            //02更新交班表
            string sql = @"UPDATE Handover
                    SET [eTime] ='" + eTime + @"'
                    ,[InMoney] =" + M_XianjinVal + @"
                    ,[MemberMoney] =" + M_MemberVal + @"
                    ,[SellMoney] = " + M_SellVal + @"
                    ,[BoxMoney] = " + BoxVal.Text + @"
                    ,[MemberAddMoney] =" + M_MemberAddVal + @"
                    ,[BoxActualMoney] =" + BoxAVal.Text + @"
                    ,[ErrMoney] =" + ErrVal.Text + @"
                    WHERE ID=" + HID;
            // The statement embeds the text of BoxVal, BoxAVal and ErrVal as numbers, so ErrVal
            // must already hold the value set in BoxAVal_TextChanged.
            mySQL.Exec(sql);
            // Printing after Close still works because it only needs HID.
            this.Close();
            //01打印交班报表-套打格式
            BillsPrint.PrintHandover(HID);

            
        }

        private void BoxAVal_TextChanged(object sender, EventArgs e)
        {
            if(!myCheck.isMoney(BoxAVal.Text))
            {
                button1.Enabled=false;
            }
            else
            {
                button1.Enabled = true;
                // Counted minus expected: counting 540 against a BoxVal of 550 shows -10, and a
                // surplus shows as positive.
                ErrVal.Text = (myCheck.isMoney(BoxAVal.Text, 0) - Convert.ToDouble(BoxVal.Text)).ToString();

            }

        }

        private void BoxAVal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter goes through the same validation and confirmation as the button; the
                // handler does not use sender or e.
                button1_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape leaves without writing anything.
                this.Close();
            }
        }

    }
}

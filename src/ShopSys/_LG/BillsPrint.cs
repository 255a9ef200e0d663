/*
 * Builds and prints 58 mm receipts through Print58. Head adds the shop name, the title and the
 * header lines, and Lines adds the item rows plus a count and money total. Each public method then
 * adds its own footer and prints. Sales receipts and sales slips share Sell and differ only in
 * title. Out-of-store notes carry customer details and the logged-in operator, and handover slips
 * read one Handover row by ID.
 */
using System;
using System.Data;

namespace ShopSys._LG
{
    /// <summary>
    /// 小票打印：销售小票、出库单、交班单
    /// </summary>
    public class BillsPrint
    {
        /// <summary>
        /// Relative widths for three-column rows; Print58 divides each by their sum, so the first
        /// column gets 100/200 of the paper and the others 50/200 each.
        /// </summary>
        static readonly float[] Cols = { 100, 50, 50 };

        static Print58 Head(string title, params string[] lines)
        {
            Print58 p = new Print58();
            p.AddString(myConfigXml.Get("ShopName", " "), 11, p.Center, 2);
            p.AddString(title, 9, p.Center, 4);
            // Null entries are skipped, which lets callers pass null for optional header lines
            // such as the member line in Sell.
            foreach (string line in lines)
                if (line != null) p.AddString(line, 8, p.Left, 1);
            return p;
        }

        /// <summary>
        /// 商品明细（列：条码 名称 单价 数量 小计）与合计
        /// </summary>
        static void Lines(Print58 p, DataTable dt)
        {
            // Rows are expected in the column order barcode, name, unit price, quantity, subtotal;
            // each item prints its name on one line, then barcode, "quantity*price" and subtotal
            // beneath it.
            p.AddRow(new[] { "名称/条码", "数量*单价", "小计" }, Cols, 8, 1);
            p.AddLine(new float[] { 1, 1, 1 });
            int count = 0;
            double sum = 0;
            foreach (DataRow r in dt.Rows)
            {
                p.AddString(r[1].ToString(), 8, p.Left, 1);
                // e.g. r[3]=2 and r[2]=5.5 print "2*5.5".
                p.AddRow(new[] { r[0].ToString(), r[3] + "*" + r[2], r[4].ToString() }, Cols, 8, 1);
                // A quantity that isn't a whole number, or a subtotal that doesn't parse, adds 0
                // rather than failing, so the totals line still prints.
                count += myCheck.isInt(r[3].ToString(), 0);
                sum += myCheck.isMoney(r[4], 0);
            }
            p.AddLine(new float[] { 1, 1, 1 });
            // e.g. quantities 2 and 1 with subtotals 11 and 3.5 print "合计：3件   金额：14.50元".
            p.AddString(string.Format("合计：{0}件   金额：{1:0.00}元", count, sum), 8, p.Left, 2);
        }

        public static void PrintSellOrder(DataTable dt, string sellDate, string memberNob, string memberName, string operMan, string orderID, string remark)
        {
            Sell("销售小票", dt, sellDate, memberNob, memberName, operMan, orderID, remark);
        }

        public static void PrintSellPro(DataTable dt, string sellDate, string memberNob, string memberName, string operMan, string orderID, string remark)
        {
            Sell("销售凭条", dt, sellDate, memberNob, memberName, operMan, orderID, remark);
        }

        static void Sell(string title, DataTable dt, string sellDate, string memberNob, string memberName, string operMan, string orderID, string remark)
        {
            // A member number of "" or "0" means no member: the member header line is passed as
            // null and no balance line is added.
            bool member = memberNob != "" && memberNob != "0";
            Print58 p = Head(title, "单号：" + orderID, "日期：" + sellDate, "收银员：" + operMan, member ? "会员：" + memberName + "(" + memberNob + ")" : null);
            Lines(p, dt);
            if (member)
            {
                // Member.Info returns null for non-numeric text or an unknown member, and the
                // balance line is then left out.
                DataRow m = Member.Info(memberNob);
                if (m != null) p.AddString(string.Format("储值余额：{0:0.00}元  积分：{1:0}", m["AccMoney"], m["Integral"]), 8, p.Left, 2);
            }
            if (remark != "") p.AddString("备注：" + remark, 8, p.Left, 2);
            // The footer comes from the SellPageFoot setting and gets a spacing of 30 after it,
            // more than any other line.
            p.AddString(myConfigXml.Get("SellPageFoot", " "), 8, p.Center, 30);
            p.Print(title + orderID);
        }

        public static void PrintOutStore(DataTable dt, string billsID, string name, string tel, string address, string remark)
        {
            Print58 p = Head("出库单", "单号：" + billsID, "日期：" + DateTime.Now, "客户：" + name, "电话：" + tel, "地址：" + address,
                "操作员：" + Program.SysLogin.UserName);
            Lines(p, dt);
            if (remark != "") p.AddString("备注：" + remark, 8, p.Left, 2);
            p.AddString("签收：", 8, p.Left, 30);
            p.Print("出库单" + billsID);
        }

        public static void PrintHandover(int handoverID)
        {
            // Returns without printing when the query fails (null) or finds no row.
            DataTable dt = mySQL.Table("SELECT * FROM Handover WHERE ID=" + handoverID);
            if (dt == null || dt.Rows.Count < 1) return;
            DataRow h = dt.Rows[0];
            Print58 p = Head("交班单", "交班人：" + h["OperMan"], "接班：" + h["sTime"], "交班：" + h["eTime"]);
            p.AddLine(new float[] { 1 });
            // Each pair maps a printed label to a Handover column, and every value prints with two
            // decimals, so adding a line only needs another pair.
            string[,] rows = { { "接班钱箱", "StartBoxMoneyVal" }, { "现金销售", "InMoney" }, { "会员消费", "MemberMoney" }, { "销售合计", "SellMoney" },
                { "会员充值", "MemberAddMoney" }, { "钱箱应有", "BoxMoney" }, { "钱箱实收", "BoxActualMoney" }, { "差额", "ErrMoney" } };
            for (int i = 0; i < rows.GetLength(0); i++)
                p.AddRow(new[] { rows[i, 0], string.Format("{0:0.00}", h[rows[i, 1]]) }, new float[] { 1, 1 }, 8, 1);
            p.AddString("签字：", 8, p.Left, 30);
            p.Print("交班单" + handoverID);
        }
    }
}

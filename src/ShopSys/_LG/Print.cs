/*
 * Sends labels and sales or stock documents to printers. PrintLabel chooses between a label
 * library that depends on a DLL file and a drawing-based 3x4 label. PrintSellOrder and
 * PrintSellPro load an order header and its item lines from OrderInfo and OrderPro and hand them
 * to BillsPrint. PrintOutStore forwards a table that is already prepared.
 */
using System;
using System.Data;
using System.Drawing.Imaging;

namespace ShopSys._LG
{
    public class Print
    {
        /// <summary>
        /// This is resolved once in the static constructor and checked on each PrintLabel call, so
        /// the DLL can be added or removed while the program runs.
        /// </summary>
        private static string dllPath;

        static Print()
        {
            dllPath = mySub.Root("TSCLib.dll");
        }

        public static void PrintLabel(string barCode, string name, string StyleNob, string price, int count)
        {
            try
            {
                // A count of zero or less prints nothing.
                if (count > 0)
                {
                    // For example, name "Shirt" with StyleNob " A1 " becomes "Shirt_A1". A
                    // StyleNob of "0" or only blanks leaves the name unchanged.
                    if (StyleNob != "0" && !string.IsNullOrEmpty(StyleNob.Trim()))
                    {
                        name = name + "_" + StyleNob.Trim();
                    }

                    // When the DLL file is present, PrintLib_GB is used. Otherwise the label is
                    // drawn by PrintLable_3x4, which takes the count as a short.
                    if (System.IO.File.Exists(dllPath))
                    {
                        PrintLib_GB.Print(barCode, name, price, count);
                    }
                    else
                    {
                        PrintLable_3x4 p4 = new PrintLable_3x4(barCode, price, name, (short)count);
                        p4.Print();
                    }
                }
            }
            catch { return; }
        }
      
        /// <summary>
        /// 打印销售单
        /// </summary>
        /// <param name="OrderID">订单ID</param>
        public static void PrintSellOrder(string OrderID)
        {
            int orderId;
            // A non-numeric OrderID leaves orderId at 0, so the queries use ID 0.
            int.TryParse(OrderID, out orderId);
            DataTable _NobTable = mySQL.Table("SELECT *  FROM  OrderInfo where ID=" + orderId);
            // Rows[0] is read without a row check, so the order must exist in OrderInfo before
            // this is called.
            string MemberNob = _NobTable.Rows[0]["MemberNob"].ToString();
            string MemberName = _NobTable.Rows[0]["MemberName"].ToString();
            string SellDate = _NobTable.Rows[0]["SellDate"].ToString();
            string Remark = _NobTable.Rows[0]["Remark"].ToString();
            string OperMan = _NobTable.Rows[0]["OperMan"].ToString();
            // The item columns are renamed to the Chinese headings for barcode, name, unit price,
            // quantity and subtotal, which is the form BillsPrint receives.
            _NobTable = mySQL.Table(@"SELECT BarCode as 条码 
                    ,ProName as 名称 
                    ,SellingPrice as 单价 
                    ,SellCount as 数量 
                    ,SumValue  as 小计 
                    FROM OrderPro where OrderID=" + orderId);

            // An order with no item lines prints nothing. The original OrderID string, not the
            // parsed number, is passed on.
            if (_NobTable.Rows.Count > 0)
            {
                BillsPrint.PrintSellOrder(_NobTable, SellDate, MemberNob, MemberName, OperMan, OrderID, Remark);
                return;
            }
        }

        /// <summary>
        /// 打印销售凭条
        /// </summary>
        /// <param name="OrderID">订单ID</param>
        public static void PrintSellPro(string OrderID)
        {
            int orderId;
            int.TryParse(OrderID, out orderId);
            // This has the same lookup as PrintSellOrder, including the need for an existing order
            // row; only the BillsPrint call at the end differs.
            DataTable _NobTable = mySQL.Table("SELECT *  FROM  OrderInfo where ID=" + orderId);
            string MemberNob = _NobTable.Rows[0]["MemberNob"].ToString();
            string MemberName = _NobTable.Rows[0]["MemberName"].ToString();
            string SellDate = _NobTable.Rows[0]["SellDate"].ToString();
            string Remark = _NobTable.Rows[0]["Remark"].ToString();
            string OperMan = _NobTable.Rows[0]["OperMan"].ToString();
            _NobTable = mySQL.Table(@"SELECT BarCode as 条码 
                    ,ProName as 名称 
                    ,SellingPrice as 单价 
                    ,SellCount as 数量 
                    ,SumValue  as 小计 
                    FROM OrderPro where OrderID=" + orderId);

            if (_NobTable.Rows.Count > 0)
            {
                BillsPrint.PrintSellPro(_NobTable, SellDate, MemberNob, MemberName, OperMan, OrderID, Remark);
                return;
            }
        }

        /// <summary>
        /// 打印出库单
        /// </summary>
        /// <param name="dt">明细</param>
        /// <param name="orderID">订单号</param>
        /// <param name="mName">会员</param>
        /// <param name="tel">联系方式</param>
        /// <param name="cAdd">地址</param>
        /// <param name="remark">备注</param>
        public static void PrintOutStore(DataTable dt, string orderID, string mName, string tel,
            string cAdd, string remark)
        {
            // An empty detail table prints nothing.
            if (dt.Rows.Count > 0)
            {
                BillsPrint.PrintOutStore(dt, orderID, mName, tel, cAdd, remark);
                return;
            }
            return;
        }
    }

}

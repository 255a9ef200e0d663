using System.Data;

namespace ShopSys._LG
{
    /// <summary>
    /// 小票打印（待实现）
    /// </summary>
    public class BillsPrint
    {
        public static void PrintSellOrder(DataTable dt, string sellDate, string memberNob, string memberName, string operMan, string orderID, string remark) { }

        public static void PrintSellPro(DataTable dt, string sellDate, string memberNob, string memberName, string operMan, string orderID, string remark) { }

        public static void PrintOutStore(DataTable dt, string billsID, string name, string tel, string address, string remark) { }

        public static void PrintHandover(int handoverID) { }
    }
}

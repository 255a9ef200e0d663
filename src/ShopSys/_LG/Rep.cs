/*
 * Shows the order report as a non-modal FrmOrderPrint window; the form takes orderID before type,
 * the reverse of PrintOrder's parameters.
 */
namespace ShopSys._LG
{
    /// <summary>
    /// 报表
    /// </summary>
    public class Rep
    {
        /// <summary>
        /// 打开订单报表
        /// </summary>
        public static void PrintOrder(int type, int orderID)
        {
            FrmOrderPrint frm = new FrmOrderPrint(orderID, type);
            frm.Show();
        }
    }
}

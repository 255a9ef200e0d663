using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmProPropertyTrademar : Form
    {
        public FrmProPropertyTrademar(string parentID, int typeID)
        {
        }
    }
}

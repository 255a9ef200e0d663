using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmOrderTemp : Form
    {
        public int SelOrderID;
        public FrmOrderTemp()
        {
        }
    }
}

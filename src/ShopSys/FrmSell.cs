using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmSell : Form
    {
        public void LoadOrderPage() { }
        public FrmSell()
        {
        }
    }
}

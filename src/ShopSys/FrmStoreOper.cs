using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmStoreOper : Form
    {
        public FrmStoreOper(string barCode, int count)
        {
        }
    }
}

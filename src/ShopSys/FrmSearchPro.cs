using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmSearchPro : Form
    {
        public string BarCode = "";
        public FrmSearchPro()
        {
        }
    }
}

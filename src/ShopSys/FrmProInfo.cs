using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmProInfo : Form
    {
        public FrmProInfo(string barCode)
        {
        }
    }
}

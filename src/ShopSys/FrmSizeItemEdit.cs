using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmSizeItemEdit : Form
    {
        public int SelID;
        public FrmSizeItemEdit()
        {
        }
    }
}

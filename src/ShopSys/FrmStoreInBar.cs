using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmStoreInBar : Form
    {
        public bool isRefParentWin = true;
        public FrmStoreInBar(string barCode, bool isEdit)
        {
        }
    }
}

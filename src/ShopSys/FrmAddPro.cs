using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmAddPro : Form
    {
        public FrmAddPro(bool isEdit)
        {
        }
    }
}

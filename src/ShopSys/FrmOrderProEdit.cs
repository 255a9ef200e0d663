using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmOrderProEdit : Form
    {
        public FrmOrderProEdit(DataGridViewRow row)
        {
        }
    }
}

using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmSelOutField : Form
    {
        public string SelField = "";
        public FrmSelOutField(string fields)
        {
        }
    }
}

using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmMemberList : Form
    {
        public string SelInfo = "|";
        public FrmMemberList()
        {
        }
    }
}

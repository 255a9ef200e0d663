using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmMemberInfo : Form
    {
        public string NewID = "";
        public FrmMemberInfo(int id, bool isNew)
        {
        }
    }
}

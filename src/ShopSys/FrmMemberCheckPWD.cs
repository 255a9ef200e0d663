using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmMemberCheckPWD : Form
    {
        public bool CheckOK;
        public FrmMemberCheckPWD(int memberId)
        {
        }
    }
}

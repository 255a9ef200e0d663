using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// （待实现）
    /// </summary>
    public class FrmBalance : Form
    {
        public TextBox SumMoney = new TextBox();
        public TextBox RebateVal = new TextBox();
        public FrmBalance(double total)
        {
        }
    }
}

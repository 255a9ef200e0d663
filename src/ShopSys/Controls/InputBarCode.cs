/*
 * A TextBox that, on Return, suppresses the key, raises InputEnter with the trimmed text and
 * selects it all so the next scan replaces it.
 */
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 条码输入框：回车（扫码枪）时触发 InputEnter
    /// </summary>
    public class InputBarCode : TextBox
    {
        public delegate void Input_Enter(object sender, string value);

        public event Input_Enter InputEnter;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // With no subscriber, Return falls through as a normal key press.
            if (e.KeyCode == Keys.Return && InputEnter != null)
            {
                e.SuppressKeyPress = true;
                InputEnter(this, Text.Trim());
                SelectAll();
            }
        }
    }
}

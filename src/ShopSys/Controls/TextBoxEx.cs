/*
 * A TextBox whose autocomplete list comes from the first column of a DataTable. Pressing Return
 * raises SelectOK with the text as typed.
 */
using System.Data;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 带输入提示的文本框：提示项取自 LoadItem 表的第一列，回车时触发 SelectOK
    /// </summary>
    public class TextBoxEx : TextBox
    {
        public delegate void Select_OK(object sender, string value);

        public event Select_OK SelectOK;

        public void LoadItem(DataTable dt)
        {
            AutoCompleteStringCollection items = new AutoCompleteStringCollection();
            // A null table still installs an empty collection, which clears any earlier
            // suggestions.
            if (dt != null)
                foreach (DataRow r in dt.Rows)
                    items.Add(r[0].ToString());
            AutoCompleteCustomSource = items;
            AutoCompleteSource = AutoCompleteSource.CustomSource;
            AutoCompleteMode = AutoCompleteMode.SuggestAppend;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Return && SelectOK != null)
            {
                e.SuppressKeyPress = true;
                // The text goes out untrimmed, unlike InputBarCode.
                SelectOK(this, Text);
            }
        }
    }
}

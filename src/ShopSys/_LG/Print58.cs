using System.Drawing;

namespace ShopSys._LG
{
    /// <summary>
    /// 58mm 小票排版（待实现）
    /// </summary>
    public class Print58
    {
        public StringAlignment Left = StringAlignment.Near;

        public void AddString(string text, float size, StringAlignment align, int space) { }

        public void AddRow(string[] cells, float[] widths, float size, int space) { }

        public void AddLine(float[] widths) { }

        public void Print(string title) { }
    }
}

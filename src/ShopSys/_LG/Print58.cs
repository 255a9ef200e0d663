/*
 * Lays out a 58 mm receipt as a queue of items: text lines, table rows and dashed separators. The
 * Add methods fill the queue, and PrintPage draws it in order once Print runs. Print sends the
 * document to the POSPrinter setting, or to the default printer when that is empty. PrintPage puts
 * every item on a single page, moving down by the font size times 1.6 plus each item's extra
 * space.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;

namespace ShopSys._LG
{
    /// <summary>
    /// 58mm 小票排版：逐行加入文字、表格行、分隔线，再打印到小票打印机（设置 POSPrinter，空为默认打印机）
    /// </summary>
    public class Print58
    {
        public StringAlignment Left = StringAlignment.Near;
        public StringAlignment Center = StringAlignment.Center;

        /// <summary>
        /// 纸宽（1/100 英寸）
        /// </summary>
        const float PaperWidth = 220;

        /// <summary>
        /// One queued line: Cells are drawn side by side in shares given by Widths; Line marks a
        /// separator, whose Cells are ignored.
        /// </summary>
        class Item
        {
            public string[] Cells;
            public float[] Widths;
            public float Size;
            public StringAlignment Align;
            public int Space;
            public bool Line;
        }

        List<Item> Items = new List<Item>();

        public void AddString(string text, float size, StringAlignment align, int space)
        {
            Items.Add(new Item { Cells = new[] { text }, Widths = new float[] { 1 }, Size = size, Align = align, Space = space });
        }

        public void AddRow(string[] cells, float[] widths, float size, int space)
        {
            Items.Add(new Item { Cells = cells, Widths = widths, Size = size, Align = Left, Space = space });
        }

        /// <summary>
        /// The widths are only summed; the separator itself is drawn as one 32-dash string starting
        /// at the left margin.
        /// </summary>
        public void AddLine(float[] widths)
        {
            Items.Add(new Item { Widths = widths, Line = true, Align = Left, Space = 1 });
        }

        public void Print(string title)
        {
            using (PrintDocument doc = new PrintDocument())
            {
                string printer = myConfigXml.Get("POSPrinter", "");
                if (printer != "")
                    doc.PrinterSettings.PrinterName = printer;
                doc.DocumentName = title;
                doc.DefaultPageSettings.Margins = new Margins(4, 4, 4, 4);
                // PrintPage never sets HasMorePages, so all items go onto one page.
                doc.PrintPage += PrintPage;
                doc.Print();
            }
        }

        /// <summary>
        /// 每项按字号排一行（文字一律按起点画出，不裁剪），分隔线为一行 '-'
        /// </summary>
        void PrintPage(object sender, PrintPageEventArgs e)
        {
            float x0 = e.MarginBounds.Left, y = e.MarginBounds.Top;
            foreach (Item item in Items)
            {
                // Separators always use font size 8, whatever size was given elsewhere.
                float size = item.Line ? 8 : item.Size, sum = 0, x = x0;
                string[] cells = item.Line ? new[] { new string('-', 32) } : item.Cells;
                foreach (float w in item.Widths) sum += w;
                using (Font font = new Font("宋体", size))
                {
                    for (int i = 0; i < cells.Length; i++)
                    {
                        // A cell gets PaperWidth times its share of the total; e.g. widths
                        // {100,50,50} give 110, 55 and 55. Cells beyond the widths array reuse the
                        // last width.
                        float w = item.Line ? PaperWidth : PaperWidth * item.Widths[Math.Min(i, item.Widths.Length - 1)] / sum;
                        // Centered text starts at half of the leftover space; text wider than its
                        // cell would start left of the margin, so Math.Max clamps it to x0.
                        float left = item.Align == StringAlignment.Center ? x + (w - e.Graphics.MeasureString(cells[i], font).Width) / 2 : x;
                        e.Graphics.DrawString(cells[i], font, Brushes.Black, Math.Max(left, x0), y);
                        x += w;
                    }
                }
                // e.g. size 8 with Space 1 moves y down by 13.8.
                y += size * 1.6f + item.Space;
            }
        }
    }
}

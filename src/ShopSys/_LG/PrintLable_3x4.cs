/*
 * Prints barcode labels through a Windows printer. Each page draws the name, a ZXing Code 128
 * image, the barcode text and the price. Print resets the Printed counter and PrintPage increments
 * it, asking for further pages until Count labels are done.
 */
using System.Drawing;
using System.Drawing.Printing;
using ZXing;
using ZXing.Common;

namespace ShopSys._LG
{
    /// <summary>
    /// 3x4cm 条码标签：名称、条码（Code 128）、价格，每件一张，打印到标签打印机（设置 LabelPrinter，空为默认打印机）
    /// </summary>
    public class PrintLable_3x4
    {
        string BarCode, Price, Name;
        short Count, Printed;

        public PrintLable_3x4(string barCode, string price, string name, short count)
        {
            BarCode = barCode;
            Price = price;
            Name = name;
            Count = count;
        }

        public void Print()
        {
            using (PrintDocument doc = new PrintDocument())
            {
                string printer = myConfigXml.Get("LabelPrinter", "");
                if (printer != "")
                    doc.PrinterSettings.PrinterName = printer;
                doc.DocumentName = "标签" + BarCode;
                // 157 by 118 hundredths of an inch is about 40 by 30 mm.
                doc.DefaultPageSettings.PaperSize = new PaperSize("40x30mm", 157, 118);
                doc.DefaultPageSettings.Margins = new Margins(4, 4, 4, 4);
                doc.PrintPage += PrintPage;
                // Resetting here lets the same object print again with a full Count.
                Printed = 0;
                doc.Print();
            }
        }

        void PrintPage(object sender, PrintPageEventArgs e)
        {
            // The bitmap is rendered at 300x80 pixels with PureBarcode set, so no text appears
            // under the bars; the digits are drawn separately below.
            BarcodeWriter writer = new BarcodeWriter
            {
                Format = BarcodeFormat.CODE_128,
                Options = new EncodingOptions { Width = 300, Height = 80, Margin = 10, PureBarcode = true }
            };
            float x = e.MarginBounds.Left, y = e.MarginBounds.Top;
            using (Font font = new Font("宋体", 7))
            using (Font priceFont = new Font("宋体", 9))
            using (Bitmap bar = writer.Write(BarCode))
            {
                e.Graphics.DrawString(Name, font, Brushes.Black, x, y);
                // The barcode image is scaled into 149x30 units below the name.
                e.Graphics.DrawImage(bar, x, y + 20, 149, 30);
                e.Graphics.DrawString(BarCode, font, Brushes.Black, x + 10, y + 52);
                e.Graphics.DrawString("￥" + Price, priceFont, Brushes.Black, x, y + 64);
            }
            // e.g. with Count 3, pages one and two set HasMorePages true and the third stops. A
            // Count of 0 or less still prints one label, because the check comes after drawing.
            e.HasMorePages = ++Printed < Count;
        }
    }
}

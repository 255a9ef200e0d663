/*
 * Prints labels through the TSCLib.dll library. It opens the port named by the LabelPrinter
 * setting, or a fixed printer name when that setting is empty, and sets up a 40 by 30 label. It
 * then clears the buffer, queues the name, a Code 128 barcode and the price, prints count copies
 * and closes the port. The calls must run in this order, and their int results are not checked.
 */
using System.Runtime.InteropServices;

namespace ShopSys._LG
{
    /// <summary>
    /// TSC 标签打印机（程序目录下有 TSCLib.dll 时使用）：名称、Code 128 条码、价格，每件一张
    /// </summary>
    public class PrintLib_GB
    {
        [DllImport("TSCLib.dll")] static extern int openport(string printerName);
        [DllImport("TSCLib.dll")] static extern int setup(string width, string height, string speed, string density, string sensor, string vertical, string offset);
        [DllImport("TSCLib.dll")] static extern int clearbuffer();
        [DllImport("TSCLib.dll")] static extern int barcode(string x, string y, string type, string height, string readable, string rotation, string narrow, string wide, string code);
        [DllImport("TSCLib.dll")] static extern int windowsfont(int x, int y, int fontHeight, int rotation, int fontStyle, int fontUnderline, string faceName, string content);
        [DllImport("TSCLib.dll")] static extern int printlabel(string set, string copy);
        [DllImport("TSCLib.dll")] static extern int closeport();

        public static void Print(string barCode, string name, string price, int count)
        {
            openport(myConfigXml.Get("LabelPrinter", "TSC TTP-244 Pro"));
            setup("40", "30", "4", "8", "0", "2", "0");
            clearbuffer();
            windowsfont(20, 10, 24, 0, 0, 0, "宋体", name);
            barcode("20", "45", "128", "80", "1", "0", "2", "2", barCode);
            // The price line uses a larger font height, 32 against 24 for the name, and style 2.
            windowsfont(20, 170, 32, 0, 2, 0, "宋体", "￥" + price);
            // The label is formed once and printed count times in one call, rather than once per
            // page.
            printlabel("1", count.ToString());
            closeport();
        }
    }
}

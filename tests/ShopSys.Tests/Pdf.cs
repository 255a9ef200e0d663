using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace ShopSys.Tests
{
    /// <summary>
    /// What the program prints lands as a PDF from CUPS' PDF printer (printer-driver-cups-pdf) in ~/PDF.
    /// </summary>
    public static class Pdf
    {
        /// <summary>
        /// With HOME unset, /root is used.
        /// </summary>
        static readonly string Dir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        static string[] Files() { return Directory.Exists(Dir) ? Directory.GetFiles(Dir, "*.pdf") : new string[0]; }

        /// <summary>The PDFs that print makes (count of them), oldest first.</summary>
        public static string[] Files(Action print, int count = 1)
        {
            // Snapshot of existing PDFs, so only files made by print are returned.
            HashSet<string> before = new HashSet<string>(Files());
            print();
            DateTime deadline = DateTime.Now.AddSeconds(60);
            List<string> made;
            do
            {
                // Polls every 300 ms for up to 60 s. On timeout fewer than count files come back.
                Thread.Sleep(300);
                made = Files().Where(f => !before.Contains(f)).ToList();
            } while (made.Count < count && DateTime.Now < deadline);
            // Gives the printer time to finish writing the last file before it is read.
            Thread.Sleep(1000);
            return made.OrderBy(File.GetLastWriteTime).ToArray();
        }

        /// <summary>Runs print and returns the text of each PDF it makes (count of them), oldest first.</summary>
        public static string[] Printed(Action print, int count = 1)
        {
            return Files(print, count).Select(Text).ToArray();
        }

        /// <summary>The bar code on the first page, decoded from the page drawn at 300 dpi.</summary>
        public static string BarCode(string pdf)
        {
            string png = Path.GetTempFileName();
            // With -singlefile, pdftoppm writes to png + ".png", next to the empty temp file.
            Process.Start("pdftoppm", "-r 300 -png -f 1 -l 1 -singlefile \"" + pdf + "\" \"" + png + "\"").WaitForExit();
            using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(png + ".png"))
            {
                ZXing.Result r = new ZXing.BarcodeReader().Decode(page);
                // Null when no bar code is found on the page.
                return r == null ? null : r.Text;
            }
        }

        public static string Text(string pdf)
        {
            // "-" sends the text to stdout. -layout keeps columns on their lines, and each page
            // ends with a form feed.
            ProcessStartInfo psi = new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { RedirectStandardOutput = true, UseShellExecute = false };
            using (Process p = Process.Start(psi))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}

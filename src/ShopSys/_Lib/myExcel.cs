/*
 * Writes a DataTable to an .xls workbook with NPOI, using one sheet with a header row of column
 * names and one row per data row below it. Success and failure are both reported as text through
 * err rather than by exceptions.
 */
using System;
using System.Data;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ShopSys._Lib
{
    /// <summary>
    /// Excel 导出（.xls）
    /// </summary>
    public class myExcel
    {
        /// <summary>
        /// 表格写入 .xls：首行为列名，数字列写为数字；err 返回结果说明
        /// </summary>
        public static void ExportExcel(DataTable dt, string path, ref string err)
        {
            // A null table reports a message and creates no file; an empty table still writes the
            // header row.
            if (dt == null) { err = "没有可导出的数据！"; return; }
            try
            {
                HSSFWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet("Sheet1");
                IRow head = sheet.CreateRow(0);
                for (int c = 0; c < dt.Columns.Count; c++)
                    head.CreateCell(c).SetCellValue(dt.Columns[c].ColumnName);
                for (int r = 0; r < dt.Rows.Count; r++)
                {
                    IRow row = sheet.CreateRow(r + 1);
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        object v = dt.Rows[r][c];
                        // Only these five types become numeric cells; float, byte, DateTime and
                        // other values are written as text, and DBNull becomes an empty string.
                        if (v is int || v is long || v is short || v is decimal || v is double)
                            row.CreateCell(c).SetCellValue(Convert.ToDouble(v));
                        else
                            row.CreateCell(c).SetCellValue(Convert.ToString(v));
                    }
                }
                // FileMode.Create overwrites any existing file at path.
                using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
                    book.Write(fs);
                err = "导出成功！共 " + dt.Rows.Count + " 条";
            }
            catch (Exception ex)
            {
                err = "导出失败：" + ex.Message;
            }
        }
    }
}

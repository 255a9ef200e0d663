/*
 * Product helpers over ProList and WinForms grids. They fill TextBoxEx suggestion lists with
 * distinct names, classes or in-stock names, add scanned barcodes to bill grids and keep their
 * subtotals, and refresh any open FrmStore. SaveRows writes a DataTable's added, changed and
 * deleted rows back to a table.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ShopSys._LG
{
    public class Pro
    {
        //载入商品名称
        public static void LoadName(ref TextBoxEx cb)
        {
            DataTable d = mySQL.Table("SELECT   NameStr   FROM  ProList group by NameStr   order by NameStr");
            cb.LoadItem(d); 
        }

        //载入商品类型
        public static void LoadClass(ref TextBoxEx cb)
        {
            DataTable d = mySQL.Table("SELECT   ProClass   FROM  ProList group by ProClass   order by ProClass");
            cb.LoadItem(d);
        }
        //库存页已打开时刷新该商品行
        public static void ShowInStore(string barCode)
        {
            // Every open FrmStore gets the update, not only the first.
            foreach (Form f in Application.OpenForms)
                if (f is FrmStore)
                    ((FrmStore)f).UpdateRow(barCode);
        }

        //扫码加入单据行（列：条码 名称 款号 单价 数量 小计），已有该条码则数量加 1；没有该商品返回 false
        public static bool AddBillsRow(DataGridView grid, string barCode, string priceField)
        {
            foreach (DataGridViewRow r in grid.Rows)
                if (r.Cells[0].Value.ToString() == barCode)
                {
                    r.Cells[4].Value = myCheck.isInt(r.Cells[4].Value.ToString(), 0) + 1;
                    SumBillsRow(r);
                    return true;
                }
            // priceField goes into the SQL unquoted as a column name, so the caller picks which
            // ProList column fills the unit price.
            DataTable d = mySQL.Table("SELECT BarCode,NameStr,StyleNo," + priceField + " FROM ProList WHERE BarCode='" + barCode.Replace("'", "''") + "'");
            if (d.Rows.Count < 1) return false;
            // A new row starts with quantity 1 and a subtotal equal to the unit price.
            grid.Rows.Add(d.Rows[0][0], d.Rows[0][1], d.Rows[0][2], d.Rows[0][3], 1, d.Rows[0][3]);
            return true;
        }

        //单据行小计 = 单价 * 数量
        public static void SumBillsRow(DataGridViewRow r)
        {
            // An unparseable price or quantity counts as 0; e.g. price 12.5 and quantity 3 give
            // 37.5.
            r.Cells[5].Value = myCheck.isMoney(r.Cells[3].Value, 0) * myCheck.isInt(Convert.ToString(r.Cells[4].Value), 0);
        }

        //保存表格中新增、修改、删除的行：列名即字段名，ID 为主键；fixedValues 为新增行另加的字段值，如 "TypeID=4"
        public static void SaveRows(DataTable dt, string table, params string[] fixedValues)
        {
            foreach (DataRow r in dt.Rows)
            {
                // Deleted rows stay in Rows with state Deleted until AcceptChanges, which is why
                // they can be found here.
                if (r.RowState == DataRowState.Deleted)
                {
                    // Current values of a deleted row can't be read, so the ID comes from the
                    // Original version.
                    mySQL.Exec("DELETE FROM " + table + " WHERE ID=" + r["ID", DataRowVersion.Original]);
                    continue;
                }
                string cols = "", vals = "", sets = "";
                foreach (DataColumn c in dt.Columns)
                {
                    if (c.ColumnName == "ID") continue;
                    // Every value is written as a quoted string with single quotes doubled,
                    // leaving conversion to the column type to the database.
                    string v = "'" + Convert.ToString(r[c]).Replace("'", "''") + "'";
                    cols += "," + c.ColumnName;
                    vals += "," + v;
                    sets += "," + c.ColumnName + "=" + v;
                }
                // Fixed values only reach the INSERT: each "name=value" is split at '=' and the
                // value is copied as written, so text values must bring their own quotes; e.g.
                // "TypeID=4" adds column TypeID with value 4.
                foreach (string f in fixedValues)
                {
                    cols += "," + f.Split('=')[0];
                    vals += "," + f.Split('=')[1];
                }
                // Unchanged rows match neither branch and are not written.
                if (r.RowState == DataRowState.Added)
                    mySQL.Exec("INSERT INTO " + table + " (" + cols.Substring(1) + ") VALUES(" + vals.Substring(1) + ")");
                else if (r.RowState == DataRowState.Modified)
                    mySQL.Exec("UPDATE " + table + " SET " + sets.Substring(1) + " WHERE ID=" + r["ID"]);
            }
            // Clears the row states so a second call writes nothing again, and removes deleted
            // rows from the table.
            dt.AcceptChanges();
        }

        //载入库存商品名称（库存非零）
        public static void LoadNameStoreCheck(ref TextBoxEx cb)
        {
            // Each name shows its summed stock in parentheses, counting only rows with StockCount
            // above 0; e.g. two rows of 3 and 2 give "name(5)".
            DataTable d = mySQL.Table(@"SELECT  NameStr+'('+cast(sum(StockCount) as varchar(8) )+')' 
           FROM  ProList where StockCount>0 group by NameStr  order by NameStr");
            cb.LoadItem(d);
        }

    }
}

/*
 * Handles stock on ProList. Check reads a product's stock and tests it against a quantity. Oper
 * changes the stock and then logs the movement with the new balance in StoreLog. AddBills inserts
 * a StoreBills header and returns its new ID. A StockCount of -1 means unlimited: Check always
 * passes it and Oper leaves it as is.
 */
using System;
using System.Data;

namespace ShopSys._LG
{
    /// <summary>
    /// 库存操作
    /// </summary>
    public class Stock
    {
        /// <summary>
        /// 库存是否够 count 件（库存 -1 为不限）；StockCount 返回现有库存
        /// </summary>
        public static bool Check(string barCode, int count, ref int StockCount)
        {
            object v = mySQL.ExecuteScalar("SELECT StockCount FROM ProList where BarCode='" + barCode.Replace("'", "''") + "'");
            // A missing product, a null stock and a failed query all read as 0.
            StockCount = v == null || v == DBNull.Value ? 0 : Convert.ToInt32(v);
            // e.g. stock 5 with count 6 returns false; stock -1 returns true for any count.
            return StockCount == -1 || StockCount >= count;
        }

        /// <summary>
        /// 增减库存（库存 -1 为不限，不变），记入出入库明细 StoreLog
        /// </summary>
        public static void Oper(string barCode, int count, string operName, int billsID, string remark)
        {
            string bar = barCode.Replace("'", "''");
            // count is added as given, so a negative count lowers stock; a null stock is treated
            // as 0 before adding.
            mySQL.Exec("UPDATE ProList SET StockCount=isnull(StockCount,0)+(" + count + ") WHERE BarCode='" + bar + "' and (StockCount is null or StockCount<>-1)");
            // The log row is inserted after the update so Balance picks up the new StockCount, or
            // -1 for unlimited products; an unknown barcode logs nothing.
            mySQL.Exec(@"INSERT INTO StoreLog (BillsID,BarCode,OperDate,OperName,OperCount,Balance,OperMan,Remark)
                SELECT " + billsID + ",'" + bar + "',getdate(),'" + operName.Replace("'", "''") + "'," + count + ",StockCount,'"
                + (Program.SysLogin.UserName ?? "").Replace("'", "''") + "','" + remark.Replace("'", "''") + "' FROM ProList WHERE BarCode='" + bar + "'");
        }

        /// <summary>
        /// 新建出库单，返回单号
        /// </summary>
        public static int AddBills(int count, double sum, string name, string tel, string address, string remark)
        {
            return AddBills(2, "出库", count, sum, name, tel, address, remark);
        }

        /// <summary>
        /// 新建出入库单（1 入库，2 出库），返回单号
        /// </summary>
        public static int AddBills(int typeID, string typeName, int count, double sum, string name, string tel, string address, string remark)
        {
            // select @@IDENTITY returns the new row's ID. Amount and TotalMoney are sent as quoted
            // text. A failed insert gives 0, because ExecuteScalar then returns null.
            return Convert.ToInt32(mySQL.ExecuteScalar(@"INSERT INTO StoreBills (OperDate,TypeID,TypeName,Amount,TotalMoney,CustName,CustAddRess,Tel,Remark,OperMan)
                VALUES(getdate()," + typeID + ",'" + typeName + "','" + count + "','" + sum + "','" + name.Replace("'", "''")
                + "','" + address.Replace("'", "''") + "','" + tel.Replace("'", "''") + "','" + remark.Replace("'", "''") + "','"
                + (Program.SysLogin.UserName ?? "").Replace("'", "''") + "') select @@IDENTITY"));
        }
    }
}

using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using ShopSys._LG;
using Xunit;

namespace ShopSys.Tests
{
    /// <summary>
    /// The T-SQL the first commit sends, through the program's mySQL and the SQL Server stand-in.
    /// </summary>
    public class SqlStandInTests
    {
        public SqlStandInTests() { Db.New(); }

        static int AddPro(string bar, string name, int stock)
        {
            return Convert.ToInt32(mySQL.Table("INSERT INTO ProList (InData,BarCode,NameStr,SellingPrice,StockCount) VALUES('" + DateTime.Now
                + "','" + bar + "','" + name + "',12.5," + stock + ")  select @@IDENTITY ").Rows[0][0]);
        }

        [Fact]
        public void CreateTableGivesIdentityDefaultsAndSqlServerColumnTypes()
        {
            int first = AddPro("1001", "T恤", 3);
            Assert.Equal(first + 1, AddPro("1002", "T恤", 2));
            DataTable dt = mySQL.Table("SELECT [ID],[InData],[SellingPrice],[RebateVal],[StockCount],[NameStr] FROM [ProList] where ID=" + first);
            Assert.Equal(typeof(int), dt.Columns["ID"].DataType);
            Assert.Equal(typeof(DateTime), dt.Columns["InData"].DataType);
            Assert.Equal(typeof(decimal), dt.Columns["SellingPrice"].DataType);
            Assert.Equal(12.5m, dt.Rows[0]["SellingPrice"]);
            Assert.Equal(1m, dt.Rows[0]["RebateVal"]);
            Assert.Equal(0, mySQL.Exec("UPDATE ProList SET StockCount=1 WHERE BarCode='none'"));
            Assert.Null(mySQL.Table("SELECT nosuchcolumn FROM ProList"));
        }

        [Fact]
        public void DeclareSetBatchWithoutSemicolonsRunsEveryStatement()
        {
            mySQL.Exec("INSERT INTO MemberInfo (ID,UserName,AccMoney) VALUES(8,'张三',100)");
            AccMoney.Log(1, 8, 50.5, 50, "充值");
            Assert.Equal(150.5m, mySQL.ExecuteScalar("SELECT AccMoney FROM MemberInfo WHERE ID=8"));
            DataTable log = mySQL.Table("SELECT InMoney,PayMoney,BalanceVal,MemberName,OperMan FROM AddMoneyLog");
            Assert.Single(log.Rows);
            Assert.Equal(150.5m, log.Rows[0]["BalanceVal"]);
            Assert.Equal("张三", log.Rows[0]["MemberName"]);
            Assert.Equal("管理员", log.Rows[0]["OperMan"]);
        }

        [Fact]
        public void PlusJoinsStringsAndAddsNumbers()
        {
            AddPro("1001", "T恤", 3);
            AddPro("1002", "T恤", 2);
            mySQL.Exec("UPDATE ProList SET StockCount=StockCount+(1), Trademar='AB', ProColor='红'");
            DataTable dt = mySQL.Table(@"SELECT  NameStr+'('+cast(sum(StockCount) as varchar(8) )+')'
           FROM  ProList where StockCount>0 group by NameStr  order by NameStr");
            Assert.Equal("T恤(7)", dt.Rows[0][0]);
            Assert.Equal("AB,红", mySQL.ExecuteScalar("SELECT top 1 (Trademar+','+ ProColor) FROM ProList"));
        }

        [Fact]
        public void DateLiteralsInTheCurrentCultureCompareAndSortAsDates()
        {
            CultureInfo before = Thread.CurrentThread.CurrentCulture;
            try
            {
                foreach (string culture in new[] { "en-US", "zh-CN", "de-DE" })
                {
                    Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
                    mySQL.Exec("DELETE FROM OrderInfo");
                    DateTime jan = new DateTime(2026, 1, 9, 15, 0, 0), dec = new DateTime(2025, 12, 10, 9, 30, 5);
                    mySQL.Exec("INSERT INTO OrderInfo (SellDate,SumMoney) VALUES('" + jan + "',1)");
                    mySQL.Exec("INSERT INTO OrderInfo (SellDate,SumMoney) VALUES('" + dec + "',2)");
                    DataTable dt = mySQL.Table("SELECT SellDate FROM OrderInfo order by SellDate");
                    Assert.Equal(dec, dt.Rows[0][0]);
                    Assert.Equal(jan, dt.Rows[1][0]);
                    Assert.Equal(1, Convert.ToInt32(mySQL.ExecuteScalar("SELECT count(1) FROM OrderInfo where SellDate>='" + dec.AddDays(1) + "'")));
                    Assert.Equal(2, Convert.ToInt32(mySQL.ExecuteScalar("SELECT count(1) FROM OrderInfo where SellDate<=getdate()")));
                }
            }
            finally { Thread.CurrentThread.CurrentCulture = before; }
        }

        [Fact]
        public void MyGetPyGivesPinyinInitialsInGb2312Order()
        {
            Assert.Equal("FZD ", mySQL.ExecuteScalar("SELECT dbo.myGetPy('服装店')"));
            Assert.Equal("ZSa1 ", mySQL.ExecuteScalar("SELECT dbo.myGetPy('张三a1')"));
            Assert.Equal(1, Convert.ToInt32(mySQL.ExecuteScalar("select count(1) from sysobjects where id=object_id('myGetPy') and objectproperty(id,'IsInlineFunction')=0")));
        }

        [Fact]
        public void ReportQueryNumbersRowsAndUnionAllJoinsResults()
        {
            for (int i = 1; i <= 3; i++)
                mySQL.Exec("INSERT INTO OrderPro (OrderID,BarCode,SellCount) VALUES(5,'B" + i + "'," + i + ")");
            DataTable dt = mySQL.Table("SELECT  ROW_NUMBER() OVER(ORDER BY ID DESC) AS Nob, [BarCode],[SellCount] FROM OrderPro where OrderID=5");
            Assert.Equal("B3", dt.Select("Nob=1")[0]["BarCode"]);
            Assert.Equal(4, mySQL.Table("select 1 union all select BarCode from OrderPro").Rows.Count);
        }

        [Fact]
        public void BackupWritesADatabaseFileThatHoldsTheData()
        {
            AddPro("1001", "T恤", 3);
            string file = mySub.Root("DataBak\\test.bak");
            if (File.Exists(file)) File.Delete(file);
            mySQL.Exec("backup database [" + mySQL.Get(SqlConnItem.Database) + "] to disk='" + file + "'");
            byte[] head = new byte[15];
            using (FileStream f = File.OpenRead(file)) f.Read(head, 0, 15);
            Assert.Equal("SQLite format 3", Encoding.ASCII.GetString(head));
            Assert.Contains("1001", Encoding.UTF8.GetString(File.ReadAllBytes(file)));
        }

        [Fact]
        public void ThreadsWritingAtOnceWaitForEachOther()
        {
            Thread[] threads = new Thread[4];
            for (int t = 0; t < threads.Length; t++)
            {
                threads[t] = new Thread(() => { for (int i = 0; i < 10; i++) mySQL.Exec("INSERT INTO SpendTable (SpDate,MoneyVal) VALUES(getdate(),1)"); });
                threads[t].Start();
            }
            foreach (Thread t in threads) t.Join();
            Assert.Equal(40, Convert.ToInt32(mySQL.ExecuteScalar("SELECT count(1) FROM SpendTable")));
        }
    }
}

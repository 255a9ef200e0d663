/*
 * Creates or extends the SQL Server schema that the rest of the program reads and writes, then
 * fills in missing values in the background. UpdateDB first installs a scalar SQL function, then
 * passes each table's column list to CheckTable. CheckTable creates a table that does not exist,
 * or adds only the columns whose names it cannot find. TableExist and FieldExist answer those
 * questions from sysobjects and syscolumns. The function must exist and every column must be in
 * place before SetDefaultVal runs its UPDATE statements, so that step is started on a separate
 * thread after all checks finish.
 */
using System;
using System.Threading;
namespace ShopSys._LG
{
    /// <summary>
    /// Every member is static and every query goes through mySQL, so the class keeps no state
    /// between calls.
    /// </summary>
    public class CheckData
    {
        /// <summary>
        /// 检查更新数据库
        /// </summary>
        public static void UpdateDB()
        {
            //添加函数
            #region 汉字转拼音的
              CheckFunction("myGetPy", @"function   myGetPy (@str   nvarchar(4000)) 
                            returns   nvarchar(4000) 
                            as 
                            begin 
                            declare   @strlen   int,@re   nvarchar(4000) 
                            declare   @t   table(chr   nchar(1)   collate   Chinese_PRC_CI_AS,letter   nchar(1)) 
                            insert   into   @t(chr,letter) 
                                select   '吖 ', 'A '   union   all   select   '八 ', 'B '   union   all 
                                select   '嚓 ', 'C '   union   all   select   '咑 ', 'D '   union   all 
                                select   '妸 ', 'E '   union   all   select   '发 ', 'F '   union   all 
                                select   '旮 ', 'G '   union   all   select   '铪 ', 'H '   union   all 
                                select   '丌 ', 'J '   union   all   select   '咔 ', 'K '   union   all 
                                select   '垃 ', 'L '   union   all   select   '嘸 ', 'M '   union   all 
                                select   '拏 ', 'N '   union   all   select   '噢 ', 'O '   union   all 
                                select   '妑 ', 'P '   union   all   select   '七 ', 'Q '   union   all 
                                select   '呥 ', 'R '   union   all   select   '仨 ', 'S '   union   all 
                                select   '他 ', 'T '   union   all   select   '屲 ', 'W '   union   all 
                                select   '夕 ', 'X '   union   all   select   '丫 ', 'Y '   union   all 
                                select   '帀 ', 'Z ' 
                                select   @strlen=len(@str),@re= ' ' 
                                while   @strlen> 0 
                                begin 
                                    select   top   1   @re=letter+@re,@strlen=@strlen-1 
                                        from   @t   a   where   chr <=substring(@str,@strlen,1) 
                                        order   by   chr   desc 
                                    if   @@rowcount=0 
                                        select   @re=substring(@str,@strlen,1)+@re,@strlen=@strlen-1 
                                end 
                                return(@re) 
                            end");
            #endregion

              // Each column list must keep one column per line, end each line with a comma and
              // contain an [ID] column. CheckTable appends the primary-key clause straight after
              // the last comma and splits on line breaks to find each column.
              CheckTable("IntegralLog", @"
                [ID] [int] IDENTITY(1,1) NOT NULL,
                [OperDate] [datetime] NULL,
                [MemberID] [int] NULL,
                [IntegralPro] [varchar](50) NULL,
                [IntegralValue] [money] NULL,
                [BalanceIntegral] [money] NULL,");
              CheckTable("InventoryTB", @"
                [ID] [int] IDENTITY(1,1) NOT NULL,
                [TNob] [int] NULL,
                [BarCode] [varchar](20) NULL,
                [AcCount] [int] NULL,
                [XCount] [int] NULL,
                [StoreCount] [int] NULL,
                [TDate] [datetime] NULL,");
              // Unlike the other tables, MemberInfo's ID has no IDENTITY, so rows inserted here
              // must supply their own ID.
              CheckTable("MemberInfo", @"
                    [ID] [int] NOT NULL,
                    [UserName] [varchar](20) NULL,
                    [PWD] [varchar](32) NULL,
                    [MobTel] [varchar](11) NULL,
                    [Tel] [varchar](30) NULL,
                    [Profession] [varchar](50) NULL,
                    [UserLevel] [smallint] NULL,
                    [Sex] [varchar](2) NULL,
                    [Birthday] [datetime] NULL,
                    [BirthdayType] [smallint] NULL,
                    [ExpiryDate] [datetime] NULL,
                    [StateID] [smallint] NULL,
                    [JoinDate] [datetime] NULL,
                    [CardDeposit] [money] NULL,
                    [AccMoney] [money] NULL,
                    [CumulativeUserMoney] [money] NULL,
                    [Integral] [money] NULL,
                    [ReferrerID] [int] NULL,
                    [ReferrerName] [varchar](20) NULL,
                    [ContactAddress] [varchar](100) NULL,
                    [MartialStatus] [varchar](10) NULL,
                    [FaceImg] [varchar](50) NULL,
                    [BakField1] [varchar](50) NULL,
                    [BakField2] [varchar](50) NULL,
                    [DiscountVal] [money] NULL,
                    [Remark] [varchar](1000) NULL,");
              CheckTable("OrderInfo", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [SellDate] [datetime] NULL,
                    [MemberNob] [varchar](50) NULL,
                    [MemberName] [varchar](50) NULL,
                    [CostVal] [numeric](18, 2) NULL,
                    [RebateVal] [numeric](18, 2) NULL,
                    [SumVal] [numeric](18, 2) NULL,
                    [SumMoney] [numeric](18, 2) NULL,
                    [OperMan] [varchar](20) NULL,
                    [StateID] [smallint] NULL,
                    [Remark] [varchar](500) NULL,
                    [BalanceState] [smallint] NULL,
                    [HandlerFeeTime] [datetime] NULL,");
              CheckTable("OrderPro", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [OrderID] [int] NULL,
                    [BarCode] [varchar](50) NULL,
                    [ProName] [varchar](50) NULL,
                    [SellingPrice] [numeric](18, 2) NULL,
                    [SellCount] [int] NULL,
                    [SellMen] [varchar](20) NULL,
                    [ShowPrice] [numeric](18, 2) NULL,
                    [RebateVal] [numeric](18,4) NULL,
                    [SumValue] [numeric](18, 2) NULL,
                    [StateID] [smallint] NULL,
                    [PurchasePrice] [money] NULL,");
              // NameStrPY is left null on insert and is filled from NameStr by SetDefaultVal. The
              // default of 1 on RebateVal only covers new rows, so older null rows are set by
              // SetDefaultVal as well.
              CheckTable("ProList", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [InData] [datetime] NULL,
                    [BarCode] [varchar](30) NULL,
                    [Trademar] [varchar](50) NULL,
                    [StyleNo] [varchar](50) NULL,
                    [ProColor] [varchar](50) NULL,
                    [ProSize] [varchar](50) NULL,
                    [ProClass] [varchar](50)  NULL,
                    [NameStr] [varchar](50)  NULL,
                    [NameStrPY] [varchar](50)  NULL,
                    [RebateVal] [numeric](18, 4) NULL CONSTRAINT [DF_ProList_RebateVal]  DEFAULT ((1)),
                    [PurchasePrice] [numeric](18, 2) NULL,
                    [SellingPrice] [numeric](18, 2) NULL,
                    [WholesalePrice] [numeric](18, 2) NULL,
                    [StockCount] [int] NULL,
                    [Supplier] [nvarchar](50) NULL,");
              CheckTable("ProProperty", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [Nob] [varchar](8) NULL,
                    [NameStr] [varchar](50) NULL,
                    [ParentNob] [int] NULL,
                    [TypeID] [smallint] NULL,
                    [Nobd] [varchar](50) NULL,");
              CheckTable("StoreLog", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [BillsID] [int] NULL,
                    [BarCode] [varchar](30) NULL,
                    [OperDate] [datetime] NULL,
                    [OperName] [varchar](50) NULL,
                    [OperCount] [int] NULL,
                    [Balance] [int] NULL,
                    [OperMan] [varchar](20) NULL,
                    [Remark] [varchar](50) NULL,");
              CheckTable("SysUser", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [LoginName] [varchar](50) NULL,
                    [UserName] [varchar](50) NULL,
                    [LoginPwd] [varchar](50) NULL,
                    [Privilege] [int] NULL,");
              CheckTable("StoreBills", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [OperDate] [datetime] NULL,
                    [TypeID] [smallint] NULL,
                    [TypeName] [nvarchar](50) NULL,
                    [Amount] [nvarchar](50) NULL,
                    [TotalMoney] [nvarchar](50) NULL,
                    [CustName] [nvarchar](50) NULL,
                    [CustAddRess] [nvarchar](50) NULL,
                    [Tel] [varchar](30) NULL,
                    [Remark] [nvarchar](100) NULL,
                    [OperMan] [varchar](50) NULL,");
              CheckTable("AddMoneyLog", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [TypeID] [smallint] NULL,
                    [OperDate] [datetime] NULL,
                    [PayMoney] [money] NULL,
                    [InMoney] [money] NULL,
                    [BalanceVal] [money] NULL,
                    [OperMan] [varchar](50) NULL,
                    [MemberNob] [int] NULL,
                    [MemberName] [varchar](50) NULL,
                    [Remark] [varchar](500) NULL,");
              CheckTable("Supplier", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [NameStr] [nvarchar](50) NULL,
                    [Tel] [varchar](50) NULL,
                    [AddressStr] [nvarchar](50) NULL,
                    [Contact] [nvarchar](50) NULL,");
              CheckTable("SpendTable", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [SpDate] [datetime] NULL,
                    [PaperInfo] [nvarchar](50) NULL,
                    [MoneyVal] [money] NULL,");
              CheckTable("Handover", @"
                    [ID] [int] IDENTITY(1,1) NOT NULL,
                    [OperManID] [int] NULL,
                    [OperMan] [varchar](50) NULL,
                    [sTime] [datetime] NULL,
                    [eTime] [datetime] NULL,
                    [StartBoxMoneyVal] [money] NULL,
                    [InMoney] [money] NULL,
                    [MemberMoney] [money] NULL,
                    [SellMoney] [money] NULL,
                    [BoxMoney] [money] NULL,
                    [MemberAddMoney] [money] NULL,
                    [BoxActualMoney] [money] NULL,
                    [ErrMoney] [money] NULL,");
              // The backfill runs on its own thread, so UpdateDB returns without waiting for it to
              // finish. It is started last because it reads columns and the myGetPy function that
              // the calls above may have just created.
              Thread T1 = new Thread(SetDefaultVal);
              T1.Start();
        }
        /// <summary>
        /// Sets a value only where the column is still null, so running this again on each start
        /// changes nothing that is already filled.
        /// </summary>
        private static void SetDefaultVal()
        {
            mySQL.Exec("UPDATE MemberInfo SET AccMoney=0 WHERE AccMoney is null");
            // myGetPy walks the string from its last character to its first. For each character it
            // takes the letter paired with the greatest table character that sorts at or below it
            // under the Chinese_PRC_CI_AS collation. When no table character sorts that low, as
            // with digits or Latin letters, it keeps the character itself.
            mySQL.Exec("UPDATE ProList SET [NameStrPY] = dbo.myGetPy(NameStr)   WHERE NameStrPY is null");
            mySQL.Exec("UPDATE OrderInfo SET [BalanceState] =1   WHERE BalanceState is null");
            mySQL.Exec("UPDATE ProList SET RebateVal =1   WHERE RebateVal is null");
            // This only affects orders whose RebateVal is still null. For those, SumVal is copied
            // from SumMoney and RebateVal is set to 100.
            mySQL.Exec("UPDATE OrderInfo SET  CostVal=0,RebateVal=100,SumVal=SumMoney WHERE RebateVal is null");
        }
        //判断数据库中是否存在对应字段的表
        private static bool TableExist(string tableName)
        {
            // object_id gives null for an unknown name, so the count is 0 and the result is false.
            return Convert.ToInt32(mySQL.Table("select count(1) from sysobjects where id = object_id('" + tableName + "') ").Rows[0][0])>0;
        }
        //判断是否存在对应表的字段 
        private static bool FieldExist(string tableName, string fieldName)
        {
            // Column tokens arrive as "[OperDate]", so both brackets are stripped before the name
            // is compared with syscolumns.name.
            return Convert.ToInt32(mySQL.Table("select count(1) from syscolumns where name='" + fieldName.Trim('[').Trim(']') + "' and id=object_id('" + tableName + "') ").Rows[0][0])>0;
        }
        //如果表不存在的时候创建表
        private static void CheckTable(string tableName, string fields)//主要传值字段
        {
            // This stays empty when the table exists and every listed column is already present.
            string sql = "";
            //判断该表是否存在
            if (!TableExist(tableName))//不存在
            {
                // The field list ends with a trailing comma, so the CONSTRAINT clause appended
                // below follows it directly. That clause makes [ID] the clustered primary key.
                sql = "CREATE TABLE  [" + tableName + "](";
                sql += fields;
                sql += " CONSTRAINT [PK_" + tableName + @"] PRIMARY KEY CLUSTERED 
                    (
                    [ID] ASC
                    )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                    ) ON [PRIMARY] ";
            }
            else
            {
                // Splitting depends on the column lists using "\r\n" line breaks.
                // RemoveEmptyEntries drops the empty piece before the first column. For example,
                // "\r\n    [ID] ...,\r\n    [OperDate] ...," yields two column lines.
                string[] ColList = fields.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string Col in ColList)
                {
                    // The column name is the first space-separated token after trimming the
                    // indentation, for example "[OperDate]" from "[OperDate] [datetime] NULL,".
                    if (!FieldExist(tableName, Col.Trim().Split(' ')[0]))
                    {
                        // Only missing columns are added; an existing column whose type differs
                        // from the list is left as it is. One ALTER TABLE statement per missing
                        // column is joined by line breaks and sent as a single batch.
                        sql = sql + "alter table " + tableName + "  add " + Col.TrimEnd(',') + "\r\n";
                    }
                }
            }
            // This runs either the CREATE TABLE text, the joined ALTER TABLE statements, or the
            // empty string.
            mySQL.Exec(sql);
        }
        /// <summary>
        /// The sql text must begin with the word "function", because only ALTER or CREATE is
        /// prefixed to it.
        /// </summary>
        private static void CheckFunction(string fName, string sql)
        {
            // ALTER is used when an object with this name exists and is not an inline table-valued
            // function. In every other case CREATE is tried.
            if (mySQL.Table("select   1   from   sysobjects   where   id=object_id('" + fName + "')   and   objectproperty(id,'IsInlineFunction')=0").Rows.Count>0)
            {
                mySQL.Exec("ALTER " + sql );
            }
            else
            {
                mySQL.Exec("create " + sql );
            }
        }
    }
}

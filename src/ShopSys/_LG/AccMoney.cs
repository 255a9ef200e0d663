/*
 * Changes member balances and checks them against MemberInfo by building SQL text and running it
 * through mySQL. Log adds the amount to AccMoney and then inserts an AddMoneyLog row whose
 * BalanceVal is read after the update, so the row holds the new balance.
 */
using System;
using System.Data;

namespace ShopSys._LG
{
    /// <summary>
    /// 账户金额记录
    /// </summary>
    public class AccMoney
    {
        /// <summary>
        /// 账户加钱或减钱记录
        /// 会自动加或减账户储值，若账户储值不足则会影响存储数据库
        /// </summary>
        public static void Log(int typeID, int uid, double iMoney, double pMoney, String Remark)
        {
            String sql =
@"declare @UID int	
            declare @InMoney money		
            declare @PayMoney money	
            set @UID=" + uid + @"	
            set @InMoney=" + iMoney + @"
            set @PayMoney=" + pMoney + @"
            UPDATE  MemberInfo SET  AccMoney=AccMoney+(@InMoney) WHERE ID=@UID
            INSERT INTO AddMoneyLog (TypeID,OperDate,PayMoney,InMoney,BalanceVal,OperMan,MemberNob,MemberName,Remark)
            SELECT " + typeID + ", getdate(),@PayMoney,@InMoney,AccMoney,'" + (Program.SysLogin.UserName ?? "").Replace("'", "''") + "',ID,UserName,'" + Remark.Replace("'", "''") + "'  FROM  MemberInfo where ID=@UID";
            mySQL.Exec(sql);
        }

        /// <summary>
        /// Member ID 0 always passes. Any other ID passes only when its row has AccMoney of at
        /// least Money, for example a balance of 50 passes for 50 but not for 50.01.
        /// </summary>
        public static bool Check(int uid, double Money)
        {
            if (uid == 0)
            {
                return true;
            }

            String sql =
@" select AccMoney from  MemberInfo WHERE ID=" + uid + " and AccMoney>=" + Money;
            DataTable dt = mySQL.Table(sql);
            return dt.Rows.Count > 0;
        }
    }
}

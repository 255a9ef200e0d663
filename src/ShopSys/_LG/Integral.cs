/*
 * Writes an IntegralLog entry by selecting from MemberInfo, so BalanceIntegral takes the member's
 * Integral at that moment. MemberInfo.Integral must be updated first, and nothing is written when
 * no member has that ID.
 */
using System;

namespace ShopSys._LG
{
    /// <summary>
    /// 会员积分
    /// </summary>
    public class Integral
    {
        /// <summary>
        /// 积分记录（积分已记入 MemberInfo.Integral），BalanceIntegral 为记录后的积分
        /// </summary>
        public static void OperLog(int memberId, string integralPro, double value)
        {
            mySQL.Exec(@"INSERT INTO IntegralLog (OperDate,MemberID,IntegralPro,IntegralValue,BalanceIntegral)
                SELECT getdate(),ID,'" + integralPro.Replace("'", "''") + "'," + value + ",Integral FROM MemberInfo WHERE ID=" + memberId);
        }
    }
}

/*
 * Looks up MemberInfo rows by numeric ID, by ID text or by exact name, each returning the first
 * match or null. It also counts members whose birthday month and day match the database server's
 * current date.
 */
using System;
using System.Data;

namespace ShopSys._LG
{
    /// <summary>
    /// 会员
    /// </summary>
    public class Member
    {
        /// <summary>
        /// 今天生日的会员数
        /// </summary>
        public static int BirthdayCount()
        {
            // A failed query gives null, which Convert.ToInt32 turns into 0.
            return Convert.ToInt32(mySQL.ExecuteScalar("SELECT count(1) FROM MemberInfo WHERE month(Birthday)=month(getdate()) and day(Birthday)=day(getdate())"));
        }

        /// <summary>
        /// 按会员卡号取会员资料，无则为 null
        /// </summary>
        public static DataRow Info(int id)
        {
            return First("SELECT * FROM MemberInfo WHERE ID=" + id);
        }

        public static DataRow Info(string id)
        {
            int mid;
            // Text that isn't a whole number, such as "" or "A12", returns null without querying.
            return int.TryParse(id, out mid) ? Info(mid) : null;
        }

        /// <summary>
        /// 按会员名称取会员资料，无则为 null
        /// </summary>
        public static DataRow InfoByName(string name)
        {
            // Single quotes are doubled so that a name containing ' stays inside the SQL string
            // literal.
            return First("SELECT * FROM MemberInfo WHERE UserName='" + name.Replace("'", "''") + "'");
        }

        static DataRow First(string sql)
        {
            DataTable dt = mySQL.Table(sql);
            // Gives null both when the query fails and when it returns no rows.
            return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }
    }
}

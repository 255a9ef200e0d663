/*
 * Returns every SysUser name for selection lists, with the logged-in operator first and the rest
 * by ID; e.g. with login ID 3 and users 1, 2, 3 the order is 3, 1, 2.
 */
using System.Data;

namespace ShopSys._LG
{
    /// <summary>
    /// 载入列表数据
    /// </summary>
    public class Load
    {
        /// <summary>
        /// 业务员（操作员）名称，登录的操作员在前
        /// </summary>
        public static string[] SellMan()
        {
            DataTable dt = mySQL.Table("SELECT UserName FROM SysUser order by case when ID=" + Program.SysLogin.UserID + " then 0 else 1 end,ID");
            string[] names = new string[dt.Rows.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = dt.Rows[i][0].ToString();
            return names;
        }
    }
}

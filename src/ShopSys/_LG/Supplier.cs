/*
 * Looks up a supplier by exact name and returns name, phone, address and a remark that is always
 * empty. An unknown name or a failed query gives back the name with empty fields, so callers
 * always get four entries.
 */
using System.Data;

namespace ShopSys._LG
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class Supplier
    {
        /// <summary>
        /// {名称, 电话, 地址, 备注}，没有该供应商时为空白
        /// </summary>
        public static object[] Get(string name)
        {
            DataTable dt = mySQL.Table("SELECT NameStr,Tel,AddressStr FROM Supplier WHERE NameStr='" + name.Replace("'", "''") + "'");
            if (dt == null || dt.Rows.Count < 1)
                return new object[] { name, "", "", "" };
            return new object[] { dt.Rows[0]["NameStr"].ToString(), dt.Rows[0]["Tel"].ToString(), dt.Rows[0]["AddressStr"].ToString(), "" };
        }
    }
}

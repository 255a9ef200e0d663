using System.Data;

namespace ShopSys._Lib
{
    /// <summary>
    /// Excel 导出（待实现）
    /// </summary>
    public class myExcel
    {
        public static void ExportExcel(DataTable dt, string path, ref string err) { }
    }
}

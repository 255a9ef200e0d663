namespace ShopSys._LG
{
    /// <summary>
    /// TSC 标签打印机（TSCLib.dll）（待实现）
    /// </summary>
    public class PrintLib_GB
    {
        public static void Print(string barCode, string name, string price, int count) { }
    }
}

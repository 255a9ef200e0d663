namespace ShopSys._LG
{
    /// <summary>
    /// 3x4cm 条码标签（待实现）
    /// </summary>
    public class PrintLable_3x4
    {
        public PrintLable_3x4(string barCode, string price, string name, short count) { }

        public void Print() { }
    }
}

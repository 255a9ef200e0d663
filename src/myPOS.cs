/// <summary>
/// POS 设备（待实现）
/// </summary>
public class myPOS
{
    public static void OpenMoneyBox() { }
}

using System;

/// <summary>
/// 输入检查
/// </summary>
public class myCheck
{
    /// <summary>
    /// 是否整数
    /// </summary>
    public static bool isInt(string str)
    {
        int v;
        return int.TryParse(str, out v);
    }

    /// <summary>
    /// 转为整数，失败则返回默认值
    /// </summary>
    public static int isInt(string str, int def)
    {
        int v;
        return int.TryParse(str, out v) ? v : def;
    }

    /// <summary>
    /// 是否金额
    /// </summary>
    public static bool isMoney(string str)
    {
        double v;
        return double.TryParse(str, out v);
    }

    /// <summary>
    /// 转为金额，失败则返回默认值
    /// </summary>
    public static double isMoney(object obj, double def)
    {
        double v;
        return obj != null && double.TryParse(obj.ToString(), out v) ? v : def;
    }
}

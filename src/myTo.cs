using System;

public class myTo
{
    /// <summary>
    /// 问号成功转到时间，转到失败则返回当天零时
    /// </summary>
    /// <param name="date">日期</param>
    /// <returns></returns>
    public static DateTime Date(object date)
    {
        // The fallback is midnight of the day of the call.
        return Date(date,DateTime.Today);
    }

    /// <summary>
    /// 问号成功转到时间，转到失败则返回默认值
    /// </summary>
    /// <param name="date">日期</param>
    /// <param name="d">默认值</param>
    /// <returns></returns>
    public static DateTime Date(object date,DateTime d) {
        DateTime rst;
        // A null or unparsable value yields d; parsing follows the current culture.
        if (DateTime.TryParse(Convert.ToString(date), out rst))
        {
            return rst;
        }
        else
        {
            return d;
        }
    }
}

/*
 * Out writes a line prefixed with the time through mySub.Log and swallows any error, so logging
 * never throws. CheckOut deletes Log*.txt files in the program folder that were last written
 * before this day last month.
 */
using System;
using System.IO;

/// <summary>
/// 运行日志（每天一个文件）
/// </summary>
public class myLog
{
    public static void Out(string msg)
    {
        try
        {
            mySub.Log(DateTime.Now.ToString("HH:mm:ss") + " " + msg + "\r\n");
        }
        catch { }
    }

    /// <summary>
    /// 删除一个月前的日志
    /// </summary>
    public static void CheckOut()
    {
        foreach (FileInfo f in new DirectoryInfo(mySub.Root()).GetFiles("Log*.txt"))
        {
            // e.g. on the 15th, files last written before midnight of the 15th of the previous
            // month are deleted.
            if (f.LastWriteTime < DateTime.Today.AddMonths(-1))
                f.Delete();
        }
    }
}

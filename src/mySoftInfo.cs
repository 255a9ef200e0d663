/*
 * Reads the vendor's phone and QQ number from config, with defaults, and opens a QQ chat link or a
 * WeChat image beside the program through the shell.
 */
using System;
using System.Diagnostics;
using System.IO;

/// <summary>
/// 软件商联系信息
/// </summary>
public class mySoftInfo
{
    /// <summary>
    /// {电话, QQ}
    /// </summary>
    public static string[] Get()
    {
        return new string[] { myConfigXml.Get("SoftTel", "10000000000"), myConfigXml.Get("SoftQQ", "10000000") };
    }

    public static void OpenQQ()
    {
        Open("tencent://message/?uin=" + Get()[1]);
    }

    /// <summary>
    /// 打开微信二维码图片
    /// </summary>
    public static void OpenWenXin()
    {
        string img = mySub.Root("WeiXin.png");
        if (File.Exists(img))
            Open(img);
    }

    /// <summary>
    /// A failure to start is logged rather than thrown.
    /// </summary>
    static void Open(string target)
    {
        try
        {
            Process.Start(target);
        }
        catch (Exception ex)
        {
            myLog.Out("Open " + target + ": " + ex.Message);
        }
    }
}

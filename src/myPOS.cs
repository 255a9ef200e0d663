/*
 * Opens the cash drawer by writing a fixed command to the port named in the POSPort setting,
 * opened as a file for appending. A missing or busy port is logged rather than thrown.
 */
using System;
using System.IO;

/// <summary>
/// POS 设备
/// </summary>
public class myPOS
{
    /// <summary>
    /// 打开钱箱：向设置 "POSPort"（小票打印机端口，默认 LPT1）发送钱箱脉冲指令 ESC p 0
    /// </summary>
    public static void OpenMoneyBox()
    {
        string port = myConfigXml.Get("POSPort", "LPT1");
        try
        {
            using (FileStream fs = new FileStream(port, FileMode.Append, FileAccess.Write))
                fs.Write(new byte[] { 0x1B, 0x70, 0x00, 0x3C, 0xFF }, 0, 5);
        }
        catch (Exception ex)
        {
            myLog.Out("OpenMoneyBox " + port + ": " + ex.Message);
        }
    }
}

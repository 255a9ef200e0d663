/*
 * Writes an Internet-shortcut file named 收银系统.url to the desktop that points at the running
 * executable and uses the program folder's Pro.ico as its icon. It does nothing when the desktop
 * folder is missing or the link already exists, and any exception is logged instead of thrown.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace ShopSys
{
    /// <summary>
    /// 桌面快捷方式
    /// </summary>
    public class ShortcutLink
    {
        public static void Create()
        {
            try
            {
                string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                string link = Path.Combine(desktop, "收银系统.url");
                if (!Directory.Exists(desktop) || File.Exists(link))
                    return;
                File.WriteAllText(link, "[InternetShortcut]\r\nURL=file:///" + Application.ExecutablePath.Replace('\\', '/')
                    + "\r\nIconFile=" + mySub.Root("Pro.ico") + "\r\nIconIndex=0\r\n");
            }
            catch (Exception ex)
            {
                myLog.Out("ShortcutLink: " + ex.Message);
            }
        }
    }
}

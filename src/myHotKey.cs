using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// 快捷键（键名如 "F1"，可带 "Ctrl+"、"Alt+"、"Shift+"）
/// </summary>
public class HotKeys
{
    public uint Modifiers;
    public Keys Key;

    public HotKeys(string keys)
    {
        foreach (string k in keys.Split('+'))
        {
            switch (k.Trim().ToUpper())
            {
                case "ALT": Modifiers |= 1; break;
                case "CTRL": Modifiers |= 2; break;
                case "SHIFT": Modifiers |= 4; break;
                default: Key = (Keys)Enum.Parse(typeof(Keys), k.Trim(), true); break;
            }
        }
    }
}

/// <summary>
/// 全局快捷键注册（系统没有 user32 时注册失败，返回 false）
/// </summary>
public class myHotKey
{
    [DllImport("user32.dll", SetLastError = true)]
    static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

    [DllImport("user32.dll", SetLastError = true)]
    static extern bool UnregisterHotKey(IntPtr hWnd, int id);

    public static bool RegHotKey(IntPtr hWnd, int id, HotKeys keys)
    {
        try
        {
            return RegisterHotKey(hWnd, id, keys.Modifiers, (uint)keys.Key);
        }
        catch (Exception ex)
        {
            myLog.Out("RegHotKey: " + ex.Message);
            return false;
        }
    }

    public static bool UnRegHotKey(IntPtr hWnd, int id)
    {
        try
        {
            return UnregisterHotKey(hWnd, id);
        }
        catch (Exception)
        {
            return false;
        }
    }
}

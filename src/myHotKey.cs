/*
 * HotKeys parses a key name into a Keys value, ignoring case and surrounding spaces. myHotKey
 * registers or removes that key as a system-wide hotkey for a window through user32, turning any
 * exception into false.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// 快捷键（键名如 "F1"）
/// </summary>
public class HotKeys
{
    public Keys Key;

    public HotKeys(string keys)
    {
        // "f1" and " F1 " both parse; an unknown name makes Enum.Parse throw from the constructor.
        Key = (Keys)Enum.Parse(typeof(Keys), keys.Trim(), true);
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
            // The modifiers are 0, so only the bare key is registered; the same id must be passed
            // later to UnRegHotKey.
            return RegisterHotKey(hWnd, id, 0, (uint)keys.Key);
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

/*
 * Wraps the user32 hot key calls so that a window handle can register or release a system-wide key
 * combination under an id. The same handle and id pair must later be passed to UnRegKey to release
 * it.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace HIDSP15
{
    [Flags]
    public enum KeyFlags : uint
    {
        /// <summary>
        /// Ctrl modifier bit in the form user32 expects; with [Flags], modifiers combine by OR.
        /// </summary>
        MOD_CONTROL = 0x0002
    }

    // System-wide hot keys: WM_HOTKEY reaches the window's WndProc with the id in wParam.
    public static class HotKey
    {
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterHotKey(IntPtr hWnd, int id, uint fsModifiers, uint vk);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool UnregisterHotKey(IntPtr hWnd, int id);

        public static void RegKey(IntPtr hwnd, int id, KeyFlags mods, Keys key)
        {
            RegisterHotKey(hwnd, id, (uint)mods, (uint)key);
        }

        public static void UnRegKey(IntPtr hwnd, int id)
        {
            UnregisterHotKey(hwnd, id);
        }
    }
}

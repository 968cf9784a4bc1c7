using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace linkMaker
{
    public static class NativeMethods
    {
        public const int WM_DROPFILES = 0x0233;
        public const int WM_COPYGLOBALDATA = 0x0049;

        public enum SymbolicLinkType : uint
        {
            File = 0,
            Directory = 1
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WINDOWPLACEMENT
        {
            public int length;
            public int flags;
            public int showCmd;
            public POINT ptMinPosition;
            public POINT ptMaxPosition;
            public RECT rcNormalPosition;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool ChangeWindowMessageFilter(uint message, uint dwFlag);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool GetWindowPlacement(IntPtr hWnd, out WINDOWPLACEMENT lpwndpl);

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        public static extern bool SetWindowPlacement(IntPtr hWnd, ref WINDOWPLACEMENT lpwndpl);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern void DragAcceptFiles(IntPtr hWnd, bool fAccept);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode, EntryPoint = "DragQueryFileW")]
        public static extern uint DragQueryFile(IntPtr hDrop, uint iFile, StringBuilder lpszFile, uint cch);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        public static extern void DragFinish(IntPtr hDrop);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool CreateSymbolicLinkW(string lpSymlinkFileName, string lpTargetFileName, SymbolicLinkType dwFlags);

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "CreateHardLinkW")]
        public static extern bool CreateHardLink(string lpFileName, string lpExistingFileName, IntPtr lpSecurityAttributes);

        /// <summary>
        /// True while one of this program's forms is the active window.
        /// </summary>
        public static bool formActive()
        {
            foreach (Form form in Application.OpenForms)
                if (form.ContainsFocus)
                    return true;
            return false;
        }
    }
}

using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace linkMaker
{
    public static class RichTextBoxNative
    {
        const int WM_USER = 0x0400;
        const int EM_SETCHARFORMAT = WM_USER + 68;
        const int SCF_SELECTION = 0x0001;
        const uint CFM_LINK = 0x00000020;
        const uint CFE_LINK = 0x00000020;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        struct CHARFORMAT2
        {
            public int cbSize;
            public uint dwMask;
            public uint dwEffects;
            public int yHeight;
            public int yOffset;
            public int crTextColor;
            public byte bCharSet;
            public byte bPitchAndFamily;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szFaceName;
            public short wWeight;
            public short sSpacing;
            public int crBackColor;
            public int lcid;
            public int dwReserved;
            public short sStyle;
            public short wKerning;
            public byte bUnderlineType;
            public byte bAnimation;
            public byte bRevAuthor;
            public byte bReserved1;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "SendMessageW")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, ref CHARFORMAT2 lParam);

        /// <summary>
        /// Appends text to the box and marks it as a link, so LinkClicked fires for it even with
        /// DetectUrls off.
        /// </summary>
        public static void InsertLink(RichTextBox box, string text)
        {
            int start = box.TextLength;
            box.AppendText(text);
            box.Select(start, text.Length);
            CHARFORMAT2 format = new CHARFORMAT2();
            format.cbSize = Marshal.SizeOf(format);
            format.dwMask = CFM_LINK;
            format.dwEffects = CFE_LINK;
            SendMessage(box.Handle, EM_SETCHARFORMAT, (IntPtr)SCF_SELECTION, ref format);
            box.Select(box.TextLength, 0);
        }
    }
}

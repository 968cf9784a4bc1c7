using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace linkMaker
{
    public static class utility
    {
        public static string winPlacementToString(NativeMethods.WINDOWPLACEMENT placement)
        {
            byte[] bytes = new byte[Marshal.SizeOf(typeof(NativeMethods.WINDOWPLACEMENT))];
            GCHandle pinned = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(placement, pinned.AddrOfPinnedObject(), false);
            pinned.Free();
            return Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// The reverse of winPlacementToString; throws FormatException on a malformed string.
        /// </summary>
        public static NativeMethods.WINDOWPLACEMENT stringToWinPlacement(string placementString)
        {
            byte[] bytes = Convert.FromBase64String(placementString);
            if (bytes.Length != Marshal.SizeOf(typeof(NativeMethods.WINDOWPLACEMENT)))
                throw new FormatException("A window placement has " + Marshal.SizeOf(typeof(NativeMethods.WINDOWPLACEMENT)) + " bytes, not " + bytes.Length);
            GCHandle pinned = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            NativeMethods.WINDOWPLACEMENT placement = (NativeMethods.WINDOWPLACEMENT)Marshal.PtrToStructure(pinned.AddrOfPinnedObject(), typeof(NativeMethods.WINDOWPLACEMENT));
            pinned.Free();
            return placement;
        }

        public static string readAltDataStream(string streamPath)
        {
            if (!File.Exists(streamPath))
                return "";
            return File.ReadAllText(streamPath);
        }

        public static void writeAltDataStream(string streamPath, string text)
        {
            File.WriteAllText(streamPath, text);
        }

        /// <summary>
        /// Index of the first occurrence of needle in haystack, or -1.
        /// </summary>
        public static int bytepos(byte[] haystack, byte[] needle)
        {
            for (int i = 0; i + needle.Length <= haystack.Length; i++)
            {
                int j = 0;
                while (j < needle.Length && haystack[i + j] == needle[j])
                    j++;
                if (j == needle.Length)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Copy and Select All for a read-only rich text box.
        /// </summary>
        public static ContextMenuStrip rtbContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Copy", null, (sender, e) => ((RichTextBox)menu.SourceControl).Copy());
            menu.Items.Add("Select All", null, (sender, e) => ((RichTextBox)menu.SourceControl).SelectAll());
            return menu;
        }
    }
}

// Stand-in for IWshRuntimeLibrary, the Windows Script Host's COM library, which only Windows has.
// Save writes a real shell link file: the 76-byte header, then the name, the relative path (the
// target) and, when set, the arguments as counted UTF-16 strings.
using System;
using System.IO;
using System.Text;

namespace IWshRuntimeLibrary
{
    public interface IWshShortcut
    {
        string Description { get; set; }
        string Arguments { get; set; }
        string TargetPath { get; set; }
        void Save();
    }

    public class WshShell
    {
        public object CreateShortcut(string PathLink)
        {
            return new WshShortcut(PathLink);
        }
    }

    class WshShortcut : IWshShortcut
    {
        const int HasName = 0x04, HasRelativePath = 0x08, HasArguments = 0x20, IsUnicode = 0x80;

        readonly string path;

        public WshShortcut(string path)
        {
            this.path = path;
            Description = Arguments = TargetPath = "";
        }

        public string Description { get; set; }
        public string Arguments { get; set; }
        public string TargetPath { get; set; }

        public void Save()
        {
            int flags = HasName | HasRelativePath | IsUnicode | (Arguments.Length > 0 ? HasArguments : 0);
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write(0x4C);
                writer.Write(new Guid("00021401-0000-0000-C000-000000000046").ToByteArray());
                writer.Write(flags);
                writer.Write(new byte[36]); // attributes, three times, size, icon index
                writer.Write(1);            // ShowCommand: normal window
                writer.Write(new byte[12]); // hot key and reserved
                writeString(writer, Description);
                writeString(writer, TargetPath);
                if ((flags & HasArguments) != 0)
                    writeString(writer, Arguments);
            }
        }

        static void writeString(BinaryWriter writer, string text)
        {
            writer.Write((ushort)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}

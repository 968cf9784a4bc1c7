// Stand-in for the acknowledged junction point code, which sets an NTFS reparse point. Linux has
// no junctions: the nearest, a symbolic link to the folder, is made with libc's symlink.
using System.IO;
using System.Runtime.InteropServices;

namespace linkMaker
{
    public static class JunctionPoint
    {
        [DllImport("libc", SetLastError = true)]
        static extern int symlink(string target, string linkPath);

        public static void Create(string junctionPoint, string targetDir, bool overwrite)
        {
            if (!Directory.Exists(targetDir))
                throw new IOException("Target path does not exist or is not a directory.");
            if (Directory.Exists(junctionPoint) || File.Exists(junctionPoint))
            {
                if (!overwrite)
                    throw new IOException("Directory already exists and overwrite parameter is false.");
                Directory.Delete(junctionPoint);
            }
            if (symlink(Path.GetFullPath(targetDir).Replace('\\', '/'), junctionPoint.Replace('\\', '/')) != 0)
                throw new IOException("Unable to create junction point, error " + Marshal.GetLastWin32Error());
        }
    }
}

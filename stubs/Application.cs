// Stand-in for WPF's Application.GetResourceStream (PresentationFramework), which Mono lacks: the
// manifest resource of that name in the program's assembly.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Resources;

namespace System.Windows
{
    public static class Application
    {
        public static StreamResourceInfo GetResourceStream(Uri uriResource)
        {
            Assembly program = Assembly.GetEntryAssembly();
            Stream stream = program == null ? null : program.GetManifestResourceStream(uriResource.OriginalString);
            if (stream == null)
                throw new IOException("Cannot locate resource '" + uriResource.OriginalString + "'.");
            return new StreamResourceInfo(stream);
        }
    }
}

namespace System.Windows.Resources
{
    public class StreamResourceInfo
    {
        public StreamResourceInfo(Stream stream)
        {
            Stream = stream;
        }

        public Stream Stream { get; private set; }
    }
}

using System;
using System.IO;
using System.IO.Pipes;
using System.Windows.Forms;

namespace linkMaker
{
    static class Program
    {
        const string pipeName = "dupeKill.CommPipe.ht8x3sGEXaTYaus4MIJHFg3A6";

        [STAThread]
        static void Main()
        {
            if (sendToRunning(arguments(Environment.CommandLine)) != null)
                return;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new linkMaker());
        }

        /// <summary>
        /// The command line without the program's own path, which comes first (quoted when it holds spaces).
        /// </summary>
        static string arguments(string commandLine)
        {
            commandLine = commandLine.Trim();
            int end = commandLine.StartsWith("\"") ? commandLine.IndexOf('"', 1) + 1 : commandLine.IndexOf(' ');
            return end > 0 ? commandLine.Substring(end) : "";
        }

        /// <summary>
        /// Hands a command line to the linkMaker that is already running, over its pipe.
        /// </summary>
        /// <returns>the running window's handle, or null when no linkMaker answers.</returns>
        public static string sendToRunning(string commandLine)
        {
            try
            {
                using (NamedPipeClientStream pipe = new NamedPipeClientStream(".", pipeName, PipeDirection.InOut))
                {
                    pipe.Connect(500);
                    StreamWriter writer = new StreamWriter(pipe);
                    writer.WriteLine(commandLine.Replace('\r', ' ').Replace('\n', ' '));
                    writer.Flush();
                    return new StreamReader(pipe).ReadLine();
                }
            }
            catch (TimeoutException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
        }
    }
}

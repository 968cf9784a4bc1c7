// Stand-in for the acknowledged icon extraction routine: the icon of the running program's file.
using System.Drawing;
using System.Windows.Forms;

namespace Cliver
{
    public static class IconRoutines
    {
        public static Icon HostIcon
        {
            get { return Icon.ExtractAssociatedIcon(Application.ExecutablePath); }
        }
    }
}

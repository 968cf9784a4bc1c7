using System.Collections.Generic;
using System.Windows.Forms;

namespace linkMaker
{
    public enum logPriority
    {
        Debug,
        Standard,
        Critical
    }

    public class log
    {
        linkMaker parentForm;
        List<string> messages = new List<string>();
        public string lastLogged = "";

        public log(linkMaker parentToSet)
        {
            parentForm = parentToSet;
        }

        public void add(string message, bool critical = false)
        {
            lastLogged = message;
            messages.Add(message);
            if (critical)
                parentForm.notify(message);
        }

        public void showForm()
        {
            Form logForm = new Form();
            logForm.Text = "linkMaker - Log";
            logForm.Icon = parentForm.Icon;
            logForm.Size = new System.Drawing.Size(640, 400);
            TextBox logText = new TextBox();
            logText.Multiline = true;
            logText.ReadOnly = true;
            logText.ScrollBars = ScrollBars.Both;
            logText.Dock = DockStyle.Fill;
            logText.Lines = messages.ToArray();
            logForm.Controls.Add(logText);
            logForm.Show();
        }
    }
}

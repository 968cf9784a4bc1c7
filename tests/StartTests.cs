using System.IO;
using System.Windows.Forms;
using Xunit;

namespace linkMaker.Tests
{
    public class StartTests
    {
        [Fact]
        public void startWritesDefaultSettingsAndChoosesSymbolicLink()
        {
            using (window w = new window())
            {
                Assert.Contains("defaultLinkType: symLink", File.ReadAllText(w.path("linkMaker_settings.ini")));
                Assert.True(ui.run(() => w.find<RadioButton>("symLinkRadio").Checked));
                Assert.Equal("Could not read settings file, falling back to defaults.", ui.field<string>(w.form, "notifyString"));
            }
        }
    }
}

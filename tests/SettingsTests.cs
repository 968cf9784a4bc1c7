using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace linkMaker.Tests
{
    public class SettingsTests
    {
        static T find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Opens Settings / About, lets change set it up, then presses the named button.
        /// </summary>
        static void settingsDialog(window w, string button, System.Action<settings> change)
        {
            ui.run(() =>
            {
                w.find<Button>("settingsBtn").PerformClick();
                settings dialog = w.form.currentSettings;
                Assert.True(dialog.Visible);
                change(dialog);
                find<Button>(dialog, button).PerformClick();
                Assert.False(dialog.Visible);
            });
        }

        [Fact]
        public void settingsDialogShowsAboutAndSettingsOkSavesCancelHides()
        {
            using (window w = new window("keepOpen: true"))
            {
                settingsDialog(w, "okBtn", dialog =>
                {
                    RichTextBox about = find<RichTextBox>(dialog, "about");
                    Assert.Contains("linkMaker v1.1.1   -   Build TimeStamp: ", about.Text);
                    Assert.Contains("Program Folder: " + dialog.exeFile.DirectoryName, about.Text);
                    Assert.Contains("Website: http://", about.Text);
                    Assert.Contains("Acknowledgements:", about.Text);
                    ui.send(about, 0x007B, about.Handle, (System.IntPtr)(-1)); // WM_CONTEXTMENU, as a right click
                    about.ContextMenuStrip.Items[1].PerformClick();
                    Assert.Equal(about.Text, about.SelectedText);
                    about.ContextMenuStrip.Close();

                    Assert.True(find<CheckBox>(dialog, "keepOpenCheck").Checked);
                    find<CheckBox>(dialog, "keepOpenCheck").Checked = false;
                });
                Assert.False(w.form.currentSettings.keepOpen);
                Assert.Contains("keepOpen: False", File.ReadAllText(w.path("linkMaker_settings.ini")));

                settingsDialog(w, "cancleBtn", dialog => find<CheckBox>(dialog, "keepOpenCheck").Checked = true);
                Assert.False(w.form.currentSettings.keepOpen);
            }
        }

        [Fact]
        public void newMenuKeysAreAddedAndRemovedAndDragDropMenuLogsTheMissingExtension()
        {
            using (window w = new window())
            {
                settingsDialog(w, "okBtn", dialog => find<CheckBox>(dialog, "addToNewMenuCheck").Checked = true);
                RegistryKey shellNew = Registry.CurrentUser.OpenSubKey("Software\\Classes\\.linkMaker_ext\\ShellNew");
                Assert.Equal("linkMaker_info", Registry.CurrentUser.OpenSubKey("Software\\Classes\\.linkMaker_ext").GetValue(""));
                Assert.Equal("\"" + Application.ExecutablePath + "\" -d \"%1\"", shellNew.GetValue("Command"));
                Assert.Equal("Link", Registry.CurrentUser.OpenSubKey("Software\\Classes\\linkMaker_info").GetValue(""));

                settingsDialog(w, "okBtn", dialog => find<CheckBox>(dialog, "addToNewMenuCheck").Checked = false);
                Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\Classes\\.linkMaker_ext"));
                Assert.Null(Registry.CurrentUser.OpenSubKey("Software\\Classes\\linkMaker_info"));

                settingsDialog(w, "okBtn", dialog => find<CheckBox>(dialog, "addToDragDropMenuCheck").Checked = true);
                Assert.Contains(ui.field<List<string>>(w.form.logger, "messages"), line => line.Contains("Problem with shell extension registration") && line.Contains("Cannot locate resource"));
                Assert.NotNull(Registry.CurrentUser.OpenSubKey("Software\\Classes\\.linkMaker_ext\\ShellNew"));
                settingsDialog(w, "okBtn", dialog => find<CheckBox>(dialog, "addToDragDropMenuCheck").Checked = false);
            }
        }

        [Fact]
        public void settingsFileComesBackAtTheNextStart()
        {
            string[] saved;
            using (window w = new window("defaultLinkType: junection", "nonsense", "keepOpen: 1", "addToNewMenu: untrue", "addToDragDropMenu: no", "debugMode: true"))
            {
                ui.run(() =>
                {
                    Assert.True(w.find<RadioButton>("junctionRadio").Checked);
                    Assert.True(w.form.currentSettings.keepOpen);
                    Assert.True(w.form.currentSettings.addToNewMenu);
                    Assert.False(w.form.currentSettings.addToDragDropMenu);
                    Assert.True(w.find<LinkLabel>("showLog").Visible);
                    w.form.currentSettings.addToNewMenu = false;
                    w.form.currentSettings.saveSettings();
                });
                saved = File.ReadAllLines(w.path("linkMaker_settings.ini"));
            }
            Assert.Contains("defaultLinkType: junection", saved);
            using (window w = new window(saved))
            {
                Assert.True(ui.run(() => w.find<RadioButton>("junctionRadio").Checked));
                Assert.True(w.form.currentSettings.keepOpen);
                Assert.False(w.form.currentSettings.addToNewMenu);
                Assert.True(w.form.currentSettings.debugMode);
            }
            using (window w = new window("keepOpen: no"))
            {
                Assert.False(w.form.currentSettings.keepOpen);
                Assert.False(w.form.currentSettings.debugMode);
                Assert.True(ui.run(() => w.find<RadioButton>("symLinkRadio").Checked));
            }
        }

        [Fact]
        public void movedWindowComesBackWhereItWasAtTheNextStart()
        {
            string[] saved;
            using (window w = new window())
            {
                w.release();
                ui.run(() => w.form.Location = new System.Drawing.Point(300, 350));
                ui.run(() => w.find<Button>("quitBtn").PerformClick());
                saved = File.ReadAllLines(w.path("linkMaker_settings.ini"));
            }
            using (window w = new window(saved))
            {
                for (int i = 0; i < 50 && ui.run(() => w.form.Location) != new System.Drawing.Point(300, 350); i++)
                    System.Threading.Thread.Sleep(100);
                Assert.Equal(new System.Drawing.Point(300, 350), ui.run(() => w.form.Location));
            }
            using (window w = new window("windowPlacement: not a window placement"))
            {
                Assert.Contains(ui.field<List<string>>(w.form.logger, "messages"), line => line.Contains("Warning: Bad window placement"));
            }
        }
    }
}

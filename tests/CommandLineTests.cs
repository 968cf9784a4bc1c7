using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace linkMaker.Tests
{
    public class CommandLineTests
    {
        [Fact]
        public void targetAndFolderSwitchesTakeQuotedPathsWithSpaces()
        {
            using (window w = new window())
            {
                File.WriteAllText(w.path("a b.txt"), "a");
                Directory.CreateDirectory(w.path("new 1"));
                Directory.CreateDirectory(w.path("new 2"));
                ui.run(() =>
                {
                    w.form.processCommandLine("-d \"" + w.path("new 1") + "\\New Link.linkMaker_ext\"");
                    Assert.Equal(w.path("new 1") + "\\New Link", w.find<TextBox>("nameText").Text);

                    w.form.processCommandLine("\"/x y/linkMaker.exe\" -t \"" + w.path("a b.txt") + "\" -d \"" + w.path("new 2") + "\\New Link.linkMaker_ext\"");
                    Assert.Equal(w.path("a b.txt"), w.find<TextBox>("targetText").Text);
                    Assert.Equal(w.path("new 2") + "\\a b.txt", w.find<TextBox>("nameText").Text);
                });
            }
        }

        [Fact]
        public void secondStartHandsItsCommandLineToTheRunningWindowEveryTime()
        {
            using (window w = new window())
            {
                File.WriteAllText(w.path("a.txt"), "a");
                File.WriteAllText(w.path("b c.txt"), "b");
                string handle = ui.run(() => w.form.Handle.ToString());

                Assert.Equal(handle, Program.sendToRunning("-t " + w.path("a.txt")));
                Assert.Equal(w.path("a.txt"), ui.run(() => w.find<TextBox>("targetText").Text));
                Assert.Equal(handle, Program.sendToRunning("-t \"" + w.path("b c.txt") + "\""));
                Assert.Equal(w.path("b c.txt"), ui.run(() => w.find<TextBox>("targetText").Text));
            }
        }

        [Fact]
        public void plainSecondStartShowsTheHiddenWindowAndLaterHandOffsAreStillAnswered()
        {
            using (window w = new window())
            {
                ui.run(() => w.find<Button>("hideBtn").PerformClick());
                Assert.False(ui.run(() => w.form.Visible));
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    using (Process second = Process.Start(new ProcessStartInfo(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "linkMaker.exe")) { UseShellExecute = false, WorkingDirectory = w.folder }))
                    {
                        bool exited = second.WaitForExit(20000);
                        if (!exited)
                            second.Kill();
                        Assert.True(exited);
                    }
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
                Assert.True(ui.run(() => w.form.Visible));
                Assert.Equal(ui.run(() => w.form.Handle.ToString()), Program.sendToRunning("-t " + w.path("a.txt")));
            }
        }

        static bool asksForElevation(string exe)
        {
            return utility.bytepos(File.ReadAllBytes(exe), Encoding.UTF8.GetBytes("level=\"highestAvailable\" uiAccess")) >= 0;
        }

        [Fact]
        public void patchSwitchFlipsTheElevationLevelBothWays()
        {
            using (window w = new window())
            {
                settings current = w.form.currentSettings;
                ui.run(() => w.form.processCommandLine("-p \"" + w.path("as invoker.exe") + "\""));
                Assert.False(asksForElevation(w.path("as invoker.exe")));
                Assert.Contains("level=\"asInvoker\"        uiAccess", File.ReadAllText(w.path("as invoker.exe"), Encoding.ASCII));
                Assert.Equal(current.exeFile.Length, new FileInfo(w.path("as invoker.exe")).Length);

                current.exeFile = new FileInfo(w.path("as invoker.exe"));
                Assert.False(current.doesProcessRequestElevation());
                current.noElevate = true;
                ui.run(() => w.form.processCommandLine("-p back.exe"));
                Assert.True(asksForElevation(w.path("back.exe")));
                current.exeFile = new FileInfo(w.path("back.exe"));
                Assert.True(current.doesProcessRequestElevation());
            }
        }

        [Fact]
        public void elevationSwitchStartsThePatcherOnClose()
        {
            using (window w = new window())
            {
                foreach (string part in new[] { "linkMaker.stubs.dll", "libwin32.so", "linkMaker.patcher.exe.config" })
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, part), w.path(part));
                w.release();
                ui.run(() =>
                {
                    w.find<Button>("settingsBtn").PerformClick();
                    Form settingsForm = w.form.currentSettings;
                    ((CheckBox)settingsForm.Controls.Find("noElevationCheck", true)[0]).Checked = true;
                    ((Button)settingsForm.Controls.Find("okBtn", true)[0]).PerformClick();
                    w.form.Close();
                });
                Assert.True(File.Exists(w.path("linkMaker.patcher.exe")));
                for (int i = 0; i < 300 && !(File.Exists(w.path("linkMaker.exe")) && !asksForElevation(w.path("linkMaker.exe"))); i++)
                    Thread.Sleep(100);
                foreach (Process patcher in Process.GetProcesses())
                    if (File.Exists("/proc/" + patcher.Id + "/cmdline") && File.ReadAllText("/proc/" + patcher.Id + "/cmdline").Contains("linkMaker.patcher.exe"))
                        patcher.Kill();
                Assert.False(asksForElevation(w.path("linkMaker.exe")));
            }
        }
    }
}

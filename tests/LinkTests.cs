using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace linkMaker.Tests
{
    public class LinkTests
    {
        /// <summary>
        /// Types the target, picks the type and presses "OK / Create"; gives back the link's name.
        /// </summary>
        static string make(window w, string radio, string target, string arguments = "")
        {
            return ui.run(() =>
            {
                w.find<RadioButton>(radio).Checked = true;
                w.find<TextBox>("targetText").Text = target;
                w.find<TextBox>("argsBox").Text = arguments;
                string name = w.find<TextBox>("nameText").Text;
                w.find<Button>("OKBtn").PerformClick();
                return name;
            });
        }

        static List<string> shellLinkStrings(string file, out int flags)
        {
            byte[] bytes = File.ReadAllBytes(file);
            Assert.Equal(0x4C, BitConverter.ToInt32(bytes, 0));
            flags = BitConverter.ToInt32(bytes, 20);
            List<string> strings = new List<string>();
            for (int at = 76; at < bytes.Length; at += 2 + strings[strings.Count - 1].Length * 2)
                strings.Add(Encoding.Unicode.GetString(bytes, at + 2, BitConverter.ToUInt16(bytes, at) * 2));
            return strings;
        }

        [Fact]
        public void shortcutHoldsTargetAndArgumentsWhenGiven()
        {
            using (window w = new window("keepOpen: true"))
            {
                File.WriteAllText(w.path("a.txt"), "a");
                Directory.CreateDirectory(w.path("d"));
                int flags;

                string name = make(w, "shortcutRadio", w.path("a.txt"), "-x 1");
                Assert.Equal(w.folder + "\\a.txt - Shortcut", name);
                Assert.True(ui.run(() => w.find<TextBox>("argsBox").Visible));
                Assert.Equal(new[] { name, w.path("a.txt"), "-x 1" }, shellLinkStrings(name + ".lnk", out flags));
                Assert.Equal(0x20, flags & 0x20);

                name = make(w, "shortcutRadio", w.path("d"));
                Assert.Equal(new[] { name, w.path("d") }, shellLinkStrings(name + ".lnk", out flags));
                Assert.Equal(0, flags & 0x20);
            }
        }

        [Fact]
        public void symbolicLinkToFileAndFolderIsMadeBesideItsTarget()
        {
            using (window w = new window("keepOpen: true"))
            {
                File.WriteAllText(w.path("a.txt"), "a");
                Directory.CreateDirectory(w.path("d"));

                Assert.Equal(w.folder + "\\a.1.txt", make(w, "symLinkRadio", w.path("a.txt")));
                Assert.True(new FileInfo(w.path("a.1.txt")).Attributes.HasFlag(FileAttributes.ReparsePoint));
                Assert.Equal("a", File.ReadAllText(w.path("a.1.txt")));
                Assert.Equal("", ui.run(() => w.find<TextBox>("targetText").Text));

                make(w, "symLinkRadio", w.path("d"));
                Assert.True(new DirectoryInfo(w.path("d.1")).Attributes.HasFlag(FileAttributes.ReparsePoint));
                Assert.False(ui.run(() => w.find<TextBox>("argsBox").Visible));
            }
        }

        [Fact]
        public void junctionToFolderAndHardLinkToFile()
        {
            using (window w = new window("keepOpen: true"))
            {
                File.WriteAllText(w.path("a.txt"), "a");
                Directory.CreateDirectory(w.path("d"));
                File.WriteAllText(w.path("d/in.txt"), "in");

                make(w, "junctionRadio", w.path("d"));
                Assert.Equal("in", File.ReadAllText(w.path("d.1/in.txt")));

                make(w, "junctionRadio", w.path("a.txt"));
                Assert.False(new FileInfo(w.path("a.1.txt")).Attributes.HasFlag(FileAttributes.ReparsePoint));
                File.AppendAllText(w.path("a.1.txt"), "b");
                Assert.Equal("ab", File.ReadAllText(w.path("a.txt")));
            }
        }

        [Fact]
        public void nameAndHintFollowTheTarget()
        {
            using (window w = new window())
            {
                File.WriteAllText(w.path("a.txt"), "a");
                Directory.CreateDirectory(w.path("d"));
                ui.run(() =>
                {
                    TextBox target = w.find<TextBox>("targetText"), name = w.find<TextBox>("nameText");
                    Label hint = w.find<Label>("validTargetInfo");

                    target.Text = w.path("nothing");
                    Assert.Equal("New Link", name.Text);
                    Assert.Equal(Color.DarkRed, hint.ForeColor);

                    target.Text = w.path("a.txt");
                    Assert.Equal(w.folder + "\\a.1.txt", name.Text);
                    Assert.Equal("[Target is a Valid File!]", hint.Text);
                    Assert.Equal(Color.DarkGreen, hint.ForeColor);

                    w.find<RadioButton>("shortcutRadio").Checked = true;
                    Assert.Equal(w.folder + "\\a.txt - Shortcut", name.Text);

                    target.Text = w.path("d");
                    Assert.Equal(w.folder + "\\d - Shortcut", name.Text);
                    Assert.Equal("[Target is a Valid Directory!]", hint.Text);

                    name.Text = "typed by hand";
                    target.Text = w.path("a.txt");
                    Assert.Equal("typed by hand", name.Text);
                });
            }
        }

        [Fact]
        public void targetThatDoesNotExistShowsTheBoxRetryStaysCancelQuits()
        {
            using (window w = new window())
            {
                string text = null;
                ui.run(() =>
                {
                    w.find<TextBox>("targetText").Text = w.path("nothing");
                    ui.answer(() => w.find<Button>("OKBtn").PerformClick(), box =>
                    {
                        text = ui.field<string>(box, "msgbox_text");
                        ui.click(box, "Retry");
                    });
                });
                Assert.Contains("Target does not seem to be a valid file or folder", text);
                Assert.False(ui.run(() => w.form.IsDisposed));

                w.release();
                ui.run(() => ui.answer(() => w.find<Button>("OKBtn").PerformClick(), box => ui.click(box, "Cancel")));
                Assert.True(ui.run(() => w.form.IsDisposed));
            }
        }

        [Fact]
        public void withoutKeepOpenTheWindowClosesAfterTheLink()
        {
            using (window w = new window())
            {
                File.WriteAllText(w.path("a.txt"), "a");
                w.release();
                make(w, "symLinkRadio", w.path("a.txt"));
                Assert.True(File.Exists(w.path("a.1.txt")));
                Assert.True(ui.run(() => w.form.IsDisposed));
            }
        }

        [Fact]
        public void pickerButtonsPutTheChosenPathInTheirBox()
        {
            using (window w = new window())
            {
                File.WriteAllText(w.path("a.txt"), "a");
                ui.run(() =>
                {
                    ui.answer(() => w.find<Button>("chooseFileBtn").PerformClick(), dialog => choose(dialog, w.path("a.txt"), "Open"));
                    Assert.Equal(w.path("a.txt"), w.find<TextBox>("targetText").Text);
                    ui.answer(() => w.find<Button>("chooseDestBtn").PerformClick(), dialog => choose(dialog, w.path("b"), "Save"));
                    Assert.Equal(w.path("b"), w.find<TextBox>("nameText").Text);
                });
            }
        }

        static void choose(Form dialog, string path, string button)
        {
            foreach (Control box in ui.all(dialog))
                if (box is ComboBox && !(box.GetType().Name == "DirComboBox"))
                    box.Text = path;
            ui.click(dialog, button);
        }
    }
}

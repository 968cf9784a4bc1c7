using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace linkMaker.Tests
{
    /// <summary>
    /// Runs work on one thread with a message loop, where every window of the tests lives.
    /// </summary>
    static class ui
    {
        static readonly Control marshal = start();

        static Control start()
        {
            Control made = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                made = new Control();
                made.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            return made;
        }

        public static T run<T>(Func<T> work)
        {
            return (T)marshal.Invoke(work);
        }

        public static void run(Action work)
        {
            marshal.Invoke(work);
        }

        public static T field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs opens, which shows a modal box or dialog; fill gets that box once it shows and
        /// closes it. No test waits on the box by itself.
        /// </summary>
        public static void answer(Action opens, Action<Form> fill)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms)
                {
                    if (box.Modal)
                    {
                        timer.Stop();
                        fill(box);
                        return;
                    }
                }
            };
            timer.Start();
            opens();
            timer.Dispose();
        }

        /// <summary>
        /// Delivers a window message to the control's own WndProc, as the system would.
        /// </summary>
        public static void send(Control control, int msg, IntPtr wParam, IntPtr lParam)
        {
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { Message.Create(control.Handle, msg, wParam, lParam) });
        }

        public static IEnumerable<Control> all(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in all(child))
                    yield return inner;
            }
        }

        public static void click(Form box, string buttonText)
        {
            foreach (Control button in all(box))
                if (button is Button && button.Text.Replace("&", "") == buttonText)
                    ((Button)button).PerformClick();
        }
    }

    /// <summary>
    /// The main window, made by the program's own code in a working folder of its own (the
    /// settings file is read from the working folder).
    /// </summary>
    class window : IDisposable
    {
        public readonly linkMaker form;
        public readonly string folder = Path.Combine(Path.GetTempPath(), "linkMaker.tests", Guid.NewGuid().ToString("N"));
        bool released;

        public window(params string[] settingsLines)
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            if (settingsLines.Length > 0)
                File.WriteAllLines("linkMaker_settings.ini", settingsLines);
            form = ui.run(() =>
            {
                linkMaker made = new linkMaker();
                made.Show();
                return made;
            });
        }

        public string path(string name)
        {
            return Path.Combine(folder, name);
        }

        public T find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Ends the window's pipe listener, as the window's own close does, and wakes it with one
        /// hand-off, so that the next window can listen. Called before the window closes.
        /// </summary>
        public void release()
        {
            if (released)
                return;
            released = true;
            ui.run(() => ui.field<BackgroundWorker>(form, "pipeWorker").CancelAsync());
            System.Threading.Tasks.Task.Run(() => Program.sendToRunning("linkMaker.exe")).Wait(20000);
        }

        public void Dispose()
        {
            release();
            ui.run(() => form.Dispose());
        }
    }
}

using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share the process's registry, environment and message loop.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Helpers
    {
        /// <summary>
        /// The checkout's top folder, found above the test assembly.
        /// </summary>
        public static string RepoPath(string name)
        {
            string dir = Path.GetDirectoryName(typeof(Helpers).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
            {
                dir = Path.GetDirectoryName(dir);
            }
            return Path.Combine(dir, name);
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static void RunMain(Type program)
        {
            program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Calls a protected On... method of a control, as the control's own input would.
        /// </summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Runs the message loop until the condition holds, or fails after the given seconds.
        /// </summary>
        public static void PumpUntil(Func<bool> condition, double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Pump(double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}

namespace Tests
{
    /// <summary>
    /// Drives the modal forms a menu opens: each step runs on the topmost modal form once it is
    /// another form than the one the step before ran on, so every step must close or open one.
    /// </summary>
    static class Dialogs
    {
        public static void Drive(params Action<Form>[] steps)
        {
            int next = 0;
            Form last = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form top = null;
                foreach (Form form in Application.OpenForms)
                {
                    if (form.Modal && form.Visible)
                    {
                        top = form;
                    }
                }
                if (next == steps.Length)
                {
                    timer.Dispose();
                }
                else if (top != null && top != last)
                {
                    Action<Form> step = steps[next++];
                    last = top;
                    top.BeginInvoke(step, top);
                }
            };
            timer.Start();
        }

        public static void Answer(Form box, DialogResult result)
        {
            box.DialogResult = result;
        }

        /// <summary>
        /// The text of a message box, which Mono's message box draws itself.
        /// </summary>
        public static string MessageText(Form box)
        {
            return Helpers.Field<string>(box, "msgbox_text");
        }

        public static void Set(Form dialog, string field, string text)
        {
            Helpers.Field<Control>(dialog, field).Text = text;
        }

        public static void ClickOK(Form dialog)
        {
            ((Button)dialog.AcceptButton).PerformClick();
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Tamir.SharpSsh;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BackupHelper.Tests
{
    // Drives the forms as a user does, all on one UI thread as in the program: under Mono the
    // BackgroundWorker hands its results to the first UI thread, so there is only one.
    static class Ui
    {
        /// <summary>
        /// Built on first use and kept for the whole run. The tests run one at a time, as set
        /// above, because they share it.
        /// </summary>
        private static readonly Control UiThread = StartUiThread();

        private static Control StartUiThread()
        {
            Control pump = null;
            ManualResetEventSlim ready = new ManualResetEventSlim();
            Thread thread = new Thread(() =>
            {
                // The control is made on the new thread, so BeginInvoke on it runs there. Its
                // handle exists before Application.Run, so calls queue until the loop pumps them.
                pump = new Control();
                pump.CreateControl();
                ready.Set();
                Application.Run();
            });
            // Windows Forms dialogs such as the file dialog need an STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            // A background thread, so the message loop does not keep the test process alive.
            thread.IsBackground = true;
            thread.Start();
            ready.Wait();
            return pump;
        }

        public static T Open<T>(Func<T> create) where T : Form
        {
            T form = On(UiThread, () =>
            {
                T created = create();
                created.Show();
                return created;
            });
            // Show does not make the form visible at once.
            WaitFor(() => On(form, () => form.Visible), typeof(T).Name + " to open");
            return form;
        }

        public static void Close(Form form)
        {
            // The form may have closed already, by itself or by a test.
            if (!form.IsDisposed) On(form, form.Close);
        }

        // Runs on the form's UI thread, within a bound.
        public static TResult On<TResult>(Control control, Func<TResult> read)
        {
            // BeginInvoke with a bounded wait, so a blocked UI thread fails the test after 60
            // seconds instead of hanging the run.
            IAsyncResult call = control.BeginInvoke(read);
            Assert.True(call.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(60)), "the window did not answer");
            return (TResult)control.EndInvoke(call);
        }

        public static void On(Control control, Action act)
        {
            On(control, () => { act(); return true; });
        }

        // A designer field of the form: control, menu or status item, component.
        public static TField Field<TField>(object owner, string name)
        {
            // GetField with NonPublic does not return private fields of base classes, so the walk
            // goes up the types. A name no type declares ends in a NullReferenceException past
            // object.
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) return (TField)field.GetValue(owner);
            }
        }

        // The text of a designer field: control or status item.
        public static string Text(Form form, string name)
        {
            object item = Field<object>(form, name);
            // A ToolStripItem is not a Control, so the two are read apart.
            return On(form, () => item is ToolStripItem ? ((ToolStripItem)item).Text : ((Control)item).Text);
        }

        // A press that does not wait: the handler may show a message box.
        public static void Press(Button button)
        {
            // The click is queued and not waited for, since a modal box would block the wait.
            button.BeginInvoke(new Action(button.PerformClick));
        }

        // A click on a control that has no PerformClick, such as a list.
        public static void Click(Control control)
        {
            // OnClick is protected and is reached by reflection.
            On(control, () => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty }));
        }

        public static void WaitFor(Func<bool> condition, string what, int seconds = 60)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            // The condition runs on the test thread every 100 ms until it holds or the time runs
            // out.
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "waited in vain for " + what);
                Thread.Sleep(100);
            }
        }

        public static Form OpenForm(Func<Form, bool> match)
        {
            try
            {
                // Enumerating OpenForms throws InvalidOperationException if a form opens or closes
                // meanwhile.
                return Application.OpenForms.Cast<Form>().FirstOrDefault(match);
            }
            catch (InvalidOperationException)
            {
                return null; // the list changed under us: look again
            }
        }

        // Answers the message box with this caption and returns its text.
        public static string Answer(string caption, DialogResult result = DialogResult.OK)
        {
            Form box = null;
            // Under Mono a message box is a form of type MessageBoxForm that keeps its text in
            // msgbox_text.
            WaitFor(() => (box = OpenForm(f => f.GetType().Name == "MessageBoxForm" && f.Text == caption && f.Visible)) != null, "message box " + caption);
            string text = Field<string>(box, "msgbox_text");
            // Setting DialogResult closes the modal box on its own thread.
            box.BeginInvoke(new Action(() => box.DialogResult = result));
            WaitFor(() => box.IsDisposed || !box.Visible, "message box " + caption + " to close");
            return text;
        }
    }

    // The device stand-in that stubs/device/run starts: its folder, and its SSH side for setting up a case.
    static class Device
    {
        /// <summary>
        /// Set by the runner. When it is unset, Path fails, because Combine throws on a null.
        /// </summary>
        public static readonly string Root = Environment.GetEnvironmentVariable("DEVICE_ROOT");

        public static string Path(string devicePath)
        {
            // Combine returns a rooted second path alone: Combine("/dev", "/etc") gives "/etc".
            // Trimming the slash keeps Root, and "/" gives Root itself.
            return System.IO.Path.Combine(Root, devicePath.TrimStart('/'));
        }

        public static string Run(string command)
        {
            SshExec ssh = new SshExec("127.0.0.1", "root", "alpine");
            ssh.Connect();
            try
            {
                return ssh.RunCommand(command);
            }
            finally
            {
                ssh.Close();
            }
        }

        // A file of random bytes, so that no archive shrinks it, past the 21 MB where a percentage of it overflows an int.
        public static void WriteLarge(string path)
        {
            // 22 MB is 23,068,672 bytes. Times 100 that is 2,306,867,200, past int.MaxValue,
            // 2,147,483,647.
            byte[] bytes = new byte[22 * 1024 * 1024];
            new Random().NextBytes(bytes);
            System.IO.File.WriteAllBytes(path, bytes);
        }

        // Moves a path of the device away while the action runs: the folder itself unplugs the device.
        public static void Without(string devicePath, Action action)
        {
            // TrimEnd keeps ".away" beside the folder: a Root of "/d/" moves to "/d.away".
            string path = Path(devicePath), away = path.TrimEnd('/') + ".away";
            System.IO.Directory.Move(path, away);
            try
            {
                action();
            }
            finally
            {
                // Moved back even when the action fails, so the next test finds the device whole.
                System.IO.Directory.Move(away, path);
            }
        }
    }
}

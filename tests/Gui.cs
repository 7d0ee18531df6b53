using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The programs keep their state in statics and in one set of windows: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts a program's own entry point on a UI thread, answers the message boxes it shows,
    /// and serves the stand-in web server's folder.
    /// </summary>
    static class Gui
    {
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));

        static Gui()
        {
            // The programs run cmd, xcopy and xdg-open from PATH.
            Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// Runs the entry point of the assembly that holds type with args, in a domain of its own
        /// (Application.Exit leaves a domain's windowing unusable), until the program ends or done
        /// holds, answering each message box with answer("caption: text"). Returns what the boxes
        /// said, in order.
        /// </summary>
        public static List<string> Run(Type type, string[] args, Func<string, DialogResult> answer, Func<bool> done = null)
        {
            AppDomain domain = AppDomain.CreateDomain("program", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(Runner).Assembly.FullName, typeof(Runner).FullName);
                return runner.Run(type.Assembly.FullName, args, new Callback { Answer = answer, Done = done ?? (() => false) }, done == null);
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        /// <summary>The test's answers and end condition, called from the program's domain.</summary>
        class Callback : MarshalByRefObject
        {
            public Func<string, DialogResult> Answer;
            public Func<bool> Done;
            public DialogResult Ask(string text) { return this.Answer(text); }
            public bool IsDone() { return this.Done(); }
        }

        class Runner : MarshalByRefObject
        {
            public List<string> Run(string assembly, string[] args, Callback callback, bool mustEnd)
            {
                MethodInfo main = Assembly.Load(assembly).EntryPoint;
                var said = new List<string>();
                var answered = new HashSet<Form>();
                Exception error = null;
                var ui = new Thread(() =>
                {
                    try { main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { args }); }
                    catch (Exception e) { error = e; }
                });
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                for (int i = 0; i < 200 && ui.IsAlive && !callback.IsDone(); i++)
                {
                    Thread.Sleep(100);
                    Form[] forms;
                    try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (Form box in forms.Where(f => f.GetType().DeclaringType == typeof(MessageBox) && f.Visible && f.IsHandleCreated))
                    {
                        if (!answered.Add(box)) continue;
                        string text = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        said.Add(text);
                        box.BeginInvoke(new Action(() => box.DialogResult = callback.Ask(text)));
                    }
                }
                if (error != null) throw error;
                if (mustEnd) Assert.False(ui.IsAlive, "the program did not end: " + string.Join(" | ", said));
                return said;
            }
        }

        /// <summary>Starts the stand-in web server on root; dispose to stop it.</summary>
        public static Process Serve(string root, int port)
        {
            var server = Process.Start(new ProcessStartInfo("python3", $"\"{Path.Combine(Stubs, "webserver.py")}\" \"{root}\" {port}") { UseShellExecute = false });
            for (int i = 0; i < 50; i++)
            {
                try { new System.Net.Sockets.TcpClient("127.0.0.1", port).Close(); break; }
                catch (System.Net.Sockets.SocketException) { Thread.Sleep(100); }
            }
            return server;
        }
    }
}

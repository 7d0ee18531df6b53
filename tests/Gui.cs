using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The programs keep their state in statics, settings and windows: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Sets the stand-ins up for the whole test process, once: stubs/ on PATH, the web server on
    /// Site behind http_proxy, libuser32.so beside the programs, and standard output (where the
    /// desktop and xdg-open stand-ins print) into Output. Runs a program in a domain of its own.
    /// </summary>
    public static class Gui
    {
        public static readonly int Port = 18000 + Process.GetCurrentProcess().Id % 1000;
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs"));
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "motivate-tests-" + Process.GetCurrentProcess().Id);
        public static readonly string Site = Path.Combine(Root, "site");
        public static readonly string Output = Path.Combine(Root, "stdout");

        [DllImport("libc")] static extern int open(string path, int flags, int mode);
        [DllImport("libc")] static extern int dup2(int oldfd, int newfd);

        static Gui()
        {
            if (Environment.GetEnvironmentVariable("http_proxy") == "http://127.0.0.1:" + Port) return;
            Directory.CreateDirectory(Site);
            Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
            Process.Start("gcc", $"-shared -fPIC -o \"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "libuser32.so")}\" \"{Stubs}/user32.c\"").WaitForExit();
            dup2(open(Output, 0x441 /* O_WRONLY | O_CREAT | O_APPEND */, 0x1a4), 1);
            var server = Process.Start(new ProcessStartInfo("python3", $"\"{Stubs}/webserver.py\" \"{Site}\" {Port}") { UseShellExecute = false, RedirectStandardError = true });
            server.ErrorDataReceived += (s, e) => { };
            server.BeginErrorReadLine();
            EventHandler stop = (s, e) =>
            {
                if (server.HasExited) return;
                server.Kill();
                Directory.Delete(Root, true);
            };
            AppDomain.CurrentDomain.DomainUnload += stop;
            AppDomain.CurrentDomain.ProcessExit += stop;
            for (int i = 0; i < 50; i++)
            {
                try { new System.Net.Sockets.TcpClient("127.0.0.1", Port).Close(); break; }
                catch (System.Net.Sockets.SocketException) { Thread.Sleep(100); }
            }
        }

        /// <summary>Writes a file that the web server serves at http://host/path.</summary>
        public static void Serve(string host, string path, byte[] content)
        {
            string file = Path.Combine(Site, host, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, content);
        }

        /// <summary>The lines the stand-ins printed since the test started.</summary>
        public static string[] Printed()
        {
            return File.Exists(Output) ? File.ReadAllLines(Output) : new string[0];
        }

        /// <summary>
        /// Runs T in a domain of its own (Application.Exit leaves a domain's windowing unusable),
        /// answering each message box with answer("caption: text"). Returns what the boxes said, and
        /// what T noted, in order.
        /// </summary>
        public static List<string> Run<T>(Func<string, DialogResult> answer, params string[] args) where T : Runner
        {
            File.WriteAllText(Output, "");
            AppDomain domain = AppDomain.CreateDomain("program", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                var runner = (Runner)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
                return runner.Run(new Answers { Answer = answer }, args);
            }
            finally
            {
                // A window left open on a thread of its own can keep the domain from unloading.
                var unload = new Thread(() => AppDomain.Unload(domain)) { IsBackground = true };
                unload.Start();
                unload.Join(10000);
            }
        }

        internal class Answers : MarshalByRefObject
        {
            public Func<string, DialogResult> Answer;
            public DialogResult Ask(string text) { return this.Answer(text); }
        }

        /// <summary>
        /// Runs in the program's domain: Setup, then Start on a UI thread, then Step every tenth of
        /// a second until it is true or the program ends; a program still running then exits.
        /// </summary>
        public abstract class Runner : MarshalByRefObject
        {
            protected readonly List<string> Said = new List<string>();
            protected string[] Args;
            private Thread ui;

            protected virtual void Setup() { }
            protected abstract void Start();
            protected virtual bool Step() { return false; }

            /// <summary>Ends a program that is still running once Step is true.</summary>
            protected virtual void Stop()
            {
                Application.OpenForms[0].BeginInvoke(new MethodInvoker(Application.Exit));
            }

            /// <summary>Runs the program's Main, as the entry assembly of this domain.</summary>
            protected void Main(Type program)
            {
                AppDomain.CurrentDomain.ExecuteAssembly(program.Assembly.Location, this.Args);
            }

            /// <summary>The open form of type F, or null.</summary>
            protected F Form<F>() where F : Form
            {
                try { return Application.OpenForms.OfType<F>().FirstOrDefault(f => f.IsHandleCreated); }
                catch (InvalidOperationException) { return null; }
            }

            /// <summary>A private field of obj.</summary>
            protected static V Field<V>(object obj, string name)
            {
                return (V)obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
            }

            /// <summary>
            /// Runs action on the thread of form and waits for it. Invoke runs it under this
            /// thread's synchronization context: it gets the form thread's, as a handler there would.
            /// </summary>
            protected static void On(Form form, Action action)
            {
                form.Invoke(new Action(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    action();
                }));
            }

            internal List<string> Run(Answers answers, string[] args)
            {
                this.Args = args;
                this.Setup();
                Exception error = null;
                var answered = new HashSet<Form>();
                this.ui = new Thread(() =>
                {
                    try { this.Start(); }
                    catch (Exception e) { error = e; }
                });
                this.ui.SetApartmentState(ApartmentState.STA);
                this.ui.Start();
                bool done = false;
                for (int i = 0; i < 200 && this.ui.IsAlive && !done; i++)
                {
                    Thread.Sleep(100);
                    Form[] forms;
                    try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
                    catch (InvalidOperationException) { continue; }
                    foreach (Form box in forms.Where(f => f.GetType().DeclaringType == typeof(MessageBox) && f.Visible && f.IsHandleCreated))
                    {
                        if (!answered.Add(box)) continue;
                        string text = box.Text + ": " + Field<string>(box, "msgbox_text");
                        this.Said.Add(text);
                        box.BeginInvoke(new Action(() => box.DialogResult = answers.Ask(text)));
                    }
                    done = answered.All(box => box.IsDisposed || !box.Visible) && this.Step();
                }
                if (error != null) throw error;
                if (this.ui.IsAlive)
                {
                    // Exceptions cross back into the test's domain: xunit's own cannot.
                    if (!done) throw new Exception("the program hung: " + string.Join(" | ", this.Said));
                    this.Stop();
                    if (!this.ui.Join(10000)) throw new Exception("the program did not end");
                }
                return this.Said;
            }
        }
    }
}

/*
 * Provides the two fixtures the tests share. ReaderProcess starts stubs/reader.py as a child
 * process for each test, in a fresh temporary folder that also becomes the working directory, with
 * a tag file and a free loopback port. It blocks until the script reports that it is ready, and on
 * Dispose it stops the script and removes the folder. DemoWindow runs the demo form on its own STA
 * thread and lets tests reach its private control fields by name, always marshalling the access
 * onto that thread. WaitUntil is the polling helper that both fixtures and the tests use.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AlroDex;
using Xunit;

// One native library, one link: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AlroDex.Tests
{
    /// <summary>
    /// The reader stand-in (stubs/reader.py) in its own process, with its own tag file, serving
    /// TCP on a free loopback port and, when asked, a serial line; each test also gets its own
    /// working folder, where the library keeps its settings file.
    /// </summary>
    public sealed class ReaderProcess : IDisposable
    {
        /// <summary>
        /// Found once by walking up from the test binaries to the folder that holds
        /// stubs/reader.py.
        /// </summary>
        public static readonly string Root = FindRoot();
        /// <summary>
        /// One tag per line, with space-separated columns. The tests use them as EPC, TID, user
        /// memory in 4-digit words, access password and kill password.
        /// </summary>
        public const string SampleTags =
            "E2801160600002054E1C0A01 E2801160200074CF085D0001 00000000000000000000000000000000 00000000 00000000\n" +
            "E2801160600002054E1C0A02 E2801160200074CF085D0002 11112222333344445555666677778888999900000000CCCC 12345678 87654321\n";
        public readonly int Port;
        public readonly string Serial;
        public readonly string Folder;
        private readonly Process process;

        public ReaderProcess(string tags = SampleTags, string serial = null, string netns = null, string address = "127.0.0.1")
        {
            // A GUID name gives each test a folder of its own. Because the library writes its
            // settings file into the working directory, no settings carry over from one test to
            // the next.
            Folder = Path.Combine(Path.GetTempPath(), "alrodex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "tags.txt"), tags);
            // A port that was free a moment ago is passed to the script, which binds it itself.
            Port = FreePort();
            Serial = serial;
            string arguments = Path.Combine(Root, "stubs", "reader.py") + " --tags tags.txt --tcp " + address + ":" + Port
                + (serial != null ? " --serial " + serial : "") + (netns != null ? " --udp" : "");
            // With a network namespace, the script runs inside it through "ip netns exec" and is
            // given --udp as well.
            ProcessStartInfo start = netns == null
                ? new ProcessStartInfo("python3", arguments)
                : new ProcessStartInfo("ip", "netns exec " + netns + " python3 " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.WorkingDirectory = Folder;
            process = Process.Start(start);
            // Blocks until the script prints its first line. Any line other than "reader ready",
            // or the stream ending, fails the constructor, so tests only start against a reader
            // that is ready.
            Assert.Equal("reader ready", process.StandardOutput.ReadLine());
        }

        public void Dispose()
        {
            // SIGTERM, so the stand-in removes its serial link and restores its address.
            Process.Start("kill", process.Id.ToString()).WaitForExit();
            // Waits up to five seconds for the script to exit; it continues after that even if the
            // script is still running.
            process.WaitForExit(5000);
            // Leaves the folder before deleting it, so the working directory does not point at a
            // removed folder.
            Directory.SetCurrentDirectory(Root);
            Directory.Delete(Folder, true);
        }

        private static int FreePort()
        {
            // Binding port 0 lets the system pick an unused port, which is read back and released.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRoot()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up the directory tree. If no parent holds the script, GetDirectoryName
            // eventually returns null and Path.Combine throws, so a misplaced build fails at type
            // load.
            while (!File.Exists(Path.Combine(folder, "stubs", "reader.py")))
            {
                folder = Path.GetDirectoryName(folder);
            }
            return folder;
        }

        public static void WaitUntil(Func<bool> condition, int milliseconds = 5000)
        {
            // Checks first and then sleeps 20 ms per round, counting only the sleeps. With the
            // default 5000 ms that allows up to 250 sleeps before the "timed out" assertion fails.
            for (int waited = 0; !condition(); waited += 20)
            {
                Assert.True(waited < milliseconds, "timed out");
                Thread.Sleep(20);
            }
        }
    }

    /// <summary>
    /// The demo's main window on a UI thread of its own, driven through its controls.
    /// </summary>
    public sealed class DemoWindow : IDisposable
    {
        public AlroDex_Demo_Tool.AlroDex_Demo_Tool Form;

        public DemoWindow()
        {
            bool shown = false;
            // The form is created on the same thread that runs its message loop, because WinForms
            // ties a control to the thread that created it.
            Thread ui = new Thread(() =>
            {
                Form = new AlroDex_Demo_Tool.AlroDex_Demo_Tool();
                Form.Shown += (sender, e) => shown = true;
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            // A background thread does not keep the test process alive if a window is never
            // closed.
            ui.IsBackground = true;
            ui.Start();
            // The constructor returns only after the form's Shown event, so Form is set and can
            // take Invoke calls.
            ReaderProcess.WaitUntil(() => shown);
        }

        public T Get<T>(string name) where T : class
        {
            // Reads the form's field of that name, public or not, by reflection, and casts it to
            // T.
            return (T)typeof(AlroDex_Demo_Tool.AlroDex_Demo_Tool)
                .GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        public void Do(Action action)
        {
            // Invoke runs the action on the UI thread and waits for it, so a failed assertion
            // inside comes back to the test thread as an exception.
            Form.Invoke(action);
        }

        public string Text(string name)
        {
            string text = null;
            Do(() => text = Get<Control>(name).Text);
            return text;
        }

        public void Type(string name, string text)
        {
            Do(() => Get<Control>(name).Text = text);
        }

        /// <summary>Brings the tabs that hold the control to the front and returns it.</summary>
        public T Reveal<T>(string name) where T : Control
        {
            T control = Get<T>(name);
            // Walks every ancestor and selects each TabPage in its parent TabControl, so a control
            // inside nested tabs ends up visible. Callers run this inside Do.
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is TabPage page)
                {
                    ((TabControl)page.Parent).SelectedTab = page;
                }
            }
            return control;
        }

        public void Click(string name)
        {
            Do(() =>
            {
                Control control = Reveal<Control>(name);
                // A disabled button fails here, since PerformClick on a disabled control does
                // nothing.
                Assert.True(control.Enabled, name + " is disabled");
                ((Button)control).PerformClick();
            });
        }

        public string Log
        {
            get { return Text("Devmes"); }
        }

        public void Dispose()
        {
            // Closing the main form ends Application.Run on the UI thread, and that thread then
            // exits.
            Do(() => Form.Close());
        }
    }
}

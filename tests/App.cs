using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BestNotes.Tests
{
    /// <summary>
    /// Runs the built BestNotes.exe under mono from a temporary copy, with its own HOME and Mono
    /// registry, drives it as a user does through xdotool and reads the files it writes.
    /// </summary>
    public sealed class App : IDisposable
    {
        // Tray menu entries: the y of each under the icon at (12,12), unregistered copy.
        public const int Note = 24, QuickNote = 46, Alarm = 75, QuickAlarm = 97, GetNow = 126,
            EnterCode = 148, Settings = 177, About = 199, Exit = 228;

        public const string BuyUrl = "https://www.plimus.com/jsp/buynow.jsp?contractId=CONTRACT_ID";

        public readonly string Dir, Home;
        private readonly string root;
        private Process proc;

        static App()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")))
            {
                Environment.SetEnvironmentVariable("DISPLAY", ":97");
                // Xvfb and the tray end with this process.
                Run("sh", "-c", "Xvfb :97 -screen 0 1024x768x24 >/dev/null 2>&1 & x=$!; sleep 2; " +
                    "trayer --edge top --align left --widthtype pixel --width 200 --heighttype pixel --height 24 >/dev/null 2>&1 & t=$!; " +
                    "(while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $x $t) >/dev/null 2>&1 &");
                Thread.Sleep(2000);
            }
        }

        public App()
        {
            root = Path.Combine(Path.GetTempPath(), "bestnotes-" + Guid.NewGuid().ToString("N"));
            Dir = Path.Combine(root, "app");
            Home = Path.Combine(root, "home");
            Directory.CreateDirectory(Dir);
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string f in Directory.GetFiles(bin, "BestNotes.exe*").Concat(Directory.GetFiles(bin, "System.*.dll")))
            {
                System.IO.File.Copy(f, Path.Combine(Dir, Path.GetFileName(f)));
            }
            // The Run keys that Windows always has, for the machine and for the user.
            Directory.CreateDirectory(Path.Combine(Home, "registry/LocalMachine/software/microsoft/windows/currentversion/run"));
            Directory.CreateDirectory(Path.Combine(Home, ".mono/registry/CurrentUser/software/microsoft/windows/currentversion/run"));
            string page = Path.Combine(root, "path/https:/www.plimus.com/jsp");
            Directory.CreateDirectory(page);
            Run("ln", "-s", Path.GetFullPath(Path.Combine(Source(), "../../stubs/purchase-page")), Path.Combine(page, "buynow.jsp?contractId=CONTRACT_ID"));
        }

        /// <summary>
        /// Starts the program (exe, in Dir), as root or as a standard user; with ready, waits for
        /// its first save (the tray icon is up then).
        /// </summary>
        public void Start(bool ready = true, string exe = "BestNotes.exe", string user = null)
        {
            DateTime before = System.IO.File.GetLastWriteTime(File("base.bs"));
            var psi = new ProcessStartInfo("mono", "\"" + File(exe) + "\"");
            if (user != null)
            {
                // The user owns the program's folder and its own registry, not the machine's.
                Run("chown", "-R", user, Dir, Path.Combine(Home, ".mono"));
                psi = new ProcessStartInfo("setpriv", "--reuid=" + user + " --regid=nogroup --clear-groups " + psi.FileName + " " + psi.Arguments);
            }
            psi.UseShellExecute = false;
            psi.WorkingDirectory = Dir;
            psi.EnvironmentVariables["HOME"] = Home;
            psi.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(Home, "registry");
            psi.EnvironmentVariables["PATH"] = Path.Combine(root, "path") + ":" + Environment.GetEnvironmentVariable("PATH");
            proc = Process.Start(psi);
            if (ready)
            {
                Until(() => System.IO.File.GetLastWriteTime(File("base.bs")) != before);
                Thread.Sleep(500);
            }
        }

        public bool Running { get { return !proc.HasExited; } }

        public bool Exited(int ms = 10000) { return proc.WaitForExit(ms); }

        /// <summary>
        /// Ends the program through Exit and Yes, as a user does.
        /// </summary>
        public void Quit()
        {
            Menu(Exit);
            Click("Yes");
            Assert.True(Exited());
        }

        public void Dispose()
        {
            if (proc != null && !proc.HasExited)
            {
                proc.Kill();
                proc.WaitForExit(5000);
            }
            Directory.Delete(root, true);
        }

        private static string Source([CallerFilePath] string path = "") { return path; }

        public string File(string name) { return Path.Combine(Dir, name); }

        public string RegistryFile(string hive, string key)
        {
            return Path.Combine(Home, ".mono/registry", hive, key, "values.xml");
        }

        #region Screen

        public static string Run(string file, params string[] args)
        {
            var psi = new ProcessStartInfo(file, string.Join(" ", args.Select(a => "\"" + a + "\"")));
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            using (Process p = Process.Start(psi))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        public static string X(params string[] args) { return Run("xdotool", args); }

        public static void Until(Func<bool> done, int ms = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < ms, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Visible windows and controls whose text is name.
        /// </summary>
        public static string[] Windows(string name)
        {
            return X("search", "--onlyvisible", "--name", "^" + name + "$").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// The oldest visible window or control with this text: a form comes before its controls.
        /// </summary>
        public static string Window(string name, bool newest = false)
        {
            Until(() => Windows(name).Length > 0);
            var ids = Windows(name).OrderBy(long.Parse);
            return newest ? ids.Last() : ids.First();
        }

        public static void Gone(string name) { Until(() => Windows(name).Length == 0); }

        /// <summary>
        /// Clicks the newest visible window or control with this text.
        /// </summary>
        public static void Click(string name, int button = 1)
        {
            X("mousemove", "--window", Window(name, true), "5", "5", "click", button.ToString());
            Thread.Sleep(500);
        }

        public static void ClickAt(int x, int y, int button = 1)
        {
            X("mousemove", x.ToString(), y.ToString(), "click", button.ToString());
            Thread.Sleep(700);
        }

        /// <summary>
        /// Focuses the window with this text and types keys: text, or {Key} names for xdotool.
        /// </summary>
        public static void Type(string name, params string[] keys)
        {
            X("windowfocus", Window(name));
            Thread.Sleep(200);
            foreach (string k in keys)
            {
                if (k.StartsWith("{")) X("key", k.Trim('{', '}'));
                else X("type", k);
            }
            Thread.Sleep(500);
        }

        /// <summary>
        /// Opens the tray menu and clicks the entry at y.
        /// </summary>
        public static void Menu(int y)
        {
            ClickAt(12, 12, 3);
            ClickAt(70, y);
        }

        /// <summary>
        /// Opens the tray menu, the submenu at y, and clicks its entry item (10 is Settings).
        /// </summary>
        public static void Menu(int y, int item)
        {
            ClickAt(12, 12, 3);
            X("mousemove", "70", y.ToString());
            Thread.Sleep(700);
            X("mousemove", "150", y.ToString(), "mousemove", "270", (y + 2).ToString());
            ClickAt(270, y + 2 + 22 * item + (item == 10 ? 7 : 0));
        }

        /// <summary>
        /// Position and size of a top-level window.
        /// </summary>
        public static int[] Geometry(string id)
        {
            var d = X("getwindowgeometry", "--shell", id).Split('\n').Where(l => l.Contains("="))
                .ToDictionary(l => l.Split('=')[0], l => int.Parse(l.Split('=')[1]));
            return new[] { d["X"], d["Y"], d["WIDTH"], d["HEIGHT"] };
        }

        /// <summary>
        /// Sets the date and time picker under (x, y), its year part, to the parts given.
        /// </summary>
        public static void Picker(int x, int y, DateTime t)
        {
            ClickAt(x, y);
            foreach (string part in t.ToString("yyyy MM dd HH mm ss").Split(' '))
            {
                X("type", part);
                X("key", "Right");
            }
        }

        /// <summary>
        /// Drags with the left button from (x, y) through the points given.
        /// </summary>
        public static void Drag(int x, int y, params int[] path)
        {
            X("mousemove", x.ToString(), y.ToString(), "mousedown", "1");
            for (int i = 0; i < path.Length; i += 2)
            {
                X("mousemove", path[i].ToString(), path[i + 1].ToString());
                Thread.Sleep(100);
            }
            X("mouseup", "1");
            Thread.Sleep(700);
        }

        #endregion

        #region Files

        /// <summary>
        /// The file's records in order, read as Load and LoadSettings read them.
        /// </summary>
        public List<object> Read(string name)
        {
            for (int tries = 0; ; tries++)
            {
                try
                {
                    var records = new List<object>();
                    var bytes = new MemoryStream(System.IO.File.ReadAllBytes(File(name)));
                    while (bytes.Position < bytes.Length)
                    {
                        records.Add(new BinaryFormatter().Deserialize(bytes));
                    }
                    // A read during a save can end after any record: base.bs is read again until
                    // it holds all the notes that it counts.
                    if (name == "base.bs" && (records.Count < 4 || records.Count != 4 + (int)records[3]))
                    {
                        throw new IOException("base.bs cut short");
                    }
                    return records;
                }
                catch (Exception) when (tries < 20)
                {
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>
        /// The open notes in base.bs (note2 records).
        /// </summary>
        public List<object> Notes() { return Read("base.bs").Skip(4).ToList(); }

        /// <summary>
        /// The pending reminders in base.bs.
        /// </summary>
        public List<object> Reminds() { return ((IEnumerable)Read("base.bs")[2]).Cast<object>().ToList(); }

        public static T F<T>(object record, string field)
        {
            return (T)record.GetType().GetField(field).GetValue(record);
        }

        #endregion
    }
}

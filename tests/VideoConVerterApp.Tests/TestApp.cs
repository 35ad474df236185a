using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VideoConVerterApp.Tests
{
    /// <summary>
    /// The program as Program.Main starts it, on a UI thread of its own. Tests run their steps on that
    /// thread (Run) and say how the modal dialogs that a step opens are answered (Answer)
    /// </summary>
    static class TestApp
    {
        public static MainForm Main;
        public static string LastMessage;
        /// <summary>
        /// Volatile because a test thread writes it and the timer on the UI thread reads and clears
        /// it.
        /// </summary>
        static volatile Func<Form, bool> _answer;
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static Thread _ui;

        // Program.Main on its UI thread, started by the first step (not in a static constructor:
        // the UI thread reads these fields)
        static void Start()
        {
            // the start shows the registration dialog: "Free trial" closes it
            Answer(f => Click(f, "FreeTrail_Btn"));
            _ui = new Thread(() =>
            {
                // A Forms timer ticks through the UI thread's message loop, so it still fires
                // while a modal dialog's own loop runs.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // This is a copy, because answering a dialog closes it and would change
                    // OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        Main = Main ?? f as MainForm;
                        // Read once, so a concurrent Answer can't swap it between the null check
                        // and the call.
                        Func<Form, bool> answer = _answer;
                        if (f.Modal && f.Visible && answer != null && answer(f))
                        {
                            // An answer is used only once. Clearing it is also how Start sees that
                            // the registration dialog was answered.
                            _answer = null;
                        }
                    }
                };
                timer.Start();
                // Mono posts the callbacks of async work (e.g. WebClient's events) to one control, made on the
                // thread that first used WindowsFormsSynchronizationContext, perhaps a test's: make it this thread's
                Control post = new Control();
                post.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", Any).SetValue(null, post);
                // This blocks until the program's Main returns; the thread is a background one, so
                // it doesn't keep the test process alive.
                typeof(Program).GetMethod("Main", Any).Invoke(null, null);
            });
            // WinForms needs STA for drag and drop and for clipboard work.
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.IsBackground = true;
            _ui.Start();
            Assert.True(WaitFor(() => _answer == null && Main.Visible));
        }

        /// <summary>
        /// The next modal dialog for which answer returns true is answered by it
        /// </summary>
        public static void Answer(Func<Form, bool> answer)
        {
            _answer = answer;
        }

        /// <summary>
        /// The next message box is answered with its button (OkBtn, YesBtn, NoBtn, CancelBtn); its text goes to LastMessage
        /// </summary>
        public static void Reply(string button)
        {
            Answer(f =>
            {
                if (!(f is ShowMessage))
                {
                    return false;
                }
                LastMessage = Field<Label>(f, "textBoxMessage").Text;
                return Click(f, button);
            });
        }

        /// <summary>
        /// Runs a step on the UI thread; a step that doesn't end in time fails the test
        /// </summary>
        public static T Run<T>(Func<T> step, int seconds = 60)
        {
            if (_ui == null)
            {
                Start();
            }
            // BeginInvoke rather than Invoke, so a step that hangs fails the test instead of
            // blocking it. EndInvoke rethrows the step's exception.
            IAsyncResult r = Main.BeginInvoke(step);
            Assert.True(r.AsyncWaitHandle.WaitOne(seconds * 1000), "the step did not end in time");
            return (T)Main.EndInvoke(r);
        }

        public static void Run(Action step, int seconds = 60)
        {
            Run(() => { step(); return 0; }, seconds);
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 60)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The condition is checked on the UI thread every 100 ms; on timeout this returns
            // false instead of failing the test.
            while (sw.Elapsed.TotalSeconds < seconds)
            {
                if (Main != null && Run(condition))
                {
                    return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }

        public static T Field<T>(object owner, string name)
        {
            // The name must be a field of the runtime type, private ones included; otherwise
            // GetField gives null and this throws.
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        /// <summary>
        /// A click on the control, as the mouse gives it (Control.OnClick)
        /// </summary>
        public static bool Click(object owner, string control)
        {
            Control c = Field<Control>(owner, control);
            typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty });
            // It returns true so it can end an answer, marking the dialog as answered.
            return true;
        }

        /// <summary>
        /// A media file made once a run by ffmpeg from its lavfi inputs, e.g. Media("clip.mp4", "testsrc=d=3", "sine=d=3")
        /// </summary>
        public static string Media(string name, params string[] inputs)
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "media", name);
            // The file is kept across runs and reused whatever the inputs, so new inputs need a
            // new name.
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                string args = "-v error -y";
                foreach (string input in inputs)
                {
                    // For example, "-v error -y -f lavfi -i testsrc=d=3 -f lavfi -i sine=d=3",
                    // then -shortest stops at the shorter input.
                    args += " -f lavfi -i " + input;
                }
                Process.Start("ffmpeg", args + " -shortest " + file).WaitForExit();
            }
            return file;
        }

        /// <summary>
        /// The list emptied, Merge and Apply to all off, new items of the first profile, then the files dropped on it
        /// </summary>
        public static System.Collections.Generic.List<VideoConVerterApp.CustContrls.PlayListItem> Fresh(params string[] files)
        {
            Run(() =>
            {
                Main.playListView.ClearItems();
                Field<CheckBox>(Main, "mergeFilesCheck").Checked = Field<CheckBox>(Main, "applyToAllCheck").Checked = false;
                ProjectInfoManger.SysSetInfo.SysUserSetInfo.VideTypeId = 1;
            });
            Drop(files);
            // The list is copied on the UI thread, so the test reads a snapshot.
            return Run(() => Main.playListView.ItemsList.ToList());
        }

        /// <summary>
        /// Convert clicked while unregistered: the registration dialog comes first, answered with "Free Trial"
        /// </summary>
        public static void Convert()
        {
            // Because of &&, only a Regist dialog is clicked; other dialogs keep the answer
            // waiting.
            Answer(f => f is Regist && Click(f, "FreeTrail_Btn"));
            Run(() => Click(Main, "StartConverterBtn"));
        }

        /// <summary>
        /// ffprobe's entries (csv) of a file, or of its first frame through a filter
        /// </summary>
        public static string Probe(string file, string entries, string filter = null)
        {
            string input = filter == null ? "\"" + file + "\"" : "-f lavfi -i movie=" + file + "," + filter + " -read_intervals %+#1";
            Process p = Process.Start(new ProcessStartInfo("ffprobe", "-v error -of csv=p=0 -show_entries " + entries + " " + input) { UseShellExecute = false, RedirectStandardOutput = true });
            // All output is read before WaitForExit, so a full pipe can't stall ffprobe.
            string s = p.StandardOutput.ReadToEnd().Trim();
            p.WaitForExit();
            return s;
        }

        /// <summary>
        /// Files dropped on the list, as the user drops them
        /// </summary>
        public static void Drop(params string[] files)
        {
            DataObject data = new DataObject(DataFormats.FileDrop, files);
            // The handler is called directly; no real drag takes place.
            Run(() => Call(Main, "playListView_DragDrop", Main.playListView, new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All)));
        }
    }
}

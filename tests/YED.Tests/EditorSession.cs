using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AcknexWrapper;
using VRPGText;

namespace YED.Tests
{
    /// <summary>
    /// Runs the editor as Program.Main does, on a copy of stubs/workspace: the working directory
    /// is the copy, the Editor runs its message loop on its own thread, and its Load starts the
    /// engine thread with UPDATER. Disposing closes the window, which ends the engine.
    /// </summary>
    public sealed class EditorSession : IDisposable
    {
        public readonly string Workspace;
        public Editor Editor;
        readonly Thread uiThread;
        readonly string previousDirectory = Environment.CurrentDirectory;
        readonly bool keepWorkspace;

        /// <summary>
        /// A fresh copy of the workspace, or, to restart the editor, the workspace of an earlier
        /// session (which is then kept).
        /// </summary>
        public EditorSession(string workspace = null)
        {
            keepWorkspace = workspace != null;
            Workspace = workspace ?? NewWorkspace();
            Environment.CurrentDirectory = Workspace;
            // The editor keeps state in static fields, which a program starts with afresh.
            typeof(Editor).TypeInitializer.Invoke(null, null);
            typeof(Editor_Speed_Values).TypeInitializer.Invoke(null, null);
            Editor.flyingEntity = null;
            Editor.TextureNow = null;
            File.WriteAllText(InputFile, "");
            Environment.SetEnvironmentVariable("ACKNEX_INPUT", InputFile);
            Exception failure = null;
            ManualResetEvent created = new ManualResetEvent(false);
            uiThread = new Thread(() =>
            {
                try { Editor = new Editor(); }
                catch (Exception e) { failure = e; }
                created.Set();
                if (Editor != null) Application.Run(Editor);
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.Start();
            created.WaitOne();
            if (failure != null) throw failure;
            WaitFor(() => Editor.BMAP_SKY_DICTIONARY != null && !Scheduler.EngineClosed, "the main loop's setup");
            // The loop is past its setup once a routine queued now has run.
            OnEngine(() => { });
        }

        /// <summary>Runs action on the form's thread and returns its result.</summary>
        public T OnForm<T>(Func<T> action) => (T)Editor.Invoke(action);

        public void OnForm(Action action) => Editor.Invoke(action);

        /// <summary>Runs action on the engine thread, inside a scheduled routine, and waits.</summary>
        public void OnEngine(Action action)
        {
            ManualResetEvent done = new ManualResetEvent(false);
            Exception failure = null;
            Scheduler.AddEventVoidThreadSafe(() => Once(() =>
            {
                try { action(); } catch (Exception e) { failure = e; }
                done.Set();
            }));
            if (!done.WaitOne(20000)) throw new TimeoutException("engine routine");
            if (failure != null) throw failure;
        }

        static IEnumerable<ScheduleMethod> Once(Action action)
        {
            action();
            yield break;
        }

        string InputFile => Path.Combine(Workspace, "input.txt");

        /// <summary>
        /// The engine window's mouse and keys: adds lines "&lt;frames from now&gt; variable=value" to
        /// the engine's ACKNEX_INPUT file, and waits until the last of them has been applied.
        /// </summary>
        public void Input(params string[] lines)
        {
            double now = 0;
            OnEngine(() => now = EngVar.total_frames);
            int last = 0;
            foreach (string line in lines)
            {
                string[] parts = line.Split(new[] { ' ' }, 2);
                last = Math.Max(last, int.Parse(parts[0]));
                File.AppendAllText(InputFile, (now + 5 + int.Parse(parts[0])) + " " + parts[1] + "\n");
            }
            WaitFor(() => EngVar.total_frames > now + 5 + last, "the input to be applied");
        }

        /// <summary>A left click at the screen's centre, released four engine frames later.</summary>
        public void Click(string button = "mouse_left") => Input("0 mouse_cursor=400,300", "0 " + button + "=1", "4 " + button + "=0");

        /// <summary>Puts the camera above (x, y), looking down, as a loaded map starts it.</summary>
        public void CameraAbove(double x, double y)
        {
            OnEngine(() => { EngVar.camera.x = x; EngVar.camera.y = y; EngVar.camera.z = 1000; EngVar.camera.pan = 0; EngVar.camera.tilt = -90; });
            Input("0 mouse_cursor=400,300");
        }

        /// <summary>The engine entity of a map record (kind 3: a tile, 2: a model), or null.</summary>
        public ENTITY EngineEntity(int kind, int id)
        {
            ENTITY found = null;
            OnEngine(() =>
            {
                for (ENTITY e = ENTITY.ent_next(null); e != null; e = ENTITY.ent_next(e))
                    if (e.skills[19] == kind && e.skills[18] == id) found = e;
            });
            return found;
        }

        /// <summary>Waits for the given number of the Scheduler's frames.</summary>
        public void Frames(int count)
        {
            for (int i = 0; i < count; i++) OnEngine(() => { });
        }

        public void WaitFor(Func<bool> condition, string what, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("waiting for " + what);
                Thread.Sleep(20);
            }
        }

        /// <summary>A field of the editor (or another object), whatever its access.</summary>
        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);

        /// <summary>Calls one of the editor's handlers on the form's thread.</summary>
        public void Handler(string name, EventArgs args = null)
        {
            MethodInfo method = typeof(Editor).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
                null, new[] { typeof(object), args == null ? typeof(EventArgs) : args.GetType() }, null);
            OnForm(() => { method.Invoke(Editor, new object[] { Editor, args ?? EventArgs.Empty }); });
        }

        /// <summary>
        /// Runs trigger (which opens a modal dialog on the form's thread) and answers the dialog:
        /// types text into its text box, if given, and presses its OK (or the given) button.
        /// </summary>
        public void Answer(Action trigger, string text = null, DialogResult button = DialogResult.OK)
        {
            Exception failure = null;
            Thread answering = new Thread(() =>
            {
                try
                {
                    Form dialog = null;
                    WaitFor(() => (dialog = OnForm(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible))) != null, "a dialog");
                    OnForm(() =>
                    {
                        TextBox box = dialog.Controls.OfType<TextBox>().FirstOrDefault();
                        if (text != null) box.Text = text;
                        Button ok = dialog.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == button || b.Text == button.ToString());
                        if (ok != null) ok.PerformClick();
                        else dialog.DialogResult = button;
                    });
                }
                catch (Exception e) { failure = e; }
            });
            answering.Start();
            trigger();
            answering.Join();
            if (failure != null) throw failure;
        }

        /// <summary>Selects the first tree node with this text (null selects none).</summary>
        public void Select(string node) => OnForm(() => Editor.mapTree.SelectedNode = node == null ? null : Find(Editor.mapTree.Nodes, node));

        public static TreeNode Find(TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Text == text) return n;
                TreeNode found = Find(n.Nodes, text);
                if (found != null) return found;
            }
            return null;
        }

        public string MapsFolder => Path.Combine(Workspace, "Sample", "Maps");

        public void Dispose()
        {
            if (Editor != null && uiThread.IsAlive) OnForm(() => Editor.Close());
            if (!uiThread.Join(20000)) throw new TimeoutException("the editor's window to close");
            if (!Scheduler.EngineClosed) Scheduler.CloseEngineAndScheduler();
            WaitFor(() => Scheduler.EngineClosed, "the engine to close");
            Environment.SetEnvironmentVariable("ACKNEX_INPUT", null);
            Environment.CurrentDirectory = previousDirectory;
            if (!keepWorkspace) try { Directory.Delete(Workspace, true); } catch (IOException) { }
        }

        /// <summary>A new copy of stubs/workspace in the temp folder.</summary>
        public static string NewWorkspace()
        {
            string workspace = Path.Combine(Path.GetTempPath(), "yed-" + Guid.NewGuid().ToString("N"));
            CopyDirectory(Path.Combine(RepositoryRoot(), "stubs", "workspace"), workspace);
            return workspace;
        }

        /// <summary>
        /// Writes the sample's 0001_Town map under the name given, in the containers given, and
        /// lists it in the project if it is not listed yet.
        /// </summary>
        public static void WriteMap(string workspace, string name, params string[] containers)
        {
            string maps = Path.Combine(workspace, "Sample", "Maps");
            string town = File.ReadAllText(Path.Combine(RepositoryRoot(), "stubs", "workspace", "Sample", "Maps", "0001_Town.ymp"));
            File.WriteAllText(Path.Combine(maps, name + ".ymp"), town.Replace("0001_Town", name).Replace("<string>World</string>", string.Concat(containers.Select(c => "<string>" + c + "</string>"))));
            string project = File.ReadAllText(Path.Combine(maps, "Sample.yed"));
            if (!project.Contains("<string>" + name + "</string>")) File.WriteAllText(Path.Combine(maps, "Sample.yed"), project.Replace("</YMAP_LIST>", "<string>" + name + "</string></YMAP_LIST>"));
        }

        static string RepositoryRoot()
        {
            string directory = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(directory, "YED.sln"))) directory = Path.GetDirectoryName(directory);
            return directory;
        }

        static void CopyDirectory(string source, string target)
        {
            Directory.CreateDirectory(target);
            foreach (string file in Directory.GetFiles(source)) File.Copy(file, Path.Combine(target, Path.GetFileName(file)));
            foreach (string directory in Directory.GetDirectories(source)) CopyDirectory(directory, Path.Combine(target, Path.GetFileName(directory)));
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace MART.Tests
{
    /// <summary>
    /// MART_PDA_CE50 in this process, as installed on the device: the program is copied into
    /// /Flash Disk/MART_PDA_CE50/ and loaded from there (its paths, Configure.xml and the install
    /// check follow its own location). MainForm runs on a UI thread of its own, as Program.Main
    /// runs it; the test acts as the user from its own thread: it waits for screens and message
    /// boxes, types into controls, presses keys and buttons, and scans.
    /// </summary>
    public static class Device
    {
        public const string Dir = "/Flash Disk/MART_PDA_CE50";
        public const string Db = "/Flash Disk/DB";
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Install()
        {
            string output = Path.Combine(Run.Root, "002_MARTPDACE50/bin/Debug");
            Directory.CreateDirectory(Dir);
            foreach (string f in Directory.GetFiles(output))
                if (!f.EndsWith(".pdb")) File.Copy(f, Path.Combine(Dir, Path.GetFileName(f)), true);
            Directory.CreateDirectory("/Flash Disk/Startup");
            File.Copy(Path.Combine(Run.Root, "stubs/device/Flash Disk/Startup/M3.ini"), "/Flash Disk/Startup/M3.ini", true);
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string name = new AssemblyName(e.Name).Name;
                foreach (string ext in new[] { ".exe", ".dll" })
                    if (File.Exists(Path.Combine(Dir, name + ext))) return Assembly.LoadFrom(Path.Combine(Dir, name + ext));
                return null;
            };
        }

        static Form main;
        static Thread ui;

        /// <summary>
        /// A fresh device: Configure.xml as shipped (with the given changes), an empty local DB
        /// holding the given files (name, lines), then MainForm up on its UI thread.
        /// </summary>
        public static void Start(Dictionary<string, string> settings = null, params string[][] dbFiles)
        {
            Stop();
            string xml = File.ReadAllText(Path.Combine(Run.Root, "002_MARTPDACE50/Configure.xml"));
            if (settings != null)
                foreach (var kv in settings)
                    xml = System.Text.RegularExpressions.Regex.Replace(xml, "<" + kv.Key + ">[^<]*</" + kv.Key + ">", "<" + kv.Key + ">" + kv.Value + "</" + kv.Key + ">");
            File.WriteAllText(Path.Combine(Dir, "Configure.xml"), xml);
            if (Directory.Exists(Db)) Directory.Delete(Db, true);
            Directory.CreateDirectory(Db);
            foreach (string[] file in dbFiles)
                File.WriteAllLines(Path.Combine(Db, file[0]), file.Skip(1).ToArray());

            ManualResetEvent up = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                // Mono's WindowsFormsSynchronizationContext posts through one control made on the
                // first UI thread; each start of the device has a UI thread of its own
                Control invoker = new Control();
                invoker.CreateControl();
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", Any).SetValue(null, invoker);
                main = new MART_PDA_CE50.MainForm();
                main.Shown += delegate { up.Set(); };
                Application.Run(main);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            if (!up.WaitOne(30000)) throw new TimeoutException("MainForm did not show");
        }

        /// <summary>
        /// Closes every open screen, modal ones first, until the UI thread ends (the program ends
        /// with its main form); a UI thread that no longer answers is aborted.
        /// </summary>
        public static void Stop()
        {
            if (main == null) return;
            Form form = main;
            main = null;
            for (int i = 0; i < 50 && ui.IsAlive; i++)
            {
                try
                {
                    form.BeginInvoke((Action)(() =>
                    {
                        Form[] forms = Application.OpenForms.Cast<Form>().Reverse().ToArray();
                        foreach (Form f in forms)
                            if (f.Modal) f.DialogResult = DialogResult.Cancel;
                            else if (!forms.Any(m => m.Modal)) f.Dispose();
                    }));
                }
                catch (Exception) { break; }
                if (ui.Join(300)) break;
            }
            if (ui.IsAlive) { ui.Abort(); ui.Join(5000); }
        }

        /// <summary>Runs f on the UI thread and returns its result.</summary>
        public static T Ui<T>(Func<T> f)
        {
            IAsyncResult r = main.BeginInvoke(f);
            if (!r.AsyncWaitHandle.WaitOne(30000)) throw new TimeoutException("the UI thread is busy (a screen blocks without a message loop)");
            return (T)main.EndInvoke(r);
        }

        public static void Ui(Action a)
        {
            Ui<object>(() => { a(); return null; });
        }

        /// <summary>Starts a on the UI thread without waiting (it may open a modal screen).</summary>
        public static void Post(Action a)
        {
            main.BeginInvoke(a);
            Thread.Sleep(100);
        }

        static Form[] OpenForms()
        {
            return Ui(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray());
        }

        /// <summary>Waits until a screen of type T is open and returns it.</summary>
        public static T Screen<T>(int seconds = 20) where T : Form
        {
            for (int i = 0; i < seconds * 10; i++, Thread.Sleep(100))
            {
                T form = OpenForms().OfType<T>().LastOrDefault();
                if (form != null) { Thread.Sleep(300); return form; }
            }
            throw new TimeoutException(typeof(T).Name + " did not open; open: " + string.Join(", ", OpenForms().Select(f => f.GetType().Name + " " + f.Text)));
        }

        public static bool IsOpen<T>() where T : Form
        {
            return OpenForms().OfType<T>().Any();
        }

        /// <summary>Waits for a message box, answers it, and returns its text.</summary>
        public static string Answer(DialogResult answer = DialogResult.OK, int seconds = 20)
        {
            for (int i = 0; i < seconds * 10; i++, Thread.Sleep(100))
            {
                Form box = OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                if (box == null) continue;
                string text = (string)box.GetType().GetField("msgbox_text", Any).GetValue(box);
                // an answer given while the box is still starting its loop may be lost: given again until it closes
                for (int j = 0; j < 50; j++, Thread.Sleep(100))
                    try
                    {
                        if (!Ui(() => box.Visible)) break;
                        if (j % 10 == 0) Ui(() => box.DialogResult = answer);
                    }
                    catch (InvalidOperationException) { break; }    // the answer ended the program
                Thread.Sleep(300);
                return text;
            }
            throw new TimeoutException("no message box; open: " + string.Join(", ", OpenForms().Select(f => f.GetType().Name)));
        }

        /// <summary>The form's field (a control, or any member variable) by name.</summary>
        public static object Get(object form, string field)
        {
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(field, Any);
                if (f != null) return f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, field);
        }

        public static Control Control(Form form, string name)
        {
            return (Control)Get(form, name);
        }

        /// <summary>Types text into the named control (replacing what it holds).</summary>
        public static void Type(Form form, string control, string text)
        {
            Ui(() => { Control c = Control(form, control); c.Focus(); c.Text = text; });
        }

        public static string Text(Form form, string control)
        {
            return Ui(() => Control(form, control).Text);
        }

        /// <summary>Presses a key in the named control (KeyDown, KeyPress for characters, KeyUp), as the keypad does.</summary>
        public static void Key(Form form, string control, Keys key)
        {
            Post(() =>
            {
                Control c = Control(form, control);
                c.Focus();
                Invoke(c, "OnKeyDown", new KeyEventArgs(key));
                if (key == Keys.Enter) Invoke(c, "OnKeyPress", new KeyPressEventArgs('\r'));
                Invoke(c, "OnKeyUp", new KeyEventArgs(key));
            });
        }

        /// <summary>Clicks the named control (a button, picture box, label or menu item).</summary>
        public static void Click(Form form, string control)
        {
            object c = Get(form, control);    // a wrong name fails the test here
            // the pointer on the screen, as the user's tap: the keys the screen's keypad sends (keybd_event) reach its window
            System.Drawing.Rectangle b = Ui(() => form.Bounds);
            Run.Xdo("mousemove " + (b.X + b.Width / 2) + " " + (b.Y + b.Height / 2));
            Post(() =>
            {
                if (c is MenuItem) ((MenuItem)c).PerformClick();
                else Invoke(c, "OnClick", EventArgs.Empty);
            });
        }

        /// <summary>Calls a method of the form on the UI thread (without waiting).</summary>
        public static void Call(Form form, string method, params object[] args)
        {
            Post(() => Invoke(form, method, args));
        }

        static object Invoke(object o, string method, params object[] args)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(Any).FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(o, args);
            }
            throw new MissingMethodException(o.GetType().Name, method);
        }

        /// <summary>A barcode read by the device's scanner (raised on the UI thread to the screens).</summary>
        public static void Scan(string barcode)
        {
            // the screen takes scans once it is the active window (its Activated event)
            for (int i = 0; i < 50 && Ui(() => Form.ActiveForm != Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible)); i++) Thread.Sleep(100);
            ScannerNet.Scanner.Scan(barcode);
            Thread.Sleep(500);
        }

        /// <summary>Logs in from the login screen and answers the uncertified-device warning Yes (modes 0/1); the menu.</summary>
        public static Form Login(string id, string password)
        {
            Form main = Screen<MART_PDA_CE50.MainForm>();
            Type(main, "idTextBox", id);
            Type(main, "passwordTextBox", password);
            Click(main, "loginPictureBox");
            Answer(DialogResult.Yes);
            return Screen<MART_PDA_CE50.MenuForm>();
        }

        /// <summary>Types a barcode into the box and presses Enter.</summary>
        public static void Find(Form form, string box, string barcode)
        {
            Type(form, box, barcode);
            Key(form, box, Keys.Enter);
        }

        /// <summary>Waits up to 20 s for done; fails the test (naming the caller's line) if it never comes.</summary>
        public static void Until(Func<bool> done, [System.Runtime.CompilerServices.CallerLineNumber] int line = 0)
        {
            for (int i = 0; i < 200 && !done(); i++) Thread.Sleep(100);
            Xunit.Assert.True(done(), "line " + line);
        }

        /// <summary>The STATISTICS.txt counts of one kind of work, "master/detail" ("" when it has no line).</summary>
        public static string Statistics(string gubun)
        {
            string line = DbFile("STATISTICS.txt").FirstOrDefault(l => l.StartsWith(gubun + "†"));
            return line == null ? "" : string.Join("/", line.Split('†').Skip(1).Take(2));
        }

        /// <summary>The program's own Encrypt (how MS_SAWON stores NO_PASSWORD).</summary>
        public static string Encrypt(string text)
        {
            object basic = Activator.CreateInstance(typeof(MART_PDA_CE50.MainForm).Assembly.GetType("MART_PDA_CE50.BasicModul"), true);
            return (string)Invoke(basic, "Encrypt", text, (ushort)2843);
        }

        /// <summary>A local DB line: the fields joined by '†'.</summary>
        public static string Row(params string[] fields)
        {
            return string.Join("†", fields);
        }

        /// <summary>The lines of a local DB file ("" when it is missing).</summary>
        public static string[] DbFile(string name)
        {
            string path = Path.Combine(Db, name);
            return System.IO.File.Exists(path) ? System.IO.File.ReadAllLines(path) : new string[0];
        }
    }
}

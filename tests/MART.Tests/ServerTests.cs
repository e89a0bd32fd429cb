using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using MART_PDA_SERVER;
using Xunit;

namespace MART.Tests
{
    // MART_PDA_SERVER, each job from its start: `mono MART_PDA_SERVER.exe`, or MdiForm in this process.
    public class ServerTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        // The server in a fresh folder; its CONFIG.INI opens two windows (PDA 90 on 4600, 91 on 4601) and
        // sets the admin password STORE_ADMIN.
        static string Install(string name)
        {
            string dir = Run.TempDir(name);
            Run.Install(dir, "MART_PDA_SERVER.exe", "NetFwTypeLib.dll", "IWshRuntimeLibrary.dll", "RoundCornerProject.dll",
                "System.Resources.Extensions.dll", "System.Memory.dll", "System.Buffers.dll",
                "System.Runtime.CompilerServices.Unsafe.dll", "System.Numerics.Vectors.dll");
            string ini = File.ReadAllText(Path.Combine(Run.Root, "003_MARTPDASERVER/CONFIG.INI"));
            File.WriteAllText(Path.Combine(dir, "CONFIG.INI"), ini.Replace("PDA수량=10", "PDA수량=2").Replace("포트=40", "포트=46").Replace("ADMIN_PASSWORD=ADMIN_PASSWORD", "ADMIN_PASSWORD=STORE_ADMIN"));
            return dir;
        }

        static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        }

        static object Field(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return f.GetValue(o);
            }
            return null;
        }

        static List<string> Seen = new List<string>();

        // Answers the next modal dialogs in turn, from inside their own loop.
        static void Answer(params Action<Form>[] acts)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(acts);
            Form last = null;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 300 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.Modal && f.Visible && f != last)
                    {
                        last = f;
                        Seen.Add(f.Text);
                        if (queue.Count == 1) t.Stop();
                        queue.Dequeue()(f);
                        return;
                    }
            };
            t.Start();
        }

        static Action<Form> Pw(string text)
        {
            return f =>
            {
                PasswordForm p = (PasswordForm)f;
                p.passwordTextBox.Text = text ?? "";
                ((IButtonControl)(text == null ? p.CancelButton : p.AcceptButton)).PerformClick();
            };
        }

        static Action<Form> Box(DialogResult r) { return f => f.DialogResult = r; }

        // MdiForm started in this process with the installed folder as its working folder.
        sealed class Server : IDisposable
        {
            public readonly string Dir;
            public readonly MdiForm Form;
            readonly string home = Environment.CurrentDirectory;

            public Server(string name)
            {
                Dir = Install(name);
                Environment.CurrentDirectory = Dir;
                Seen.Clear();
                Form = new MdiForm();
                Form.Show();
                Pump(2500);
            }

            public void Call(string handler, object target = null)
            {
                target = target ?? Form;
                Type t = target.GetType();
                while (t.GetMethod(handler, Any) == null) t = t.BaseType;
                MethodInfo m = t.GetMethod(handler, Any);
                m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
                Pump(800);
            }

            public Form Window(string text) { return Form.MdiChildren.First(c => c.Text == text); }

            public void Dispose()
            {
                if (!Form.IsDisposed)
                {
                    foreach (Form c in Form.MdiChildren) c.Close();
                    Form.Close();
                }
                Pump(500);
                Environment.CurrentDirectory = home;
            }
        }

        // Sends each frame as the PDA does (UTF-16) and returns each answer; the UI thread pumps meanwhile.
        static string[] Talk(int port, params string[] frames)
        {
            Task<string[]> talk = Task.Run(() =>
            {
                using (TcpClient c = new TcpClient("127.0.0.1", port))
                {
                    NetworkStream s = c.GetStream();
                    return frames.Select(f =>
                    {
                        byte[] b = Encoding.Unicode.GetBytes(f);
                        s.Write(b, 0, b.Length);
                        byte[] r = new byte[8192];
                        return Encoding.Unicode.GetString(r, 0, s.Read(r, 0, r.Length));
                    }).ToArray();
                }
            });
            while (!talk.IsCompleted) Pump(100);
            Pump(1500);
            return talk.Result;
        }

        static string Log(string dir, string noPda)
        {
            return Run.Read(Path.Combine(dir, "LOG_DATA/PDA" + noPda + "_LOG_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
        }

        [Fact]
        public void Start_reads_CONFIG_INI_makes_the_shortcut_and_each_PDA_window_accepts_and_logs()
        {
            string dir = Install("server-start");
            // Mono's Startup folder is "", so the shortcut goes to the root.
            string lnk = "/마트PDA 미들웨어.lnk";
            File.Delete(lnk);
            Process p = Run.Start(dir, "MART_PDA_SERVER.exe", Path.Combine(dir, "stub.log"));
            try
            {
                Run.WaitListening(p, 4600);    // answers "시작프로그램에 자동 등록되었습니다."; then the windows listen
                using (new TcpClient("127.0.0.1", 4600))
                using (new TcpClient("127.0.0.1", 4601))
                    Thread.Sleep(2000);
            }
            finally { Run.Stop(p); }
            Assert.Contains("TargetPath=" + dir + "/MART_PDA_SERVER.exe", Run.Read(lnk));
            Assert.Contains("†서버시작†90†샘플마트(0001) 포트 4600 대기", Log(dir, "90"));
            Assert.Contains("†접속†90†PDA 연결 127.0.0.1", Log(dir, "90"));
            Assert.Contains("†접속†91†PDA 연결 127.0.0.1", Log(dir, "91"));
        }

        [Fact]
        public void Protocol_answers_START_with_the_time_and_an_unfinished_upload_with_RESEND()
        {
            using (Server s = new Server("server-protocol"))
            {
                Assert.Equal("DB주소 : 127.0.0.1(1433)", (Field(s.Form, "serverIPToolStripStatusLabel") as ToolStripItem).Text);
                string[] got = Talk(4600, "º[OFFLINE][UPLOAD][START]№", "º[OFFLINE][UPLOAD][INPUTGOODS]ROWCOUNT=3");
                DateTime sent = DateTime.ParseExact(got[0].Substring(11, 14), "yyyyMMddHHmmss", null);
                Assert.Equal("º[DATETIME]№", got[0].Remove(11, 14));
                Assert.True(Math.Abs((DateTime.Now - sent).TotalSeconds) < 60);
                Assert.Equal("º[RESEND]№", got[1]);
                DataTable grid = (DataTable)Field(s.Window("PDA #01"), "listDataTable");
                Assert.Equal(new[] { "서버시작", "접속", "[START]", "접속종료" }, grid.Rows.Cast<DataRow>().Select(r => (string)r["gubun"]));
            }
        }

        [Fact]
        public void Settings_viewer_opens_only_with_the_admin_password_and_shows_the_PDA_slots()
        {
            using (Server s = new Server("server-settings"))
            {
                s.Call("openToolStripMenuItem_Click");
                Answer(Pw(null));
                s.Call("configure");
                Answer(Pw("1234"), Box(DialogResult.OK));
                s.Call("configure");
                Assert.Equal(new[] { "비밀번호 확인", "비밀번호 확인", "비밀번호 오류" }, Seen);
                Assert.DoesNotContain(s.Form.MdiChildren, c => c is ConfigureForm);

                Answer(Pw("STORE_ADMIN"));
                s.Call("configure");
                Form conf = s.Form.MdiChildren.OfType<ConfigureForm>().Single();
                Assert.Equal("0001 샘플마트 91 4601", string.Join(" ", new[] { "storeCode02Label", "storeName02Label", "noPda02Label", "port02Label" }.Select(n => ((Control)Field(conf, n)).Text)));
                Assert.False(((Control)Field(conf, "pda03GroupBox")).Enabled);
            }
        }

        [Fact]
        public void Window_menu_tiles_cascades_clears_shows_hides_and_asks_before_exit()
        {
            using (Server s = new Server("server-window"))
            {
                Assert.False(s.Form.Visible);
                s.Call("openToolStripMenuItem_Click");
                Assert.True(s.Form.Visible);
                Form a = s.Window("PDA #01"), b = s.Window("PDA #02");
                s.Call("수평바둑판식HToolStripMenuItem_Click");
                Assert.True(a.Left == b.Left && a.Top != b.Top);
                s.Call("수직바둑판식VToolStripMenuItem_Click");
                Assert.True(a.Top == b.Top && a.Left != b.Left);
                s.Call("계단식CToolStripMenuItem_Click");
                Assert.True(a.Top != b.Top && a.Left != b.Left);

                DataTable grid = (DataTable)Field(a, "listDataTable");
                Assert.NotEqual(0, grid.Rows.Count);
                s.Call("clearButton_Click", a);
                Assert.Equal(0, grid.Rows.Count);

                s.Call("notifyIcon_DoubleClick");
                Assert.False(s.Form.Visible);
                s.Call("openToolStripMenuItem_Click");
                Assert.True(s.Form.Visible);

                Answer(Box(DialogResult.No));
                s.Call("exitXToolStripMenuItem_Click");
                Assert.False(s.Form.IsDisposed);
                Answer(Box(DialogResult.Yes));
                s.Call("exitXToolStripMenuItem_Click");
                Assert.True(s.Form.IsDisposed);
                Assert.Equal(new[] { "마트PDA 미들웨어", "마트PDA 미들웨어" }, Seen);
            }
        }

        [Fact]
        public void Remote_support_PDA_remote_log_folder_and_updater_start_their_programs()
        {
            string path = Environment.GetEnvironmentVariable("PATH");
            string log = Path.Combine(Run.TempDir("server-launch-log"), "launch.log");
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Run.Root, "stubs/launchers") + ":" + path);
            Environment.SetEnvironmentVariable("STUB_LOG", log);
            try
            {
                using (Server s = new Server("server-launch"))
                {
                    Answer(Box(DialogResult.Yes));
                    s.Call("원격지원RToolStripMenuItem_Click");
                    Answer(Box(DialogResult.Yes));
                    s.Call("remotePDAToolStripButton_Click");
                    s.Call("로그폴더열기LToolStripMenuItem_Click");
                    Answer(Pw("STORE_ADMIN"));
                    s.Call("updateSWToolStripButton_Click");
                    Assert.True(s.Form.IsDisposed);
                }
                Pump(1000);
                string[] lines = File.ReadAllLines(log).Where(l => l.Contains(".exe")).OrderBy(l => l, StringComparer.Ordinal).ToArray();
                Assert.Equal(new[] { "IExplore.exe http://remote.example/fenvotia/", "PDA원격연결.exe", "UPDATER_SERVER.exe",
                    "explorer.exe " + Run.Bin + "\\LOG_DATA" }, lines);
            }
            finally
            {
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("STUB_LOG", null);
            }
        }
    }
}

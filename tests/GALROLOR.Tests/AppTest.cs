/*
 * Builds the test harness for the GALROLOR main window, driven through a pseudo-terminal pair.
 * Meter is one fixture shared by every test class in the "app" collection: it resets the database
 * and ini file, links the two pty ends with socat, and runs a reader that records what the program
 * sends and answers its search command. Dlg answers dialogs from a WinForms timer that ticks
 * whenever the test pumps messages. AppTest resets the user, records, message queue and captured
 * bytes before each test. It also offers helpers to build or show the main window, reach private
 * fields by reflection, edit the ini file and pump messages. Tests run one at a time because they
 * share the port, the files and static state.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using GALROLOR;
using HCMsgQueueSpace;
using SqlLiteHelper;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GALROLOR.Tests
{
    /// <summary>
    /// xunit creates one Meter before the first test of a class marked Collection("app") and
    /// disposes it after the last.
    /// </summary>
    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<Meter> { }

    /* The meter's end of a socat pty pair: the program opens Port, the test reads and writes Far. */
    public sealed class Meter : IDisposable
    {
        /// <summary>
        /// Both paths are symlinks that socat creates through link=; the program opens Port, and
        /// the test uses Far.
        /// </summary>
        public const string Port = "/dev/ttyUSB7", Far = "/tmp/galrolor-test-meter";
        public static readonly byte[] Reply = { 0xAB, 0x28, 0x00, 0x00, 0x00, 0x04, 0x78, 0x05 };
        public static readonly string Dir;
        readonly Process socat;
        readonly FileStream rd, wr;
        readonly List<byte> got = new List<byte>();

        static Meter()
        {
            // xunit's AppDomain under Mono has no trailing '/' in BaseDirectory; the program appends file names to it
            var d = AppDomain.CurrentDomain;
            // ApplicationBase is set on the domain's setup object through a non-public property,
            // so later BaseDirectory reads gain the trailing slash. Dir gets the same path, so the
            // test's file paths match the program's.
            var setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(d);
            Dir = setup.ApplicationBase = d.BaseDirectory.TrimEnd('/') + "/";
        }

        public Meter()
        {
            // Deleting the database makes the program's SQLiteHelper constructor rebuild it from
            // the schema script.
            File.Delete(Dir + "GALROLOR.db");
            File.Copy(Dir + "SystemConfig.default.ini", Dir + "SystemConfig.ini", true);
            // Old links are removed first so the wait loop below only sees the ones the new socat
            // process creates.
            File.Delete(Port);
            File.Delete(Far);
            // raw with echo=0 passes bytes unchanged and sends nothing back to the writer.
            socat = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={Port} pty,raw,echo=0,link={Far}") { UseShellExecute = false });
            // Waits at most 100 × 50 ms = 5 s. If the links never appear, the FileStream
            // constructors below throw.
            for (int i = 0; i < 100 && !(File.Exists(Port) && File.Exists(Far)); i++)
                Thread.Sleep(50);
            // Separate read and write streams on the same pty. A buffer size of 1 keeps writes
            // from being held back, and FileShare.ReadWrite lets both stay open.
            rd = new FileStream(Far, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            wr = new FileStream(Far, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            new Thread(Read) { IsBackground = true }.Start();
        }

        /* keeps what the program writes and answers its search command; ends when socat goes (EIO) */
        void Read()
        {
            var buf = new byte[256];
            int n;
            try
            {
                // Read returns 0, or throws IOException when socat is gone, and either ends the
                // thread.
                while ((n = rd.Read(buf, 0, buf.Length)) > 0)
                {
                    // Locked because Take runs on the test thread.
                    lock (got) got.AddRange(buf.Take(n));
                    // Only pairs inside a single read are matched. Each 0xAB 0x10 pair found sends
                    // one answer.
                    for (int i = 0; i + 1 < n; i++)
                        if (buf[i] == 0xAB && buf[i + 1] == 0x10)
                        {
                            Thread.Sleep(30);
                            // The answer is the six header bytes of the search command plus their
                            // CRC.
                            Write(WithCrc(0xAB, 0x10, 0x00, 0x64, 0x00, 0x01));
                        }
                }
            }
            catch (IOException) { }
        }

        void Write(byte[] b)
        {
            // Locked because both the reader thread and the test thread write. Flush pushes the
            // bytes out at once.
            lock (wr) { wr.Write(b, 0, b.Length); wr.Flush(); }
        }

        /* writes one frame and leaves the pause the program needs to see the next as a new frame */
        public void Send(byte[] frame)
        {
            Write(frame);
            // 60 ms is longer than the program's 20 ms poll, so its reader sees a poll with no new
            // bytes and delivers this frame before the next one starts.
            Thread.Sleep(60);
        }

        /* the bytes the program wrote since the last call */
        public byte[] Take()
        {
            // Copying and clearing under one lock keeps bytes that arrive in between from being
            // lost.
            lock (got) { var b = got.ToArray(); got.Clear(); return b; }
        }

        /// <summary>
        /// Modbus CRC-16 (start 0xFFFF, reflected polynomial 0xA001), appended low byte first. The
        /// int never exceeds 16 bits because it starts at 0xFFFF and only shifts right or XORs with
        /// 0xA001.
        /// </summary>
        public static byte[] WithCrc(params byte[] body)
        {
            int crc = 0xFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return body.Concat(new[] { (byte)crc, (byte)(crc >> 8) }).ToArray();
        }

        /* a 0x28 reading: 550, 850, 940 nm in tenths of a percent, then the key */
        public static byte[] Frame(int a, int b, int c, int key = 0) =>
            WithCrc(new[] { 0xAB, 0x28, 0, 0, 0, 4, 8, a >> 8, a, b >> 8, b, c >> 8, c, key >> 8, key }.Select(x => (byte)x).ToArray());

        public void Dispose()
        {
            // Kill throws InvalidOperationException if socat has already exited. Its exit makes
            // the reader's Read fail and end.
            try { socat.Kill(); socat.WaitForExit(2000); } catch (InvalidOperationException) { }
            File.Delete(Port);
            File.Delete(Far);
        }
    }

    /* Answers the dialogs that open meanwhile: message boxes with box(text) (their texts kept in Msgs),
       other windows with on(form) on each tick until it returns true; file dialogs default to Cancel. */
    public sealed class Dlg : IDisposable
    {
        /// <summary>
        /// Each message box text, in the order the boxes were answered.
        /// </summary>
        public readonly List<string> Msgs = new List<string>();
        /// <summary>
        /// Counts the DialogForm windows cancelled by default.
        /// </summary>
        public int Files;
        /// <summary>
        /// The first failure seen. Dispose rethrows it so the test fails.
        /// </summary>
        public Exception Error;
        /// <summary>
        /// A WinForms timer, so ticks run on the test thread, and only while it pumps messages.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// Forms already handled, so no dialog is answered twice.
        /// </summary>
        readonly HashSet<Form> done = new HashSet<Form>();
        /// <summary>
        /// A 30 s deadline counted from construction, not from when a dialog opens.
        /// </summary>
        readonly DateTime end = DateTime.Now.AddSeconds(30);

        public Dlg(Func<Dlg, Form, bool> on = null, Func<string, DialogResult> box = null)
        {
            timer.Tick += (s, e) =>
            {
                // Iterates over a snapshot because closing forms changes Application.OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (f is FormMain || !f.Visible || done.Contains(f))
                        continue;
                    // Past the deadline, each remaining dialog is closed and recorded as a
                    // timeout.
                    if (DateTime.Now > end)
                    {
                        Error = new TimeoutException("dialog left open: " + f.Text);
                        Post(f, f.Close);
                        done.Add(f);
                        continue;
                    }
                    // A message box is recognised by having a field named msgbox_text; Get returns
                    // null for other forms.
                    string text = AppTest.Get(f, "msgbox_text") as string;
                    if (text != null)
                    {
                        Msgs.Add(text);
                        // Setting DialogResult on a modal form closes it. Without a box handler
                        // the answer is OK.
                        Post(f, () => f.DialogResult = box == null ? DialogResult.OK : box(text));
                        done.Add(f);
                    }
                    else if (on != null && on(this, f))
                        done.Add(f);
                    else if (f.GetType().Name == "DialogForm" && on == null)
                    {
                        Files++;
                        Post(f, () => f.DialogResult = DialogResult.Cancel);
                        done.Add(f);
                    }
                }
            };
            timer.Start();
        }

        /* runs a on f's thread after this tick; an exception is kept and closes f */
        public bool Post(Form f, Action a)
        {
            // BeginInvoke queues the action, so it runs after the current tick handler returns
            // rather than inside it.
            f.BeginInvoke((Action)(() =>
            {
                try { a(); }
                catch (Exception x) { Error = Error ?? x; f.Close(); }
            }));
            // Returns true so an on handler can end with return d.Post(...).
            return true;
        }

        public void Dispose()
        {
            timer.Dispose();
            // Disposing after the timer stops turns any dialog failure into a test failure at the
            // end of the using block.
            if (Error != null)
                throw new Exception("in a dialog: " + Error.Message, Error);
        }
    }

    /// <summary>
    /// The collection attribute makes xunit pass the shared Meter to the constructor.
    /// </summary>
    [Collection("app")]
    public abstract class AppTest : IDisposable
    {
        protected static readonly string Ini = Meter.Dir + "SystemConfig.ini";
        protected readonly Meter M;
        protected FormMain F;

        protected AppTest(Meter m)
        {
            M = m;
            // Role 3 sets both role bits.
            Program.m_tUser = new UserInfo { m_sUsrIDShow = "admin", m_iUsrRole = 3 };
            new HCOperaDB().DeleteAllDataItem();
            var n = new MsgNode(20);
            // Drains leftover messages until the queue reports nothing more.
            while (HCMsgQueue.GetDataFromQueue(ref n)) { }
            // Discards bytes captured during earlier tests.
            M.Take();
        }

        /* a main window that is not shown: no loop thread, no port */
        protected FormMain Create()
        {
            // A fresh, unsignalled handle is set before each window is built.
            Program.ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset);
            return F = new FormMain();
        }

        protected FormMain Open(bool port = false, bool scan = false)
        {
            // AutoServerTimer is stopped right after Show unless scan is true. The port is opened
            // only when asked, and the test fails if it does not open.
            Create().Show();
            if (!scan)
                F.AutoServerTimer.Enabled = false;
            if (port)
                Assert.True(F.OpenCommPort(Meter.Port));
            // Lets the shown window handle its pending messages.
            Pump(50);
            return F;
        }

        public virtual void Dispose()
        {
            // Closes the window if the test left it open, then pumps 100 ms so closing completes
            // before the ini file and records are reset.
            if (F != null && !F.IsDisposed)
                F.Close();
            Pump(100);
            File.Copy(Meter.Dir + "SystemConfig.default.ini", Ini, true);
            new HCOperaDB().DeleteAllDataItem();
        }

        public static object Get(object o, string name)
        {
            // Walks up the base types because GetField does not return private fields declared in
            // a base class. Returns null when no class declares the name or the field holds null.
            for (var t = o.GetType(); t != null; t = t.BaseType)
            {
                var f = t.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null)
                    return f.GetValue(o);
            }
            return null;
        }

        /// <summary>
        /// Throws InvalidCastException when the field's value is not a T.
        /// </summary>
        protected static T Get<T>(object o, string name) => (T)Get(o, name);
        protected string Text(string name) => Text(F, name);
        protected static string Text(object o, string name) => Get<Control>(o, name).Text;
        /// <summary>
        /// The field must hold a Button. PerformClick raises its Click as a user click would.
        /// </summary>
        protected static void Click(object o, string name) => Get<Button>(o, name).PerformClick();

        /* sets a dialog's fields: "name=value"; check boxes and radio buttons take 1 or 0 */
        protected static void Set(object o, params string[] kv)
        {
            foreach (var s in kv)
            {
                // The name is the text before the first '=' and the value everything after it, so
                // "x=a=b" sets x to "a=b". For check boxes and radio buttons, any value other than
                // "1" unchecks.
                var c = Get<Control>(o, s.Split('=')[0]);
                string v = s.Substring(s.IndexOf('=') + 1);
                if (c is CheckBox b) b.Checked = v == "1";
                else if (c is RadioButton r) r.Checked = v == "1";
                else c.Text = v;
            }
        }

        /// <summary>
        /// Searches every MenuStrip in the window's control tree, including nested drop-down
        /// entries. First throws if no item has the name.
        /// </summary>
        protected ToolStripItem Menu(string name) =>
            AllControls(F).OfType<MenuStrip>().SelectMany(m => Items(m.Items)).First(i => i.Name == name);

        static IEnumerable<ToolStripItem> Items(ToolStripItemCollection c) =>
            c.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? Items(d.DropDownItems) : new ToolStripItem[0]));

        static IEnumerable<Control> AllControls(Control c) =>
            new[] { c }.Concat(c.Controls.Cast<Control>().SelectMany(AllControls));

        /* the 删除 button of a grid row */
        protected void Delete(int row) =>
            typeof(DataGridViewCell).GetMethod("OnContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Grid.Rows[row].Cells[6], new object[] { new DataGridViewCellEventArgs(6, row) });

        /// <summary>
        /// Label texts in the order total, pass, fail.
        /// </summary>
        protected string[] Counts => new[] { "m_TotalNumber", "m_SuccessNumber", "m_FailNumber" }.Select(Text).ToArray();
        protected DataGridView Grid => Get<DataGridView>(F, "RecordGridCtrl");
        /// <summary>
        /// Leaves out the grid's placeholder row for new entries.
        /// </summary>
        protected List<DataGridViewRow> Rows => Grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
        /// <summary>
        /// Counts rows straight from the database, independent of the grid.
        /// </summary>
        protected static int Records() => new HCOperaDB().QueryDataItem().Tables[0].Rows.Count;
        protected static void Db(int pass, string time, string a = "50.0", string b = "60.0", string c = "70.0") =>
            new HCOperaDB().AddDataItemToDB(a, b, c, (byte)pass, time);

        /* the program's percent texts: a reading in tenths of a percent */
        protected static string P1(int v) => string.Format("{0:P1}", v / 1000f);
        /// <summary>
        /// One decimal then a percent sign, e.g. 12.5f gives "12.5%".
        /// </summary>
        protected static string Limit(float v) => v.ToString("F1") + "%";

        /// <summary>
        /// Takes key, value pairs and replaces every line that starts with key= up to its line end;
        /// a key with no such line changes nothing. The key is used as a regex pattern. For
        /// example, SetIni("A", "1") turns "A=0" into "A=1".
        /// </summary>
        protected static void SetIni(params string[] kv)
        {
            string s = File.ReadAllText(Ini);
            for (int i = 0; i < kv.Length; i += 2)
                s = Regex.Replace(s, "(?m)^" + kv[i] + "=[^\r\n]*", kv[i] + "=" + kv[i + 1]);
            File.WriteAllText(Ini, s);
        }

        /// <summary>
        /// Returns an empty string when the key has no line, since a failed match's group value is
        /// empty.
        /// </summary>
        protected static string IniValue(string key) => Regex.Match(File.ReadAllText(Ini), "(?m)^" + key + "=([^\r\n]*)").Groups[1].Value;

        /// <summary>
        /// Runs the message loop for the given time so timers, queued BeginInvoke calls and Dlg
        /// ticks get to run on the test thread.
        /// </summary>
        protected static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        protected static void Until(Func<bool> ok, string what, int ms = 5000)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (!ok())
            {
                // Fails with the description once the limit (5000 ms by default) passes. Until
                // then it keeps pumping messages every 10 ms.
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}

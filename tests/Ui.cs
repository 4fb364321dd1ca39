using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Mono.Data.Sqlite;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace FGWS.Tests
{
    /// <summary>
    /// Drives the program's forms the way the program joins them, on a fresh copy of the sample
    /// database that sits beside the tests.
    /// </summary>
    public static class Ui
    {
        public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        private static readonly BlockingCollection<Action> _work = new BlockingCollection<Action>();

        static Ui()
        {
            Thread t = new Thread(() => { foreach (Action a in _work.GetConsumingEnumerable()) a(); });
            t.IsBackground = true;
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
        }

        /// <summary>
        /// Runs a test body on the one thread that owns every window of the tests.
        /// </summary>
        public static void Run(Action test)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                _work.Add(() =>
                {
                    try { test(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                // A window left waiting for an answer would hold every later test.
                if (!done.Wait(TimeSpan.FromMinutes(2)))
                    throw new TimeoutException("The test's windows did not return.");
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Copies the sample database into a new folder and points |DataDirectory| at it; the
        /// program's relative paths (template, met folder) resolve in the test folder.
        /// </summary>
        public static string UseSampleDatabase()
        {
            string dir = NewFolder();
            File.Copy(Path.Combine(Bin, "FGWS.db"), Path.Combine(dir, "FGWS.db"));
            AppDomain.CurrentDomain.SetData("DataDirectory", dir);
            Environment.CurrentDirectory = Bin;
            return dir;
        }

        /// <summary>
        /// Runs a case on the main window over a fresh copy of the sample database, changed first
        /// by the given SQL.
        /// </summary>
        public static void WithMain(Action<MainFrm> test, string sql = null)
        {
            Run(() =>
            {
                UseSampleDatabase();
                if (sql != null)
                    Sql(sql);
                MainFrm frm = OpenMain();
                try
                {
                    test(frm);
                }
                finally
                {
                    Close(frm);
                }
            });
        }

        /// <summary>
        /// Clicks Generate with a new output folder, which it fills without a message, and returns
        /// the folder.
        /// </summary>
        public static string Generate(MainFrm frm)
        {
            string dir = NewFolder();
            Get<TextBox>(frm, "_tbOutputDirectory").Text = dir;
            using (Modal m = new Modal())
            {
                Get<Button>(frm, "_btGenerate").PerformClick();
                Xunit.Assert.Empty(m.Texts);
            }
            return dir;
        }

        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "fgws-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Runs SQL on the current database copy, to prepare a case.
        /// </summary>
        public static void Sql(string sql)
        {
            using (var conn = new SqliteConnection(Db()))
            {
                conn.Open();
                using (var cmd = new SqliteCommand(sql, conn))
                    cmd.ExecuteNonQuery();
            }
        }

        public static DataTable Query(string sql)
        {
            using (var da = new SqliteDataAdapter(sql, Db()))
            {
                DataTable dt = new DataTable();
                da.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// The connection string of the current database copy.
        /// </summary>
        private static string Db()
        {
            return "Data Source=" + Path.Combine((string)AppDomain.CurrentDomain.GetData("DataDirectory"), "FGWS.db");
        }

        public static MainFrm OpenMain()
        {
            MainFrm frm = new MainFrm();
            frm.Show();
            Application.DoEvents();
            return frm;
        }

        /// <summary>
        /// Closes the main window and the log.txt it holds open, so the next one can write it.
        /// </summary>
        public static void Close(MainFrm frm)
        {
            frm.Close();
            StreamWriter log = Get<StreamWriter>(frm, "_swLog");
            if (log != null)
                log.Dispose();
        }

        public static T Get<T>(object o, string name)
        {
            FieldInfo fi = o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            return (T)fi.GetValue(o);
        }

        /// <summary>
        /// Calls a form's handler, e.g. Call(frm, "_btGenerate_Click").
        /// </summary>
        public static object Call(object o, string method, params object[] args)
        {
            BindingFlags all = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            MethodInfo mi = args.Length == 0 ? o.GetType().GetMethod(method, all)
                : o.GetType().GetMethod(method, all, null, args.Select(a => a.GetType()).ToArray(), null);
            object[] a = args.Length > 0 || mi.GetParameters().Length == 0 ? args : new object[] { null, EventArgs.Empty };
            try
            {
                return mi.Invoke(o, a);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// log.txt, which the main window keeps open while it runs.
        /// </summary>
        public static string Log()
        {
            using (var fs = new FileStream(Path.Combine(Application.StartupPath, "log.txt"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var sr = new StreamReader(fs))
                return sr.ReadToEnd();
        }
    }

    /// <summary>
    /// Answers the modal windows that the code under test opens: each new one is handed to the
    /// next answer in turn and, when none is left, closed. Texts keeps what each window said.
    /// </summary>
    public sealed class Modal : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly Queue<Action<Form>> _answers;
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        public readonly List<string> Texts = new List<string>();

        public Modal(params Action<Form>[] answers)
        {
            _answers = new Queue<Action<Form>>(answers);
            _timer.Tick += delegate { Answer(); };
            _timer.Start();
        }

        private void Answer()
        {
            Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && !_seen.Contains(x));
            if (f == null)
                return;
            _seen.Add(f);
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            Texts.Add(fi != null ? (string)fi.GetValue(f) : f.Text);
            if (_answers.Count > 0)
                _answers.Dequeue()(f);
            else
                f.Close();
        }

        /// <summary>
        /// An answer runs inside the timer's tick, and Mono ticks it again only after the answer
        /// returns: an answer whose clicks open more windows goes through Later, which runs it from
        /// the window's own message loop, so the next answers reach those windows.
        /// </summary>
        public static Action<Form> Later(Action<Form> a)
        {
            return f => f.BeginInvoke(new Action(() => a(f)));
        }

        public static Action<Form> Result(DialogResult r)
        {
            return f => f.DialogResult = r;
        }

        public void Dispose()
        {
            _timer.Stop();
            _timer.Dispose();
        }
    }
}

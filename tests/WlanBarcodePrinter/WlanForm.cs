using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WlanBarcodePrinter;

namespace KittingTools.Tests.Wlan
{
    /// <summary>
    /// Builds MainForm for a test and reaches its private members. MainForm_Load reads the
    /// process command line, which in a test is the test host's, so Load's own steps for "no
    /// argument" (or an XML document) are run here in the same order; the command-line paths
    /// themselves are tried on the real program in StartTests.
    /// </summary>
    sealed class WlanForm : IDisposable
    {
        const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "wlan-home-" + Guid.NewGuid().ToString("N"));
        public readonly MainForm Form;
        public readonly string Dir;

        static WlanForm()
        {
            // The registry (recent files, print options) and user.config live under HOME.
            // Mono's file dialogs open on the Desktop folder and stop on a message box when it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, ".config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, ".local", "share"));
        }

        public WlanForm(string file = null)
        {
            Dir = Path.Combine(Path.GetTempPath(), "wlan-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Form = new MainForm();
            typeof(Form).GetEvent("Load").RemoveEventHandler(Form, Delegate.CreateDelegate(typeof(EventHandler), Form, "MainForm_Load"));
            Form.Show();
            string exeDir = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
            Set("m_strCurrectFolder", exeDir);
            Options.ReadXml(Path.Combine(exeDir, "Option.ja-JP.dat"));
            Call("OpenProject", file);
            Call("COLUMNHEADER_ITEM_setting_load");
            Call("calc_column_width2");
            Call("hide_unhide_header");
            Call("MainMenuStatusSyncronize");
            Pump();
        }

        public DataGridView Grid => (DataGridView)Get("dataGridView");
        public DataSet Options => (DataSet)Get("dataOptionSet");
        public DataTable Data => ((DataSet)Get("dataWLANSet")).Tables["Data"];
        public bool Dirty => (bool)Get("m_bDirty");
        public string FileName => (string)Get("m_strEditingFileName");

        public object Get(string name) => typeof(MainForm).GetField(name, F).GetValue(Form);
        public void Set(string name, object value) => typeof(MainForm).GetField(name, F).SetValue(Form, value);

        public object Call(string name, params object[] args)
        {
            MethodInfo m = typeof(MainForm).GetMethods(F).Single(x => x.Name == name && x.GetParameters().Length == args.Length
                && x.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try { return m.Invoke(Form, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs a menu handler as a click does.</summary>
        public void Click(string handler) => Call(handler, Form, EventArgs.Empty);

        public T Item<T>(string field) => (T)Get(field);

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        /// <summary>
        /// Runs action while a timer looks for the first open window of type T (a modal dialog or
        /// message box), hands it to onDialog and lets it close the window.
        /// </summary>
        public static void WithDialog<T>(Action action, Action<T> onDialog) where T : Form
        {
            var timer = new Timer { Interval = 200 };
            bool done = false;
            timer.Tick += (s, e) =>
            {
                T dlg = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dlg == null || done) return;
                done = true;
                timer.Stop();
                onDialog(dlg);
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Text of every control in the window, depth first (a message box's text and buttons).</summary>
        public static string AllText(Control c) => c.Text + "|" + string.Join("|", c.Controls.Cast<Control>().Select(AllText));

        public static Button FindButton(Control c, string text) =>
            c.Controls.Cast<Control>().Select(x => x as Button != null && x.Text.Replace("&", "") == text ? (Button)x : FindButton(x, text)).FirstOrDefault(b => b != null);

        public string WriteCsv(string name, string[] header, params string[][] rows)
        {
            string path = Path.Combine(Dir, name);
            var sb = new StringBuilder();
            foreach (string[] r in new[] { header }.Concat(rows)) sb.Append(string.Join(",", r)).Append("\r\n");
            File.WriteAllText(path, sb.ToString(), Encoding.GetEncoding(932));
            return path;
        }

        /// <summary>One row for every column of Data, in the table's (the CSV's) order, with the table's defaults.</summary>
        public string[] CsvRow(params (string col, string val)[] values)
        {
            string[] row = Data.Columns.Cast<DataColumn>().Select(c => c.DefaultValue == DBNull.Value ? "" : c.DefaultValue.ToString()).ToArray();
            foreach (var v in values) row[Data.Columns[v.col].Ordinal] = v.val;
            return row;
        }

        public string[] Header => Data.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();

        public void Dispose()
        {
            Set("m_bDirty", false);
            Form.Dispose();
            try { Directory.Delete(Dir, true); } catch { }
        }
    }
}

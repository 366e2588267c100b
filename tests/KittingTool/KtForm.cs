using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using KtMainForm = KittingTool.MainForm;

namespace KittingTools.Tests.KittingTool
{
    /// <summary>
    /// Builds KittingTool's MainForm for a test (shown, so Load runs and the watchers can deliver
    /// their events) and reaches its private members. Projects are made in a temporary folder.
    /// </summary>
    sealed class KtForm : IDisposable
    {
        const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        public static readonly string Home = Path.Combine(Path.GetTempPath(), "kt-home-" + Guid.NewGuid().ToString("N"));
        public readonly KtMainForm Form;
        public readonly string Dir;

        static KtForm()
        {
            // The recent-project list lives in the registry, which Mono keeps under HOME.
            // Mono's file dialogs open on the Desktop folder and stop on a message box when it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
            Directory.CreateDirectory(Home);
            Environment.SetEnvironmentVariable("HOME", Home);
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop, Environment.SpecialFolderOption.DoNotVerify));
        }

        public KtForm()
        {
            Dir = Path.Combine(Path.GetTempPath(), "kt-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Form = new KtMainForm();
            Form.Show();
            Pump();
        }

        public object Get(string name) => typeof(KtMainForm).GetField(name, F).GetValue(Form);
        public T Item<T>(string name) => (T)Get(name);
        public DataTable Table(string name) => Item<DataSet>("KittingDataSet").Tables[name];
        public DataTable Devices => Table("KittingDataTable");
        public DataGridView Grid => Item<DataGridView>("KittingDataGridView");
        public ListView Log => Item<ListView>("LoglistView");
        public string LastLog => Log.Items[Log.Items.Count - 1].SubItems[2].Text;
        public string AllLog => string.Join("\n", Log.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text));

        public object Call(string name, params object[] args)
        {
            MethodInfo m = typeof(KtMainForm).GetMethods(F).Single(x => x.Name == name && x.GetParameters().Length == args.Length
                && x.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            try { return m.Invoke(Form, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Runs a menu or button handler as a click does.</summary>
        public void Click(string handler) => Call(handler, Form, EventArgs.Empty);

        /// <summary>File &gt; New project, the folder dialog answered with dir.</summary>
        public void NewProject(string dir)
        {
            Directory.CreateDirectory(dir);
            Item<FolderBrowserDialog>("ProjectfolderBrowserDialog").SelectedPath = dir;
            WithDialog(() => Click("NewProjectlMenuItem_Click"), f => f.DialogResult = DialogResult.OK);
        }

        /// <summary>Opens dir as the recent-projects menu does.</summary>
        public void Open(string dir) => Call("RecentMenuItem_Click", new ToolStripMenuItem(dir), EventArgs.Empty);

        /// <summary>
        /// A new project whose devices have already reported: KittingConnection/serial.dat with
        /// the MAC and an (empty) KittingSet/serial.ini are there when the project is opened.
        /// </summary>
        public string Project(params string[] serials)
        {
            string dir = Path.Combine(Dir, "proj" + Guid.NewGuid().ToString("N").Substring(0, 6));
            Directory.CreateDirectory(Path.Combine(dir, "KittingConnection"));
            Directory.CreateDirectory(Path.Combine(dir, "KittingSet"));
            for (int i = 0; i < serials.Length; i++)
            {
                File.WriteAllText(Path.Combine(dir, "KittingConnection", serials[i] + ".dat"), "[DATA]\r\nMACADDR=00:11:22:33:44:0" + i + "\r\n");
                File.WriteAllText(Path.Combine(dir, "KittingSet", serials[i] + ".ini"), "[DATA]\r\nMachineName=\r\n");
            }
            NewProject(dir);
            Open(dir);
            Pump();
            return dir;
        }

        /// <summary>Fills a device row so that generation accepts it.</summary>
        public DataRow Fill(string serial, string kittingIP = "", string ip = "")
        {
            DataRow r = Devices.Rows[Index(serial)];
            r["MachineName"] = "HT-1"; r["MachineNum"] = "001"; r["UserName"] = "tanaka";
            r["KittingIP"] = kittingIP; r["IP"] = ip; r["BaseName"] = "本社";
            return r;
        }

        /// <summary>Index of a device's row (rows come in the order the folder lists the .dat files).</summary>
        public int Index(string serial) => Devices.Rows.IndexOf(Devices.Select("SerialNo='" + serial + "'").Single());

        /// <summary>The wlancfg.ini templates of both folders.</summary>
        public static void Templates(string dir)
        {
            File.WriteAllText(Path.Combine(dir, "KittingConnection", "wlancfg.ini"),
                "[WLAN]\r\nSSID=\r\nSECURITY=\r\nAUTH=\r\nWPA_PSK_KEY=\r\n[TCPIP]\r\nDHCP=\r\nIPADDRESS=\r\nSUBNETMASK=255.255.255.0\r\n");
            File.WriteAllText(Path.Combine(dir, "Connection", "wlancfg.ini"),
                "[WLAN]\r\nSSID=prod\r\n[TCPIP]\r\nDHCP=\r\nIPADDRESS=\r\nSUBNETMASK=255.255.0.0\r\n");
        }

        public static string[] Lines(string dir, string folder, string serial) =>
            File.ReadAllLines(Path.Combine(dir, folder, serial + ".ini"), Encoding.UTF8);

        /// <summary>Selects the given cells (column name, row) of a grid, the first one current.</summary>
        public static void Select(DataGridView g, params (string col, int row)[] cells)
        {
            g.CurrentCell = g[cells[0].col, cells[0].row];
            g.ClearSelection();
            foreach (var c in cells) g[c.col, c.row].Selected = true;
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        /// <summary>Pumps messages (the watchers' events) until cond holds or 10 seconds pass.</summary>
        public static bool WaitFor(Func<bool> cond)
        {
            for (int i = 0; i < 500 && !cond(); i++) { Application.DoEvents(); Thread.Sleep(20); }
            return cond();
        }

        /// <summary>Runs action while a timer hands the first modal window that opens to onDialog.</summary>
        public static void WithDialog(Action action, Action<Form> onDialog)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            bool done = false;
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
                if (dlg == null || done) return;
                done = true;
                timer.Stop();
                onDialog(dlg);
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public static Button FindButton(Control c, string text) =>
            c.Controls.Cast<Control>().Select(x => x is Button b && b.Text.Replace("&", "") == text ? b : FindButton(x, text)).FirstOrDefault(b => b != null);

        public static string AllText(Control c) => c.Text + "|" + string.Join("|", c.Controls.Cast<Control>().Select(AllText));

        public void Dispose()
        {
            Call("FileWatcherCtrl", false);
            Form.Dispose();
            try { Directory.Delete(Dir, true); } catch { }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LabelCreator.Tests
{
    /// <summary>
    /// What the tests share: the program's INI and log beside the test host (Application.StartupPath),
    /// a recorder script in place of the label program, the modal dialogs answered as a user would,
    /// and the SQL Server stand-in.
    /// </summary>
    public static class Lab
    {
        public static readonly string sIni = Path.Combine(Application.StartupPath, "LabelCreator.ini");
        public static readonly string sLog = Path.Combine(Application.StartupPath, "LabelCreator.log");

        private static List<SysTrayApp> trays = new List<SysTrayApp>();

        /// <summary>
        /// A first start: no INI and no log, and the tray programs of earlier tests stopped; the
        /// Configure of the program's INI.
        /// </summary>
        public static Configure Reset()
        {
            StopTrays();
            File.Delete(sIni);
            File.Delete(sLog);
            return new Configure(sIni);
        }

        /// <summary>
        /// The tray program as Program.Main starts it with no argument.
        /// </summary>
        public static SysTrayApp Tray()
        {
            SysTrayApp app = new SysTrayApp();
            trays.Add(app);
            return app;
        }

        public static void StopTrays()
        {
            foreach (SysTrayApp app in trays)
            {
                Call(app, "OnStop", null, EventArgs.Empty);
                Get<NotifyIcon>(app, "trayIcon").Visible = false;
            }
            trays.Clear();
        }

        public static string NewFolder()
        {
            string sDir = Path.Combine(Path.GetTempPath(), "lc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(sDir);
            return sDir;
        }

        /// <summary>
        /// A label program that writes each start as one line of [argument]s to sOut.
        /// </summary>
        public static string Recorder(out string sOut)
        {
            string sDir = NewFolder();
            string sScript = Path.Combine(sDir, "label program.sh");
            sOut = Path.Combine(sDir, "starts.txt");
            File.WriteAllText(sScript, "#!/bin/sh\nfor a in \"$@\"; do printf '[%s]' \"$a\"; done >> '" + sOut + "'\necho >> '" + sOut + "'\n");
            Process.Start("chmod", "+x '" + sScript + "'").WaitForExit();
            return sScript;
        }

        public static string[] Starts(string sOut)
        {
            return File.Exists(sOut) ? File.ReadAllLines(sOut) : new string[0];
        }

        public static object Call(object target, string sMethod, params object[] args)
        {
            Type type = target as Type ?? target.GetType();
            MethodInfo method = type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static)
                .Single(m => m.Name == sMethod && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public static T Get<T>(object target, string sField)
        {
            return (T)target.GetType().GetField(sField, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Clicks a button, on whichever tab it stands.
        /// </summary>
        public static void Click(object form, string sButton)
        {
            Call(Get<Button>(form, sButton), "OnClick", EventArgs.Empty);
        }

        /// <summary>
        /// Answers the dialogs that the next action opens, in order: each step gets the next form
        /// that shows. Stopping the timer given drops the steps left.
        /// </summary>
        public static System.Windows.Forms.Timer Answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                Form frm = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !seen.Contains(f));
                if (frm == null)
                    return;
                seen.Add(frm);
                Action<Form> step = queue.Dequeue();
                if (queue.Count == 0)
                    timer.Stop();
                step(frm);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Presses the button of a message box or dialog by its text, and gives the text shown.
        /// </summary>
        public static Action<Form> Press(string sButton, List<string> shown = null)
        {
            return frm =>
            {
                // Mono's message box draws its text, kept in msgbox_text.
                FieldInfo text = frm.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (shown != null)
                    shown.Add(text != null ? (string)text.GetValue(frm) : string.Join("\n", All(frm).OfType<Label>().Select(l => l.Text)));
                All(frm).OfType<Button>().First(b => b.Text.Replace("&", "") == sButton).PerformClick();
            };
        }

        /// <summary>
        /// Types into the text box of Global.InputBox and presses OK.
        /// </summary>
        public static Action<Form> Type(string sValue)
        {
            return frm =>
            {
                All(frm).OfType<TextBox>().Single().Text = sValue;
                Press("אשר")(frm);
            };
        }

        /// <summary>
        /// Gives a file dialog the path and presses Save or Open.
        /// </summary>
        public static Action<Form> FileName(string sPath, string sButton)
        {
            return frm =>
            {
                All(frm).OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = sPath;
                Press(sButton)(frm);
            };
        }

        public static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }
    }

    [CollectionDefinition("LabelCreator")]
    public class LabelCreatorCollection : ICollectionFixture<SqlServer>
    {
    }

    /// <summary>
    /// The SQL Server stand-in from stubs/SqlServer, built with the tests, started on a free
    /// loopback port with a data folder of its own. At the end it also stops the tray programs
    /// that the tests started, whose icons can otherwise hold up the test host's exit.
    /// </summary>
    public class SqlServer : IDisposable
    {
        public const string sUser = "sa";
        public const string sPassword = "Label-1";
        public readonly string sServer;
        private Process server;

        public SqlServer()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int nPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            sServer = "127.0.0.1," + nPort;
            string sConfig = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory).Parent.Name;
            string sDll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "..", "stubs", "SqlServer", "bin", sConfig, "net10.0", "SqlServer.dll"));
            ProcessStartInfo psi = new ProcessStartInfo("dotnet", "\"" + sDll + "\" " + nPort + " \"" + Lab.NewFolder() + "\" " + sUser + " " + sPassword);
            psi.UseShellExecute = false;
            psi.RedirectStandardOutput = true;
            server = Process.Start(psi);
            server.StandardOutput.ReadLine();
        }

        /// <summary>
        /// Points the program's settings at the stand-in, as a user does on the settings dialog.
        /// </summary>
        public void Use(Configure config)
        {
            config._Settings = "1";
            config._ServerName = sServer;
            config._DBName = "master";
            config._Authentication = "SQL Server";
            config._DBUser = sUser;
            config._DBPassword = CryptUtility.Encrypt(sPassword, "<encryption-key>");
        }

        /// <summary>
        /// Two companies, each a database of documents, and route A set up to print them.
        /// </summary>
        public Configure RouteA(string sPrefix, out string sOut)
        {
            Configure config = Lab.Reset();
            Use(config);
            Database(sPrefix + "1", "CREATE TABLE Docs(ID INTEGER, Name TEXT, Qty TEXT); INSERT INTO Docs VALUES (1,'a1','1'),(2,'a2','2'),(3,'a3','3'),(4,'a 4','4')");
            Database(sPrefix + "2", "CREATE TABLE Docs(ID INTEGER, Name TEXT, Qty TEXT); INSERT INTO Docs VALUES (1,'b1','5'),(2,'b2','6')");
            config._Companies = sPrefix + "1;01;2;0;0|" + sPrefix + "2;02;0;0;0";
            config._Users = Environment.UserName + ";erp7;printer9";
            config._NameA = "תעודות";
            config._UseAQuery = "1";
            config._SearchQuery = "SELECT ID FROM Docs WHERE ID > @LastID ORDER BY ID";
            config.SetUseDataQuery("1", 1, "1");
            config.SetDataQuery("1", 1, "SELECT Name FROM Docs WHERE ID = @LastID");
            config.SetUseDataQuery("3", 1, "1");
            config.SetDataQuery("3", 1, "SELECT Qty\r\nFROM Docs\r\nWHERE ID = @LastID");
            config._ExpressApp = "\"\"" + Lab.Recorder(out sOut) + "\" {CurData1} {CurData2} {Company} {WinUser} {ErpUser} {UserPrinter}\"";
            config._WaitA = "1";
            return config;
        }

        /// <summary>
        /// Makes a database and runs sSql in it.
        /// </summary>
        public void Database(string sName, string sSql)
        {
            Exec("master", "CREATE DATABASE " + sName);
            Exec(sName, sSql);
        }

        public void Exec(string sDB, string sSql)
        {
            using (SqlConnection con = new SqlConnection("Data Source=" + sServer + ";Initial Catalog=" + sDB + ";User ID=" + sUser + ";Password=" + sPassword))
            using (SqlCommand cmd = new SqlCommand(sSql, con))
            {
                con.Open();
                cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            Lab.StopTrays();
            server.Kill();
        }
    }
}

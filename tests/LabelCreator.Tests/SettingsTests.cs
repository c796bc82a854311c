/*
 * Drives ConfigForm's tabs the way a user would: each test opens the form with Open, fills
 * controls, answers the dialogs the buttons open with queued Lab.Answer handlers, and clicks.
 * Results are checked in a new Configure read from the INI or in a form opened again, which proves
 * that values save and load back. Txt and Page find controls by name; User, Company and TestValue
 * build the answers for the user, company and reprint-test dialogs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Common;
using Xunit;

namespace LabelCreator.Tests
{
    [Collection("LabelCreator")]
    public class SettingsTests
    {
        private readonly SqlServer sql;

        public SettingsTests(SqlServer sql)
        {
            this.sql = sql;
        }

        /// <summary>
        /// The settings dialog, on the tab given.
        /// </summary>
        public static ConfigForm Open(string sTab = "tabPage1")
        {
            // Showing the form raises its Load event, so the settings it loads are in place before
            // a tab is chosen.
            ConfigForm frm = new ConfigForm();
            frm.Show();
            Lab.Get<TabControl>(frm, "tabControl1").SelectedTab = Lab.Get<TabPage>(frm, sTab);
            return frm;
        }

        private static TextBox Txt(object frm, string sName)
        {
            return Lab.Get<TextBox>(frm, sName);
        }

        private static frmPageForm Page(ConfigForm frm, string sTabs, int nIndex)
        {
            // Each page of the named tab control is a QueryTabPage whose frm holds one data
            // query's controls.
            return (frmPageForm)((QueryTabPage)Lab.Get<TabControl>(frm, sTabs).TabPages[nIndex]).frm;
        }

        [Fact]
        public void EveryTabSavesOnOkAndApplyAndLoadsBack()
        {
            Lab.Reset();
            // The command both starts and ends with a quote, so it reads back intact only if
            // saving guards it against the INI's removal of one enclosing pair.
            const string sCommand = "\"/opt/label app/print\" {CurData1} \"{Company} x\"";
            const string sQuery = "SELECT ID\r\nFROM Docs\r\n\tWHERE ID > @LastID";
            ConfigForm frm = Open();
            Lab.Get<RadioButton>(frm, "rdoConStr").Checked = true;
            Txt(frm, "txtConStr").Text = "Data Source=db1;Initial Catalog=erp";
            Txt(frm, "txtPass").Text = "p@ss";
            Txt(frm, "txtProg").Text = sCommand;
            Txt(frm, "txtSearchQuery").Text = sQuery;
            Lab.Get<CheckBox>(frm, "chkUseB").Checked = true;
            // Page 1 of route B's tabs is what GetDataQuery("2", 2) reads back below.
            Txt(Page(frm, "TabDataQueryB", 1), "txtQuery").Text = sQuery;
            Lab.Get<CheckBox>(Page(frm, "TabDataQueryB", 1), "chkUse").Checked = true;
            Txt(frm, "txtCSVCommand").Text = sCommand;
            // Apply saves the values so far; the interval, typed after it, is saved by OK.
            Lab.Click(frm, "btnApply");
            Txt(frm, "txtInterval").Text = "5000";
            Lab.Click(frm, "btnOK");

            Configure config = new Configure(Lab.sIni);
            Assert.Equal(sCommand, config._ExpressApp);
            Assert.Equal(sQuery, config._SearchQuery);
            Assert.Equal("1", config.GetUseDataQuery("2", 2));
            Assert.Equal("0", config.GetUseDataQuery("1", 2));
            Assert.Equal(sQuery, config.GetDataQuery("2", 2));
            // The password is stored encrypted, yet the reopened form shows it in plain text.
            Assert.NotEqual("p@ss", config._DBPassword);
            Assert.Equal("5000", config._Interval);

            frm = Open();
            Assert.Equal(sCommand, Txt(frm, "txtProg").Text);
            Assert.Equal(sQuery, Txt(frm, "txtSearchQuery").Text);
            Assert.Equal(sQuery, Txt(Page(frm, "TabDataQueryB", 1), "txtQuery").Text);
            Assert.Equal("p@ss", Txt(frm, "txtPass").Text);
            Assert.Equal("Data Source=db1;Initial Catalog=erp", Txt(frm, "txtConStr").Text);
            Assert.Equal(sCommand, Txt(frm, "txtCSVCommand").Text);
            Assert.True(Lab.Get<RadioButton>(frm, "rdoConStr").Checked);
            Txt(frm, "txtInterval").Text = "7";
            // Cancel must leave the typed 7 unsaved.
            Lab.Click(frm, "btnCancel");
            Assert.Equal("5000", config._Interval);
        }
        [Fact]
        public void StartWithWindowsPutsTheShortcutIntoTheStartupFolderAndTakesItOut()
        {
            Lab.Reset();
            string sShortcut = Path.Combine(Application.StartupPath, "LabelCreator.lnk");
            string sStartup = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\LabelCreator.lnk";
            // The shortcut is deleted first, so the assertion sees one written by OK.
            File.Delete(sShortcut);
            ConfigForm frm = Open();
            Lab.Get<CheckBox>(frm, "chkStartup").Checked = true;
            Lab.Click(frm, "btnOK");
            // The shortcut is written next to the program with its TargetPath line, and the same
            // content is copied into the Startup folder.
            Assert.Contains("TargetPath=" + Application.ExecutablePath + "\r\n", File.ReadAllText(sShortcut));
            Assert.Equal(File.ReadAllText(sShortcut), File.ReadAllText(sStartup));

            frm = Open();
            Assert.True(Lab.Get<CheckBox>(frm, "chkStartup").Checked);
            Lab.Get<CheckBox>(frm, "chkStartup").Checked = false;
            Lab.Click(frm, "btnOK");
            // Unchecking removes only the copy in the Startup folder.
            Assert.False(File.Exists(sStartup));
        }

        [Fact]
        public void UsersAreAddedEditedAndDeleted()
        {
            Lab.Reset();
            ConfigForm frm = Open("tabPage5");
            ListView lst = Lab.Get<ListView>(frm, "lstUsers");
            Lab.Answer(User("dana", "17", "zebra1"));
            Lab.Click(frm, "btnNewUser");
            Lab.Answer(User("yossi", "18", ""));
            Lab.Click(frm, "btnNewUser");
            lst.Items[0].Selected = true;
            Lab.Answer(User("dana", "17", "zebra2"));
            Lab.Click(frm, "btnEditUser");
            // A ListView allows several selected items by default, so the first is deselected and
            // only the second user is deleted.
            lst.Items[0].Selected = false;
            lst.Items[1].Selected = true;
            Lab.Click(frm, "btnDelUser");
            Lab.Click(frm, "btnOK");
            // Users are stored as Windows user;ERP user;printer, and only the edited first user
            // remains.
            Assert.Equal("dana;17;zebra2", new Configure(Lab.sIni)._Users);
        }

        private static Action<Form> User(string sWinUser, string sErpUser, string sPrinter)
        {
            return dlg =>
            {
                Txt(dlg, "txtWinUser").Text = sWinUser;
                Txt(dlg, "txtErpUser").Text = sErpUser;
                Txt(dlg, "txtPrinter").Text = sPrinter;
                Lab.Click(dlg, "btnOK");
            };
        }

        [Fact]
        public void CsvSettingsLoadBackAndTheTestRunPrintsAndMovesTheFile()
        {
            Lab.Reset();
            string sOut;
            string sScript = Lab.Recorder(out sOut);
            string sIn = Lab.NewFolder();
            string sDone = Lab.NewFolder();
            File.WriteAllText(Path.Combine(sIn, "a.csv"), "A-1;x y;2\nB;z;\n");
            ConfigForm frm = Open();
            Lab.Get<CheckBox>(frm, "chkCSVSearch").Checked = true;
            Txt(frm, "txtFolderSearch").Text = sIn;
            Lab.Get<RadioButton>(frm, "rdoMove").Checked = true;
            Txt(frm, "txtFolderAfter").Text = sDone;
            Txt(frm, "txtParameter").Text = "3";
            Txt(frm, "txtSep").Text = ";";
            Lab.Get<CheckBox>(frm, "chkDelete").Checked = true;
            Txt(frm, "txtChar").Text = "-";
            Lab.Get<CheckBox>(frm, "chkCSVWait").Checked = true;
            Txt(frm, "txtCSVCommand").Text = "\"" + sScript + "\" {CurData1} {CurData2}";
            // The test run uses the values on the form before they are saved: the first line
            // prints twice and A-1 loses its '-'.
            Lab.Click(frm, "btnCSVTest");
            Assert.Equal(new[] { "[A1][x y]", "[A1][x y]", "[B][z]" }, Lab.Starts(sOut));
            // The done folder is empty, so the file keeps its own name.
            Assert.True(File.Exists(Path.Combine(sDone, "a.csv")));
            Assert.Empty(Directory.GetFiles(sIn));
            // OK saves the CSV settings, which the reopened form must show.
            Lab.Click(frm, "btnOK");

            frm = Open();
            Assert.True(Lab.Get<CheckBox>(frm, "chkCSVSearch").Checked);
            Assert.True(Lab.Get<RadioButton>(frm, "rdoMove").Checked);
            Assert.True(Lab.Get<CheckBox>(frm, "chkDelete").Checked && Lab.Get<CheckBox>(frm, "chkCSVWait").Checked);
            Assert.Equal(new[] { sIn, sDone, "3", ";", "-", "\"" + sScript + "\" {CurData1} {CurData2}" },
                new[] { "txtFolderSearch", "txtFolderAfter", "txtParameter", "txtSep", "txtChar", "txtCSVCommand" }.Select(s => Txt(frm, s).Text));
        }
        [Fact]
        public void ConnectionTestSaysWhetherTheDatabaseOpens()
        {
            Lab.Reset();
            ConfigForm frm = Open();
            Lab.Get<RadioButton>(frm, "rdoSettings").Checked = true;
            Txt(frm, "txtServer").Text = sql.sServer;
            Txt(frm, "txtDB").Text = "master";
            Txt(frm, "txtUser").Text = SqlServer.sUser;
            Txt(frm, "txtPass").Text = SqlServer.sPassword;
            List<string> shown = new List<string>();
            Lab.Answer(Lab.Press("OK", shown));
            Lab.Click(frm, "btnConnect");
            Txt(frm, "txtPass").Text = "wrong";
            Lab.Answer(Lab.Press("OK", shown));
            Lab.Click(frm, "btnConnect");
            Lab.Get<RadioButton>(frm, "rdoConStr").Checked = true;
            Txt(frm, "txtConStr").Text = "Data Source=" + sql.sServer + ";User ID=" + SqlServer.sUser + ";Password=" + SqlServer.sPassword;
            Lab.Answer(Lab.Press("OK", shown));
            Lab.Click(frm, "btnConnect");
            Assert.Equal(new[] { "Connected successfully", "Connecting failed", "Connected successfully" }, shown);
        }

        [Fact]
        public void RouteTestsRunTheSearchQueryADataQueryAndTheCommandLine()
        {
            string sOut;
            sql.RouteA("TestA", out sOut);
            ConfigForm frm = Open("tabPage2");
            Lab.Get<ComboBox>(frm, "cmbDBNameA").SelectedItem = "TestA1";
            List<string> shown = new List<string>();
            // The typed 2 is the last ID; the search returns IDs 3 and 4, joined by ';'.
            Lab.Answer(Lab.Type("2"), Lab.Press("OK", shown));
            Lab.Click(frm, "btnTestSearch");
            Lab.Answer(Lab.Type("4"), Lab.Press("OK", shown));
            // The data query is tested for ID 4 and returns its name, "a 4".
            Lab.Click(Page(frm, "TabDataQuery", 0), "btnTest");
            Lab.Answer(Lab.Press("OK", shown));
            // The command test runs the route's command once and reports success.
            Lab.Click(frm, "btnTestCmd");
            Txt(frm, "txtSearchQuery").Text = "SELECT ID FROM Nowhere";
            Lab.Answer(Lab.Type("2"), Lab.Press("OK", shown));
            // A query on a missing table shows the error instead of a result.
            Lab.Click(frm, "btnTestSearch");
            Assert.Equal("תוצאת שאילתא :3;4", shown[0]);
            Assert.Equal("תוצאת שאילתא :a 4", shown[1]);
            Assert.StartsWith("הרצה עברה בהצלחה : ", shown[2]);
            Assert.Equal(new[] { "[1][2][01][" + Environment.UserName + "][erp7][printer9]" }, Lab.Starts(sOut));
            Assert.Contains("no such table: Nowhere", shown[3]);
        }

        [Fact]
        public void CompaniesAreAddedEditedRemovedAndFindTheirLastIds()
        {
            Configure config = Lab.Reset();
            // sql.Use points the config at the fixture's server.
            sql.Use(config);
            sql.Database("CompC1", "CREATE TABLE Docs(ID INTEGER, Name TEXT); INSERT INTO Docs VALUES (1,'a1'),(2,'a2'),(3,'a3'),(4,'a4')");
            sql.Database("CompX", "CREATE TABLE Other(ID INTEGER)");
            config._SearchQuery = "SELECT ID FROM Docs WHERE ID > @LastID";
            config._SearchQueryB = "SELECT ID FROM Docs WHERE Name = @ErpUser";
            ConfigForm frm = Open("tabPage4");
            ListView lst = Lab.Get<ListView>(frm, "lstCompanies");
            Lab.Answer(Company("CompC1", "07"));
            Lab.Click(frm, "btnAdd");
            Lab.Answer(Company("CompX", "08"));
            Lab.Click(frm, "btnAdd");
            lst.Items[1].Selected = true;
            Lab.Answer(Company("CompX", "09"));
            Lab.Click(frm, "btnEdit");
            Lab.Answer(Lab.Type("a2"));
            Lab.Click(frm, "btnSearch");
            // CompX's database has no Docs table, so the search leaves its three last-ID columns
            // empty.
            Assert.Equal(new[] { "CompX", "09", "", "", "" }, lst.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));
            Lab.Click(frm, "btnRemove");
            lst.Items[0].Selected = true;
            // The nested answer serves the input that btnAutoSearch opens inside the company
            // dialog; Name a3 gives route B last ID 3.
            Lab.Answer(dlg =>
            {
                Lab.Answer(Lab.Type("a3"));
                Lab.Click(dlg, "btnAutoSearch");
                Assert.Equal("3", Txt(dlg, "txtLastIDB").Text);
                Txt(dlg, "txtLastIDC").Text = "5";
                Lab.Click(dlg, "btnOK");
            });
            Lab.Click(frm, "btnEdit");
            Lab.Click(frm, "btnOK");
            // CompX is gone, and CompC1 keeps route A 4, the highest ID in its Docs, route B 3
            // from the auto search, and the typed route C 5.
            Assert.Equal("CompC1;07;4;3;5", config._Companies);
        }

        private static Action<Form> Company(string sName, string sCode)
        {
            return dlg =>
            {
                Txt(dlg, "txtName").Text = sName;
                Txt(dlg, "txtCode").Text = sCode;
                Lab.Click(dlg, "btnOK");
            };
        }
        [Fact]
        public void ReprintQueriesAreAddedEditedTestedExportedRemovedAndImported()
        {
            string sOut;
            Configure config = sql.RouteA("RecQ", out sOut);
            string sScript = Lab.Recorder(out sOut);
            string sFile = Path.Combine(Lab.NewFolder(), "export.ini");
            ConfigForm frm = Open("tabPage8");
            ListView lst = Lab.Get<ListView>(frm, "lstQuerys");
            List<string> shown = new List<string>();
            Lab.Answer(dlg =>
            {
                Txt(dlg, "txtQueryName").Text = "Q1";
                Txt(dlg, "txtQueryNum").Text = "1";
                Txt(dlg, "txtQueryRecover").Text = "SELECT Name, Qty\r\nFROM Docs WHERE Qty >= @Var1";
                Txt(dlg, "txtProgRec").Text = "\"" + sScript + "\" {CurData1} {WinUser}";
                Lab.Click(dlg, "btnOK");
            });
            Lab.Click(frm, "btnAddQuery");
            lst.Items[0].Selected = true;
            Lab.Answer(dlg =>
            {
                Assert.Equal("SELECT Name, Qty\r\nFROM Docs WHERE Qty >= @Var1", Txt(dlg, "txtQueryRecover").Text);
                // The test mode asks for a company and @Var1; Qty at least 3 gives a3 and "a 4",
                // with columns joined by ',' and rows by '|'.
                Lab.Answer(TestValue("RecQ1", "3"), Lab.Press("OK", shown));
                Lab.Click(dlg, "btnTest");
                Lab.Get<CheckBox>(dlg, "chkNoDB").Checked = true;
                // With no database the command runs on the typed value, and {WinUser} becomes the
                // Windows user.
                Lab.Answer(TestValue("RecQ1", "v1"), Lab.Press("OK", shown));
                Lab.Click(dlg, "btnTestCmdRec");
                Txt(dlg, "txtQueryName").Text = "Q9";
                // With no database the query may be left empty.
                Txt(dlg, "txtQueryRecover").Text = "";
                // The OK press is queued in case a message box opens, and its timer is stopped
                // after OK so it cannot answer a later dialog.
                System.Windows.Forms.Timer missing = Lab.Answer(Lab.Press("OK", shown));
                Lab.Click(dlg, "btnOK");
                missing.Stop();
            });
            Lab.Click(frm, "btnEditQuery");
            Assert.Equal("The result of query is : a3,3|a 4,4", shown[0]);
            Assert.Equal(new[] { "[v1][" + Environment.UserName + "]" }, Lab.Starts(sOut));
            // Saving under Q9 replaces Q1 in the list.
            Assert.Equal("Q9", config._RecoverQueries);
            string sDef = config.GetRecoverQuery("Q9");
            // The last field is the no-database flag.
            Assert.EndsWith("|1", sDef);

            lst.Items[0].Selected = true;
            Lab.Answer(Lab.FileName(sFile, "Save"));
            Lab.Click(frm, "btnExport");
            Lab.Click(frm, "btnRemQuery");
            Assert.Equal("", config.GetRecoverQuery("Q9"));
            // Importing asks for a name, and the imported definition matches the exported one
            // field for field.
            Lab.Answer(Lab.FileName(sFile, "Open"), Lab.Type("Q5"));
            Lab.Click(frm, "btnImport");
            Assert.Equal("Q5", lst.Items.Cast<ListViewItem>().Single().Text);
            Assert.Equal("Q5", config._RecoverQueries);
            Assert.Equal(sDef, config.GetRecoverQuery("Q5"));

            // A rename onto another query's name is refused.
            Lab.Answer(Lab.FileName(sFile, "Open"), Lab.Type("Q6"));
            // A second import, as Q6, gives two queries, so renaming one to Q5 collides.
            Lab.Click(frm, "btnImport");
            Lab.Answer(dlg =>
            {
                Txt(dlg, "txtQueryName").Text = "Q5";
                System.Windows.Forms.Timer taken = Lab.Answer(Lab.Press("OK", shown));
                Lab.Click(dlg, "btnOK");
                taken.Stop();
            });
            Lab.Click(frm, "btnEditQuery");
            // The refusal leaves both names as they were.
            Assert.Equal("The Query's name already exists", shown.Last());
            Assert.Equal("Q5|Q6", config._RecoverQueries);
        }

        /// <summary>
        /// Answers frmRecover in its test mode: the company and one value.
        /// </summary>
        private static Action<Form> TestValue(string sCompany, string sValue)
        {
            return dlg =>
            {
                Lab.Get<ComboBox>(dlg, "cmbCompany").SelectedItem = sCompany;
                TextBox txt = Lab.Get<List<TextBox>>(dlg, "txtVals")[0];
                // The value box must be on the dialog's own controls, not only in the txtVals
                // list.
                Assert.Contains(txt, dlg.Controls.Cast<Control>());
                txt.Text = sValue;
                Lab.Click(dlg, "btnOK");
            };
        }
    }
}

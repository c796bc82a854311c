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
        /// <summary>
        /// The settings dialog, on the tab given.
        /// </summary>
        public static ConfigForm Open(string sTab = "tabPage1")
        {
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
            return (frmPageForm)((QueryTabPage)Lab.Get<TabControl>(frm, sTabs).TabPages[nIndex]).frm;
        }

        [Fact]
        public void EveryTabSavesOnOkAndApplyAndLoadsBack()
        {
            Lab.Reset();
            const string sCommand = "\"/opt/label app/print\" {CurData1} \"{Company} x\"";
            const string sQuery = "SELECT ID\r\nFROM Docs\r\n\tWHERE ID > @LastID";
            ConfigForm frm = Open();
            Lab.Get<RadioButton>(frm, "rdoConStr").Checked = true;
            Txt(frm, "txtConStr").Text = "Data Source=db1;Initial Catalog=erp";
            Txt(frm, "txtPass").Text = "p@ss";
            Txt(frm, "txtProg").Text = sCommand;
            Txt(frm, "txtSearchQuery").Text = sQuery;
            Lab.Get<CheckBox>(frm, "chkUseB").Checked = true;
            Txt(Page(frm, "TabDataQueryB", 1), "txtQuery").Text = sQuery;
            Lab.Get<CheckBox>(Page(frm, "TabDataQueryB", 1), "chkUse").Checked = true;
            Txt(frm, "txtCSVCommand").Text = sCommand;
            Lab.Click(frm, "btnApply");
            Txt(frm, "txtInterval").Text = "5000";
            Lab.Click(frm, "btnOK");

            Configure config = new Configure(Lab.sIni);
            Assert.Equal(sCommand, config._ExpressApp);
            Assert.Equal(sQuery, config._SearchQuery);
            Assert.Equal("1", config.GetUseDataQuery("2", 2));
            Assert.Equal("0", config.GetUseDataQuery("1", 2));
            Assert.Equal(sQuery, config.GetDataQuery("2", 2));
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
            Lab.Click(frm, "btnCancel");
            Assert.Equal("5000", config._Interval);
        }
        [Fact]
        public void StartWithWindowsPutsTheShortcutIntoTheStartupFolderAndTakesItOut()
        {
            Lab.Reset();
            string sShortcut = Path.Combine(Application.StartupPath, "LabelCreator.lnk");
            string sStartup = Environment.GetFolderPath(Environment.SpecialFolder.Startup) + "\\LabelCreator.lnk";
            File.Delete(sShortcut);
            ConfigForm frm = Open();
            Lab.Get<CheckBox>(frm, "chkStartup").Checked = true;
            Lab.Click(frm, "btnOK");
            Assert.Contains("TargetPath=" + Application.ExecutablePath + "\r\n", File.ReadAllText(sShortcut));
            Assert.Equal(File.ReadAllText(sShortcut), File.ReadAllText(sStartup));

            frm = Open();
            Assert.True(Lab.Get<CheckBox>(frm, "chkStartup").Checked);
            Lab.Get<CheckBox>(frm, "chkStartup").Checked = false;
            Lab.Click(frm, "btnOK");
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
            lst.Items[0].Selected = false;
            lst.Items[1].Selected = true;
            Lab.Click(frm, "btnDelUser");
            Lab.Click(frm, "btnOK");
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
            Lab.Click(frm, "btnCSVTest");
            Assert.Equal(new[] { "[A1][x y]", "[A1][x y]", "[B][z]" }, Lab.Starts(sOut));
            Assert.True(File.Exists(Path.Combine(sDone, "a.csv")));
            Assert.Empty(Directory.GetFiles(sIn));
            Lab.Click(frm, "btnOK");

            frm = Open();
            Assert.True(Lab.Get<CheckBox>(frm, "chkCSVSearch").Checked);
            Assert.True(Lab.Get<RadioButton>(frm, "rdoMove").Checked);
            Assert.True(Lab.Get<CheckBox>(frm, "chkDelete").Checked && Lab.Get<CheckBox>(frm, "chkCSVWait").Checked);
            Assert.Equal(new[] { sIn, sDone, "3", ";", "-", "\"" + sScript + "\" {CurData1} {CurData2}" },
                new[] { "txtFolderSearch", "txtFolderAfter", "txtParameter", "txtSep", "txtChar", "txtCSVCommand" }.Select(s => Txt(frm, s).Text));
        }
    }
}

/*
 * Drives the tray program's printing paths against the SqlServer fixture's databases: route A and
 * CSV folder polls run through OnTimerElapsed, and the reprint dialog runs through OnRecovery.
 * Each test edits a Configure, calls a SysTrayApp handler by name with Lab.Call, and queues
 * answers for the dialogs beforehand with Lab.Answer. It then checks the launches the Recorder
 * command logged, read back with Lab.Starts. Reprint and Vars build the answers for the reprint
 * dialog, and SaveQuery writes a reprint query as one pipe-separated definition.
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
    /// <summary>
    /// Labels printed by the tray program: each poll's routes and CSV files, and the manual
    /// reprint.
    /// </summary>
    [Collection("LabelCreator")]
    public class LabelTests
    {
        /// <summary>
        /// xUnit injects this through the LabelCreator collection, so all three test classes share
        /// one instance and their tests do not run in parallel with each other.
        /// </summary>
        private readonly SqlServer sql;

        public LabelTests(SqlServer sql)
        {
            this.sql = sql;
        }

        [Fact]
        public void EachPollPrintsRouteARecordsAfterEachCompanysLastIdAndStoresTheNewOnes()
        {
            string sOut;
            // sOut is the log Lab.Starts reads; PollA1 and PollA2 come from this setup, as the
            // stored company list at the end shows.
            Configure config = sql.RouteA("PollA", out sOut);
            // PollA3 has no Qty, so its data query fails and its record is not printed.
            sql.Database("PollA3", "CREATE TABLE Docs(ID INTEGER, Name TEXT); INSERT INTO Docs VALUES (1,'c1')");
            // A company entry is name;code, then the route A, B and C last IDs, so starting at 0
            // makes every PollA3 record due.
            config._Companies += "|PollA3;03;0;0;0";
            SysTrayApp app = Lab.Tray();
            // The second poll must start nothing, because the first already stored each company's
            // newest ID; all four expected starts come from the first poll.
            Lab.Call(app, "OnTimerElapsed", null, null);
            Lab.Call(app, "OnTimerElapsed", null, null);
            string sUsers = "[" + Environment.UserName + "][erp7][printer9]";
            // PollA1's records a3 and "a 4" come before PollA2's b1 and b2, so companies are
            // handled in list order, and each start ends with the company code and the user
            // triple.
            Assert.Equal(new[] { "[a3][3][01]" + sUsers, "[a 4][4][01]" + sUsers, "[b1][5][02]" + sUsers, "[b2][6][02]" + sUsers }, Lab.Starts(sOut));
            // PollA1 moves to 4 and PollA2 to 2, and PollA3 moves to 1 although its record failed,
            // so a failing record is not tried again on later polls.
            Assert.Equal("|PollA1;01;4;0;0|PollA2;02;2;0;0|PollA3;03;1;0;0", config._Companies);
        }

        [Fact]
        public void AskedRouteLabelAnsweredNoIsNotPrinted()
        {
            string sOut;
            Configure config = sql.RouteA("AskA", out sOut);
            // Only AskA2 is polled, from last ID 1, so b2 is the only record due.
            config._Companies = "AskA2;02;1;0;0";
            config._QuestA = "1";
            List<string> shown = new List<string>();
            // The queued answer presses No and keeps the question's text in shown.
            Lab.Answer(Lab.Press("No", shown));
            Lab.Call(Lab.Tray(), "OnTimerElapsed", null, null);
            Assert.Empty(Lab.Starts(sOut));
            // The question quotes the record's two values and the company code.
            Assert.Contains("\"b2\" \"6\" \"02\"", shown[0]);
        }

        [Fact]
        public void EachPollPrintsEveryLineOfEachCsvFileThenMovesIt()
        {
            Configure config = Lab.Reset();
            string sOut;
            string sIn = Lab.NewFolder();
            string sDone = Lab.NewFolder();
            config._CSVSearch = "1";
            config._CSVFolderSearch = sIn;
            config._CSVSep = ";";
            // Each line has three fields: two values and a copy count; with deletion on, each '-'
            // is removed from the values, so A-1 prints as A1.
            config._CSVParameter = "3";
            config._CSVDelete = "1";
            config._CSVChar = "-";
            // The outer pair of quotes is dropped when the INI value is read (see RulesTests),
            // which leaves the quoted recorder path and two placeholders.
            config._CSVCommand = "\"\"" + Lab.Recorder(out sOut) + "\" {CurData1} {CurData2}\"";
            config._CSVWait = "1";
            config._CSVMove = "1";
            config._CSVFolderAfter = sDone;
            // The first line asks for 2 copies; the second has an empty count and prints once.
            File.WriteAllText(Path.Combine(sIn, "a.csv"), "A-1;x y;2\nB;z;\n");
            // A same-named file is already in the done folder, so the moved file gets an a_ name
            // and keeps its content unchanged.
            File.WriteAllText(Path.Combine(sDone, "a.csv"), "before");
            // Only .csv files are read; a.txt stays where it is.
            File.WriteAllText(Path.Combine(sIn, "a.txt"), "C;w;1\n");
            SysTrayApp app = Lab.Tray();
            Lab.Call(app, "OnTimerElapsed", null, null);
            Assert.Equal(new[] { "[A1][x y]", "[A1][x y]", "[B][z]" }, Lab.Starts(sOut));
            Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(sIn).Select(Path.GetFileName));
            Assert.Equal("A-1;x y;2\nB;z;\n", File.ReadAllText(Directory.GetFiles(sDone, "a_*.csv").Single()));

            // With moving off, the printed file still leaves the input folder, and an upper-case
            // .CSV extension is still matched.
            config._CSVMove = "0";
            File.WriteAllText(Path.Combine(sIn, "b.CSV"), "D;v\n");
            Lab.Call(app, "OnTimerElapsed", null, null);
            Assert.Equal("[D][v]", Lab.Starts(sOut).Last());
            Assert.False(File.Exists(Path.Combine(sIn, "b.CSV")));

            // A file whose label program fails to start is kept; a failed move does not stop
            // the polling.
            string sCommand = config._CSVCommand;
            // No program of that name exists, so the start fails and c.csv must stay in the input
            // folder.
            config._CSVCommand = "\"" + Path.Combine(sIn, "none") + "\" {CurData1}";
            File.WriteAllText(Path.Combine(sIn, "c.csv"), "E\n");
            Lab.Call(app, "OnTimerElapsed", null, null);
            Assert.True(File.Exists(Path.Combine(sIn, "c.csv")));
            config._CSVCommand = sCommand;
            config._CSVMove = "1";
            // The done folder does not exist, so the move of c.csv, now printed with the restored
            // command, fails.
            config._CSVFolderAfter = Path.Combine(sDone, "none");
            System.Timers.Timer timer = Lab.Get<System.Timers.Timer>(app, "_timer");
            // The timer is stopped first so the assertion shows that the handler enables it again
            // even after the failed move.
            timer.Stop();
            Lab.Call(app, "OnTimerElapsed", null, null);
            Assert.True(timer.Enabled);
        }

        /// <summary>
        /// Answers the reprint dialog: company, label type, copies, then what fill types.
        /// </summary>
        private static Action<Form> Reprint(string sCompany, string sType, string sCopies, Action<Form> fill)
        {
            // Company and type are chosen before fill runs, so fill sees the boxes those choices
            // set up; OK is clicked last.
            return frm =>
            {
                Lab.Get<ComboBox>(frm, "cmbCompany").SelectedItem = sCompany;
                Lab.Get<ComboBox>(frm, "cmbType").SelectedItem = sType;
                Lab.Get<TextBox>(frm, "txtCnt").Text = sCopies;
                fill(frm);
                Lab.Click(frm, "btnOK");
            };
        }

        private static Action<Form> Vars(params string[] values)
        {
            // Values go to the variable boxes in order, so the first feeds @Var1; more values than
            // boxes would make the list indexer throw.
            return frm =>
            {
                List<TextBox> txtVals = Lab.Get<List<TextBox>>(frm, "txtVals");
                for (int i = 0; i < values.Length; i++)
                    txtVals[i].Text = values[i];
            };
        }

        /// <summary>
        /// A reprint query as frmRecoverQuery stores it: query, variables, command, hide, wait,
        /// variable titles, results grid, column titles, copies, keep open, hide count, empty-result
        /// message, no database.
        /// </summary>
        private static void SaveQuery(Configure config, string sName, string sQuery, string sCommand, string sGrid, string sCopies, string sKeepOpen, string sEmptyMessage, string sNoDB)
        {
            // TrimStart keeps the first name free of a separator: "" becomes "|grid", then "grid",
            // and a second save gives "grid|nodb".
            config._RecoverQueries = (config._RecoverQueries + "|" + sName).TrimStart('|');
            // The caller gives the query, command, grid, copies, keep-open, empty-message and
            // no-DB fields, with no-DB last; the rest are fixed at two variables, hide 0, wait 1
            // and the titles.
            config.SetRecoverQuery(sName, string.Join("|", sQuery, "2", sCommand, "0", "1", "מ,עד", sGrid, "שם,כמות", sCopies, sKeepOpen, "0", sEmptyMessage, sNoDB));
        }

        [Fact]
        public void ReprintByNumberRangePrintsEachNumberWithItsCopies()
        {
            string sOut;
            sql.RouteA("RangeA", out sOut);
            Lab.Answer(Reprint("RangeA1", "תעודות", "2", frm =>
            {
                // The number box follows the chosen company: 2 for RangeA1 and 0 for RangeA2, and
                // switching back restores RangeA1 before the range is set.
                Assert.Equal("2", Lab.Get<TextBox>(frm, "txtNumber").Text);
                Lab.Get<ComboBox>(frm, "cmbCompany").SelectedItem = "RangeA2";
                Assert.Equal("0", Lab.Get<TextBox>(frm, "txtNumber").Text);
                Lab.Get<ComboBox>(frm, "cmbCompany").SelectedItem = "RangeA1";
                // With the upper bound on, numbers 2 through 3 print, each twice for 2 copies.
                Lab.Get<CheckBox>(frm, "chkTo").Checked = true;
                Lab.Get<TextBox>(frm, "txtTo").Text = "3";
            }));
            Lab.Call(Lab.Tray(), "OnRecovery", null, EventArgs.Empty);
            string sUsers = "[01][" + Environment.UserName + "][erp7][printer9]";
            Assert.Equal(new[] { "[a2][2]" + sUsers, "[a2][2]" + sUsers, "[a3][3]" + sUsers, "[a3][3]" + sUsers }, Lab.Starts(sOut));
        }

        [Fact]
        public void ReprintBySavedQueryGivesEveryRowTheCopies()
        {
            string sOut;
            Configure config = sql.RouteA("QueryA", out sOut);
            // The Recorder call inside the arguments replaces sOut, so only this query's command
            // is logged.
            SaveQuery(config, "לפי כמות", "SELECT Name, Qty FROM Docs WHERE Qty >= @Var1 AND Qty <= @Var2 ORDER BY ID", "\"" + Lab.Recorder(out sOut) + "\" {CurData1} {CurData2} {Copies} {Company}", "0", "1", "0", "0", "0");
            // Stored with its first ten fields only.
            config.SetRecoverQuery("לפי כמות", string.Join("|", config.GetRecoverQuery("לפי כמות").Split('|').Take(10)));
            // 2 and 3 bind @Var1 and @Var2, which matches a2 and a3.
            Lab.Answer(Reprint("QueryA1", "לפי כמות", "3", Vars("2", "3")));
            Lab.Call(Lab.Tray(), "OnRecovery", null, EventArgs.Empty);
            // With the copies field at 1, each row starts once with 3 in {Copies}; in the grid
            // test the field is 0 and each row starts once per copy.
            Assert.Equal(new[] { "[a2][2][3][01]", "[a3][3][3][01]" }, Lab.Starts(sOut));
        }

        [Fact]
        public void ReprintQueryShowsItsGridKeepsTheDialogOpenAndRunsWithoutDatabase()
        {
            string sOut;
            Configure config = sql.RouteA("GridA", out sOut);
            string sCommand = "\"" + Lab.Recorder(out sOut) + "\" {CurData1} {CurData2}";
            // grid shows its results and keeps the dialog open; nodb has no query and no database.
            SaveQuery(config, "grid", "SELECT Name, Qty FROM Docs WHERE Qty >= @Var1 AND Qty <= @Var2 ORDER BY ID", sCommand, "1", "0", "1", "0", "0");
            SaveQuery(config, "nodb", "", sCommand, "0", "0", "0", "0", "1");
            List<string> titles = new List<string>();
            // The three answers go in turn to the first reprint dialog, its results grid, and the
            // dialog shown again because grid keeps it open.
            Lab.Answer(
                Reprint("GridA1", "grid", "2", Vars("1", "4")),
                frm =>
                {
                    DataGridView dgv = Lab.Get<DataGridView>(frm, "dgvResults");
                    titles.AddRange(dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    // Row 3 is removed first so removing row 0 does not shift it; of Qty 1 to 4
                    // the rows with 2 and 3 remain, and the first is renamed A2.
                    dgv.Rows.RemoveAt(3);
                    dgv.Rows.RemoveAt(0);
                    dgv.Rows[0].Cells[0].Value = "A2";
                    Lab.Click(frm, "btnOK");
                },
                Reprint("GridA1", "nodb", "1", Vars("x", "y z")));
            Lab.Call(Lab.Tray(), "OnRecovery", null, EventArgs.Empty);
            Assert.Equal(new[] { "שם", "כמות" }, titles);
            // The edited grid values are what print, each row twice; nodb prints its two typed
            // values without a query.
            Assert.Equal(new[] { "[A2][2]", "[A2][2]", "[a3][3]", "[a3][3]", "[x][y z]" }, Lab.Starts(sOut));
        }

        [Fact]
        public void ReprintQueryWithNoRowsSaysSo()
        {
            string sOut;
            Configure config = sql.RouteA("EmptyA", out sOut);
            // No Qty is both above and below 9, and the empty-message field is 1.
            SaveQuery(config, "none", "SELECT Name FROM Docs WHERE Qty > @Var1 AND Qty < @Var2", "\"" + Lab.Recorder(out sOut) + "\"", "0", "0", "0", "1", "0");
            List<string> shown = new List<string>();
            Lab.Answer(Reprint("EmptyA1", "none", "1", Vars("9", "9")), Lab.Press("OK", shown));
            Lab.Call(Lab.Tray(), "OnRecovery", null, EventArgs.Empty);
            Assert.Equal(new[] { "תוצאות השאילתא ריקות" }, shown);
            Assert.Empty(Lab.Starts(sOut));
        }
    }
}

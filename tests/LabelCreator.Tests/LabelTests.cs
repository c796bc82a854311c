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
        private readonly SqlServer sql;
        private readonly string sUser = Environment.UserName;

        public LabelTests(SqlServer sql)
        {
            this.sql = sql;
        }

        /// <summary>
        /// Two companies, each a database of documents, and route A set up to print them.
        /// </summary>
        private Configure RouteA(string sPrefix, out string sOut)
        {
            Configure config = Lab.Reset();
            sql.Use(config);
            sql.Database(sPrefix + "1", "CREATE TABLE Docs(ID INTEGER, Name TEXT, Qty TEXT); INSERT INTO Docs VALUES (1,'a1','1'),(2,'a2','2'),(3,'a3','3'),(4,'a 4','4')");
            sql.Database(sPrefix + "2", "CREATE TABLE Docs(ID INTEGER, Name TEXT, Qty TEXT); INSERT INTO Docs VALUES (1,'b1','5'),(2,'b2','6')");
            config._Companies = sPrefix + "1;01;2;0;0|" + sPrefix + "2;02;0;0;0";
            config._Users = sUser + ";erp7;printer9";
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

        [Fact]
        public void EachPollPrintsRouteARecordsAfterEachCompanysLastIdAndStoresTheNewOnes()
        {
            string sOut;
            Configure config = RouteA("PollA", out sOut);
            SysTrayApp app = Lab.Tray();
            Lab.Call(app, "OnTimerElapsed", null, null);
            Lab.Call(app, "OnTimerElapsed", null, null);
            string sUsers = "[" + sUser + "][erp7][printer9]";
            Assert.Equal(new[] { "[a3][3][01]" + sUsers, "[a 4][4][01]" + sUsers, "[b1][5][02]" + sUsers, "[b2][6][02]" + sUsers }, Lab.Starts(sOut));
            Assert.Equal("|PollA1;01;4;0;0|PollA2;02;2;0;0", config._Companies);
        }

        [Fact]
        public void AskedRouteLabelAnsweredNoIsNotPrinted()
        {
            string sOut;
            Configure config = RouteA("AskA", out sOut);
            config._Companies = "AskA2;02;1;0;0";
            config._QuestA = "1";
            List<string> shown = new List<string>();
            Lab.Answer(Lab.Press("No", shown));
            Lab.Call(Lab.Tray(), "OnTimerElapsed", null, null);
            Assert.Empty(Lab.Starts(sOut));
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
            config._CSVParameter = "3";
            config._CSVDelete = "1";
            config._CSVChar = "-";
            config._CSVCommand = "\"\"" + Lab.Recorder(out sOut) + "\" {CurData1} {CurData2}\"";
            config._CSVWait = "1";
            config._CSVMove = "1";
            config._CSVFolderAfter = sDone;
            File.WriteAllText(Path.Combine(sIn, "a.csv"), "A-1;x y;2\nB;z;\n");
            File.WriteAllText(Path.Combine(sDone, "a.csv"), "before");
            File.WriteAllText(Path.Combine(sIn, "a.txt"), "C;w;1\n");
            SysTrayApp app = Lab.Tray();
            Lab.Call(app, "OnTimerElapsed", null, null);
            Assert.Equal(new[] { "[A1][x y]", "[A1][x y]", "[B][z]" }, Lab.Starts(sOut));
            Assert.Equal(new[] { "a.txt" }, Directory.GetFiles(sIn).Select(Path.GetFileName));
            Assert.Equal("A-1;x y;2\nB;z;\n", File.ReadAllText(Directory.GetFiles(sDone, "a_*.csv").Single()));

            config._CSVMove = "0";
            File.WriteAllText(Path.Combine(sIn, "b.CSV"), "D;v\n");
            Lab.Call(app, "OnTimerElapsed", null, null);
            Assert.Equal("[D][v]", Lab.Starts(sOut).Last());
            Assert.False(File.Exists(Path.Combine(sIn, "b.CSV")));
        }
    }
}

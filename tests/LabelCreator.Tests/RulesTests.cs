/*
 * Checks the rules the jobs depend on: command lines built from each form's QuoteArgument are
 * split back exactly by Global.CommandLineToArgs, and INI values lose one enclosing pair of
 * quotes. It also checks that an encrypted password comes back only with its key, and that
 * DBUtility.RunDataQuery uses the company as the database of a connection-string setting.
 */
using System;
using System.Linq;
using Common;
using Xunit;

namespace LabelCreator.Tests
{
    /// <summary>
    /// The rules that the jobs rest on: command lines split back as they were quoted, the INI's
    /// values, the password's encryption and where the connection goes.
    /// </summary>
    [Collection("LabelCreator")]
    public class RulesTests
    {
        private readonly SqlServer sql;

        public RulesTests(SqlServer sql)
        {
            this.sql = sql;
        }

        [Fact]
        public void CommandLineSplitsBackWhatQuoteArgumentQuoted()
        {
            // The values cover the hard cases: an empty value, an embedded quote, a backslash
            // before a quote, a trailing backslash, a UNC path and a tab.
            string[] values = { "plain", "two words", "", "a\"b", "a\\\"b", "C:\\dir\\", "\\\\server\\share", "tab\there" };
            // Both forms have their own QuoteArgument, and each must round-trip every value.
            foreach (Type form in new[] { typeof(SysTrayApp), typeof(ConfigForm) })
            {
                string sLine = "prog";
                foreach (string sValue in values)
                    sLine += " " + Lab.Call(form, "QuoteArgument", sValue);
                Assert.Equal(new[] { "prog" }, Global.CommandLineToArgs(sLine).Take(1));
                Assert.Equal(values, Global.CommandLineToArgs(sLine).Skip(1));
            }
            // Parsed directly: repeated spaces and a tab separate, backslashes not before a quote
            // stay literal, \" gives a quote, and a trailing backslash is kept.
            Assert.Equal(new[] { "C:\\Program Files\\x.exe", "a\\\\b", "c d", "e\"f", "g\\" },
                Global.CommandLineToArgs("\"C:\\Program Files\\x.exe\"  a\\\\b \"c d\"\te\\\"f g\\"));
        }

        [Fact]
        public void IniValuesLoseOnePairOfEnclosingQuotesAndKeepTheirLines()
        {
            Configure config = Lab.Reset();
            Assert.Equal("", config._SearchQuery);
            Assert.Equal("0", config.GetUseDataQuery("1", 1));
            // Only one enclosing pair is removed, so the inner quoted path survives; a lone quote
            // is left as it is.
            config._ExpressApp = "\"\"C:\\a b\\p.exe\" {CurData1}\"";
            config._CSVSep = "\"";
            config._SearchQuery = "SELECT [ID]\r\n[dbo]\r\n\r\nWHERE 1=1";
            config.SetRecoverQuery("q", "x|1");
            // Single quotes also count as an enclosing pair: 'x' reads back as x.
            config._SearchQueryB = "'x'";
            // Setting null removes the entry, and a missing entry reads as "".
            config.SetRecoverQuery("q", null);
            Assert.Equal("\"C:\\a b\\p.exe\" {CurData1}", config._ExpressApp);
            Assert.Equal("\"", config._CSVSep);
            Assert.Equal("SELECT [ID]\r\n[dbo]\r\n\r\nWHERE 1=1", config._SearchQuery);
            Assert.Equal("x", config._SearchQueryB);
            Assert.Equal("", config.GetRecoverQuery("q"));
            Assert.Equal("", config._SearchQueryC);
        }

        [Fact]
        public void PasswordDecryptsOnlyWithItsKey()
        {
            string sStored = CryptUtility.Encrypt("סיסמה p@ss", "<encryption-key>");
            Assert.DoesNotContain("p@ss", sStored);
            Assert.Equal("סיסמה p@ss", CryptUtility.Decrypt(sStored, "<encryption-key>"));
            // A wrong key must not give back the original text.
            Assert.NotEqual("סיסמה p@ss", CryptUtility.Decrypt(sStored, "other"));
            Assert.Equal("", CryptUtility.Decrypt("", "<encryption-key>"));
        }

        [Fact]
        public void ConnectionStringSettingIsUsedWithTheCompanyAsDatabase()
        {
            Configure config = Lab.Reset();
            sql.Database("ConStr1", "CREATE TABLE T(V TEXT); INSERT INTO T VALUES ('in ConStr1')");
            // _Settings 0 selects the connection string.
            config._Settings = "0";
            config._ConnectionString = "Data Source=" + sql.sServer + ";Initial Catalog=master;User ID=" + SqlServer.sUser + ";Password=" + SqlServer.sPassword;
            string sError = "";
            // The catalog master is replaced by the company given, and "1" is bound to @LastID.
            Assert.Equal("in ConStr1", DBUtility.RunDataQuery("1", "SELECT V FROM T WHERE @LastID = '1'", ref sError, "ConStr1"));
            // With no company the string's own catalog is used; T is not there, so the result is
            // "" and the error text comes back in sError.
            Assert.Equal("", DBUtility.RunDataQuery("1", "SELECT V FROM T", ref sError, ""));
            Assert.Contains("no such table: T", sError);
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Common
{
    /// <summary>
    /// The settings kept in one INI file, UTF-8. Every read reads the file and every set writes it
    /// at once, so the tray, the settings dialog and the reprint dialog, each with its own
    /// instance, see what the others save. A property's key is its name without the "_".
    /// As Windows' profile functions do, a read drops one pair of enclosing quotes, and a key never
    /// written reads "". A value of several lines is written with each further line on a line of
    /// its own that starts with a tab, and reads back joined by "\r\n".
    /// </summary>
    public class Configure
    {
        private const string sSettings = "Settings";
        private const string sRecoverQuery = "RecoverQuery";
        private static readonly object oLock = new object();
        private string sIniPath;

        public Configure(string sIniPath)
        {
            this.sIniPath = sIniPath;
        }

        public string _Interval { get { return Get("10000"); } set { Set(value); } }
        public string _Log { get { return Get(); } set { Set(value); } }
        public string _Startup { get { return Get(); } set { Set(value); } }

        public string _Settings { get { return Get(); } set { Set(value); } }
        public string _ConnectionString { get { return Get(); } set { Set(value); } }
        public string _ServerName { get { return Get(); } set { Set(value); } }
        public string _Instance { get { return Get(); } set { Set(value); } }
        public string _DBName { get { return Get(); } set { Set(value); } }
        public string _Authentication { get { return Get(); } set { Set(value); } }
        public string _DBUser { get { return Get(); } set { Set(value); } }
        public string _DBPassword { get { return Get(); } set { Set(value); } }

        public string _Companies { get { return Get(); } set { Set(value); } }
        public string _Users { get { return Get(); } set { Set(value); } }

        public string _NameA { get { return Get(); } set { Set(value); } }
        public string _UseAQuery { get { return Get(); } set { Set(value); } }
        public string _SearchQuery { get { return Get(); } set { Set(value); } }
        public string _ExpressApp { get { return Get(); } set { Set(value); } }
        public string _Hideapp { get { return Get(); } set { Set(value); } }
        public string _WaitA { get { return Get(); } set { Set(value); } }
        public string _QuestA { get { return Get(); } set { Set(value); } }

        public string _NameB { get { return Get(); } set { Set(value); } }
        public string _UseBQuery { get { return Get(); } set { Set(value); } }
        public string _SearchQueryB { get { return Get(); } set { Set(value); } }
        public string _ExpressAppB { get { return Get(); } set { Set(value); } }
        public string _HideappB { get { return Get(); } set { Set(value); } }
        public string _WaitB { get { return Get(); } set { Set(value); } }
        public string _QuestB { get { return Get(); } set { Set(value); } }

        public string _NameC { get { return Get(); } set { Set(value); } }
        public string _UseCQuery { get { return Get(); } set { Set(value); } }
        public string _SearchQueryC { get { return Get(); } set { Set(value); } }
        public string _ExpressAppC { get { return Get(); } set { Set(value); } }
        public string _HideappC { get { return Get(); } set { Set(value); } }
        public string _WaitC { get { return Get(); } set { Set(value); } }
        public string _QuestC { get { return Get(); } set { Set(value); } }

        public string _CSVSearch { get { return Get(); } set { Set(value); } }
        public string _CSVFolderSearch { get { return Get(); } set { Set(value); } }
        public string _CSVFileName { get { return Get(); } set { Set(value); } }
        public string _CSVMove { get { return Get(); } set { Set(value); } }
        public string _CSVFolderAfter { get { return Get(); } set { Set(value); } }
        public string _CSVParameter { get { return Get(); } set { Set(value); } }
        public string _CSVSep { get { return Get(); } set { Set(value); } }
        public string _CSVDelete { get { return Get(); } set { Set(value); } }
        public string _CSVChar { get { return Get(); } set { Set(value); } }
        public string _CSVCommand { get { return Get(); } set { Set(value); } }
        public string _CSVHide { get { return Get(); } set { Set(value); } }
        public string _CSVWait { get { return Get(); } set { Set(value); } }
        public string _CSVQuest { get { return Get(); } set { Set(value); } }

        public string _RecoverQueries { get { return Get(); } set { Set(value); } }
        public string _LastCompany { get { return Get(); } set { Set(value); } }
        public string _LastName { get { return Get(); } set { Set(value); } }

        /// <summary>
        /// Data query sNum (1 to 10) of route nType (1 to 3 for A to C), key DataQueryA1 and on.
        /// </summary>
        public string GetDataQuery(string sNum, int nType)
        {
            return Read(sSettings, "DataQuery" + "ABC"[nType - 1] + sNum, "");
        }

        public void SetDataQuery(string sNum, int nType, string sValue)
        {
            Write(sSettings, "DataQuery" + "ABC"[nType - 1] + sNum, sValue);
        }

        /// <summary>
        /// "1" when the data query is used; a query never saved is not.
        /// </summary>
        public string GetUseDataQuery(string sNum, int nType)
        {
            return Read(sSettings, "UseDataQuery" + "ABC"[nType - 1] + sNum, "0");
        }

        public void SetUseDataQuery(string sNum, int nType, string sValue)
        {
            Write(sSettings, "UseDataQuery" + "ABC"[nType - 1] + sNum, sValue);
        }

        /// <summary>
        /// A reprint query's definition, its fields joined by '|', kept under its name in the
        /// RecoverQuery section.
        /// </summary>
        public string GetRecoverQuery(string sName)
        {
            return Read(sRecoverQuery, sName, "");
        }

        /// <summary>
        /// A null value removes the query.
        /// </summary>
        public void SetRecoverQuery(string sName, string sValue)
        {
            Write(sRecoverQuery, sName, sValue);
        }

        public void RemoveRecoverQuery(string sName)
        {
            Write(sRecoverQuery, sName, null);
        }

        private string Get(string sDefault = "", [CallerMemberName] string sProperty = "")
        {
            return Read(sSettings, sProperty.Substring(1), sDefault);
        }

        private void Set(string sValue, [CallerMemberName] string sProperty = "")
        {
            Write(sSettings, sProperty.Substring(1), sValue);
        }

        private List<string> ReadLines()
        {
            if (!File.Exists(sIniPath))
                return new List<string>();
            return new List<string>(File.ReadAllText(sIniPath, Encoding.UTF8).Replace("\r\n", "\n").Split('\n'));
        }

        /// <summary>
        /// Finds the line of the key in the section, or -1; nEnd is where the key's value ends, or
        /// where the section ends when the key is not there (-1 when the section is missing).
        /// </summary>
        private static int FindKey(List<string> lines, string sSection, string sKey, out int nEnd)
        {
            bool bInSection = false;
            nEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string sLine = lines[i].Trim();
                if (!lines[i].StartsWith("\t") && sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    if (bInSection)
                        return -1;
                    bInSection = string.Equals(sLine.Substring(1, sLine.Length - 2).Trim(), sSection, StringComparison.OrdinalIgnoreCase);
                    nEnd = bInSection ? i + 1 : nEnd;
                    continue;
                }
                if (!bInSection)
                    continue;
                if (sLine.Length > 0)
                    nEnd = i + 1;
                int nEq = lines[i].IndexOf('=');
                if (lines[i].StartsWith("\t") || nEq < 0 || !string.Equals(lines[i].Substring(0, nEq).Trim(), sKey, StringComparison.OrdinalIgnoreCase))
                    continue;
                nEnd = i + 1;
                while (nEnd < lines.Count && lines[nEnd].StartsWith("\t"))
                    nEnd++;
                return i;
            }
            return -1;
        }

        private string Read(string sSection, string sKey, string sDefault)
        {
            lock (oLock)
            {
                List<string> lines = ReadLines();
                int nEnd;
                int nLine = FindKey(lines, sSection, sKey, out nEnd);
                if (nLine < 0)
                    return sDefault;
                StringBuilder sb = new StringBuilder(lines[nLine].Substring(lines[nLine].IndexOf('=') + 1));
                for (int i = nLine + 1; i < nEnd; i++)
                    sb.Append("\r\n").Append(lines[i].Substring(1));
                string sValue = sb.ToString();
                if (sValue.Length >= 2 && (sValue[0] == '"' || sValue[0] == '\'') && sValue[sValue.Length - 1] == sValue[0])
                    sValue = sValue.Substring(1, sValue.Length - 2);
                return sValue;
            }
        }

        private void Write(string sSection, string sKey, string sValue)
        {
            lock (oLock)
            {
                List<string> lines = ReadLines();
                if (lines.Count > 0 && lines[lines.Count - 1].Length == 0)
                    lines.RemoveAt(lines.Count - 1);
                int nEnd;
                int nLine = FindKey(lines, sSection, sKey, out nEnd);
                if (nLine >= 0)
                    lines.RemoveRange(nLine, nEnd - nLine);
                else if (nEnd < 0)
                {
                    lines.Add("[" + sSection + "]");
                    nEnd = lines.Count;
                }
                if (sValue != null)
                    lines.Insert(nLine >= 0 ? nLine : nEnd, sKey + "=" + sValue.Replace("\r\n", "\n").Replace("\n", "\r\n\t"));
                File.WriteAllText(sIniPath, string.Join("\r\n", lines) + "\r\n", new UTF8Encoding(false));
            }
        }
    }
}

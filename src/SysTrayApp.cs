/*
 * Runs a hidden Windows Forms tray application that polls on a one-shot timer and launches an
 * external command for each new record it finds. Each poll runs, per configured company and per
 * enabled type A, B and C, a search query from that type's stored last ID, advances the ID inside
 * the pipe-and-semicolon company string, and hands every found ID to CheckRunQuery. CheckRunQuery
 * gathers up to ten data query results into {CurDataN} placeholders, fills the command template
 * and starts the process. The same poll reads .CSV files from a watched folder, turns each line
 * into placeholders, launches the CSV command, then moves or deletes the file unless a start
 * failed. A tray menu starts and stops polling, opens the about and settings dialogs, and drives a
 * manual recovery loop; every launch builds its ProcessStartInfo through FillTemplate and
 * BuildStartInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using System.Diagnostics;

namespace LabelCreator
{
    /// <summary>
    /// Used as an invisible form whose only visible part is the tray icon and its context menu.
    /// </summary>
    public class SysTrayApp : Form
    {
        /// <summary>
        /// One-shot timer: AutoReset is false and OnTimerElapsed restarts it at its end, so polls
        /// never overlap and the interval is counted from the end of the previous poll, not from
        /// its start.
        /// </summary>
        System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// This instance initializer can use sIniPath because static fields are initialized before
        /// any instance constructor runs.
        /// </summary>
        Common.Configure config = new Common.Configure(sIniPath);
        static string appName = "LabelCreator";
        /// <summary>
        /// The INI file sits beside the executable and is named after appName; appName is declared
        /// first, so it is already set when this initializer runs.
        /// </summary>
        static string sIniPath = Application.StartupPath + "\\" + appName + ".ini";
        private NotifyIcon trayIcon;
        private ContextMenu trayMenu;
        /// <summary>
        /// Written on the UI thread by the Start and Stop menu items and read on the timer's
        /// thread-pool thread at the end of each poll; volatile keeps that read current.
        /// </summary>
        private volatile bool _requestStop;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Entry for recovery-only runs: when bRecover is true it runs the recovery dialog loop,
        /// and in both cases the process then ends with exit code 1, so no tray icon or timer is
        /// ever created.
        /// </summary>
        public SysTrayApp(bool bRecover)
        {
            if (bRecover)
                Recovery();
            Environment.Exit(1);
        }
        
        /// <summary>
        /// Normal entry: builds the tray menu and icon, then starts the first poll after
        /// config._Interval milliseconds.
        /// </summary>
        public SysTrayApp()
        {
            Common.Log.Write("Start LabelCreator");

            // Create the tray menu.
            trayMenu = new ContextMenu();
            // Items are inserted at explicit positions 0 to 8; a MenuItem whose text is "-" is
            // drawn as a separator line.
            trayMenu.MenuItems.Add(0, new MenuItem("אודות " + appName, new System.EventHandler(OnAbout)));
            trayMenu.MenuItems.Add(1, new MenuItem("-"));
            trayMenu.MenuItems.Add(2, new MenuItem("הגדרות " + appName, new System.EventHandler(OnConfig)));
            trayMenu.MenuItems.Add(3, new MenuItem("שחזור מדבקה", new System.EventHandler(OnRecovery)));
            trayMenu.MenuItems.Add(4, new MenuItem("-"));
            trayMenu.MenuItems.Add(5, new MenuItem("התחל", new System.EventHandler(OnStart)));
            trayMenu.MenuItems.Add(6, new MenuItem("הפסק", new System.EventHandler(OnStop)));
            trayMenu.MenuItems.Add(7, new MenuItem("-"));
            trayMenu.MenuItems.Add(8, new MenuItem("יציאה " + appName, new System.EventHandler(OnExit)));

            // Create a tray icon.
            trayIcon = new NotifyIcon();
            trayIcon.Text = appName;
            // The "on" icon signals active polling; OnStop swaps in the "off" icon.
            trayIcon.Icon = LabelCreator.Properties.Resources.on;

            // Add menu to tray icon and show it.
            trayIcon.ContextMenu = trayMenu;
            trayIcon.Visible = true;

            // config._Interval is converted to an integer millisecond interval; a value that
            // cannot be converted throws here and ends construction.
            _timer.Interval = Convert.ToInt32(config._Interval);
            _timer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
            // With AutoReset false the timer fires once per Start, and OnTimerElapsed calls Start
            // again only when no stop was requested.
            _timer.AutoReset = false;
            _timer.Start();
        }

        /// <summary>
        /// Setting Visible and ShowInTaskbar before base.OnLoad keeps the host form from ever
        /// appearing on screen or in the taskbar.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            Visible = false; // Hide form window.
            ShowInTaskbar = false; // Remove from taskbar.

            base.OnLoad(e);
        }

        /// <summary>
        /// Hiding the icon first removes it from the notification area immediately, since
        /// Environment.Exit ends the process without a normal form shutdown.
        /// </summary>
        private void OnExit(object sender, EventArgs e)
        {
            trayIcon.Visible = false;
            Environment.Exit(1);
        }

        /// <summary>
        /// Clears the stop flag before starting so the poll that follows re-arms itself at its end.
        /// </summary>
        private void OnStart(object sender, EventArgs e)
        {
            _requestStop = false;
            _timer.Start();
            trayIcon.Icon = LabelCreator.Properties.Resources.on;
        }

        /// <summary>
        /// Setting the flag and stopping the timer together covers both cases: a waiting timer is
        /// cancelled, and a poll already running sees the flag and does not restart the timer.
        /// </summary>
        private void OnStop(object sender, EventArgs e)
        {
            _requestStop = true;
            _timer.Stop();
            trayIcon.Icon = LabelCreator.Properties.Resources.off;
        }

        /// <summary>
        /// Looks up an open form named frmAbout so a second copy is not opened; ShowDialog is
        /// modal, so the tray menu is blocked until the dialog closes.
        /// </summary>
        private void OnAbout(object sender, EventArgs e)
        {
            frmAbout frm = Application.OpenForms["frmAbout"] as frmAbout;
            if (frm == null)
            {
                frmAbout frmx = new frmAbout();
                frmx.ShowDialog();
            }

        }

        /// <summary>
        /// Manual reprint loop: shows frmRecover repeatedly while the form reports bNoClose.
        /// Returns false on cancel, on a missing application path, on a disabled type or on a
        /// failed recover procedure, and true when the loop ends after an OK with bNoClose false.
        /// </summary>
        private bool Recovery()
        {
            bool bHaveWork = true;

            // bHaveWork is refreshed from each OK'd dialog, so the user can reprint several times
            // without reopening the menu.
            while (bHaveWork)
            {
                frmRecover frm = new frmRecover();
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Read before the work runs, so even a failing request decides whether the
                    // next dialog appears only if the method does not return early.
                    bHaveWork = frm.bNoClose;

                    string sFileName = "";
                    // Types 1 to 3 select the A, B or C application template; any other type
                    // leaves sFileName empty.
                    if (frm.nType == 1)
                        sFileName = config._ExpressApp;
                    if (frm.nType == 2)
                        sFileName = config._ExpressAppB;
                    if (frm.nType == 3)
                        sFileName = config._ExpressAppC;

                    //מקרה מיוחד של שאילתא ריצה
                    if (frm.nType == 4)
                    {
                        // Type 4 needs no application path or type check and goes straight to a
                        // named recover query; continue then re-tests bHaveWork for another
                        // dialog.
                        if (!RunRecoverProcedure(frm.sQueryName, frm.sDBName, frm.sVars, frm.nCnt))
                            return false;
                        continue;
                    }

                    // An empty path for the chosen type ends the whole loop with a message, not
                    // just this request.
                    if (sFileName.Length == 0)
                    {
                        MessageBox.Show("לא מוגדר נתיב יישום אקספרס");
                        return false;
                    }

                    // A type whose polling flag is "0" in the configuration is refused for
                    // recovery as well.
                    if (((frm.nType == 1) && (config._UseAQuery == "0")) || 
                        ((frm.nType == 2) && (config._UseBQuery == "0")) || 
                        ((frm.nType == 3) && (config._UseCQuery == "0"))
                    )
                    {
                        MessageBox.Show("לא מוגדר שימוש במסלול מסוג הנבחר");
                        return false;
                    }

                    string number = frm.sNumber;
                    string toNumber = frm.sToNumber;
                    // A non-empty "to" number means a range. Both ends go through Convert.ToInt32,
                    // which throws on non-numeric text; there is no try block here, so that
                    // exception leaves Recovery.
                    if (toNumber.Length > 0)
                    {
                        int nFrom = Convert.ToInt32(number);
                        int nTo = Convert.ToInt32(toNumber);
                        // Only a positive, ascending range is reprinted. For example 100 to 103
                        // calls CheckRunQuery for 100, 101, 102 and 103, while 0 to 5 or 7 to 3
                        // reprints nothing and shows no message.
                        if (nFrom > 0 && nTo >0 && nFrom <=  nTo)
                        {
                            for (int i =nFrom ; i <= nTo; i++)
				CheckRunQuery(i.ToString(), sFileName, frm.nType, frm.sDBName, frm.nCnt);
                        }
                    }
                    else
                        CheckRunQuery(number, sFileName, frm.nType, frm.sDBName, frm.nCnt);
                }
                else
                {
                    // Cancel or close ends recovery and reports false.
                    bHaveWork = false;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The menu handler ignores Recovery's result; failures are already shown in message boxes
        /// or the log.
        /// </summary>
        private void OnRecovery(object sender, EventArgs e)
        {
            Recovery();
        }

        /// <summary>
        /// Opens settings modally unless a form named ConfigForm is already open.
        /// </summary>
        private void OnConfig(object sender, EventArgs e)
        {
            ConfigForm frm = Application.OpenForms["ConfigForm"] as ConfigForm;
            if (frm == null)
            {
                ConfigForm frmx = new ConfigForm();
                frmx.ShowDialog();
            }
        }

        /// <summary>
        /// config._Companies holds entries separated by '|', each split by ';' into name, code, A
        /// last ID, B last ID and C last ID. This returns field 1 for the first entry whose name
        /// matches sDBName case-insensitively, or "" when none matches.
        /// </summary>
        private string GetDBCodeByName(string sDBName)
        {
            string sCompanies = config._Companies;
            // RemoveEmptyEntries skips empty pieces such as the leading '|' that the
            // Set*LastIdByDBName methods write.
            string[] sList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curComp in sList)
            {
                // A matching entry must have at least two fields, or reading sCompDef[1] throws.
                string[] sCompDef = curComp.Split(";".ToCharArray());
                if (sCompDef[0].ToUpper() == sDBName.ToUpper())
                    return sCompDef[1];
            }
            return "";
        }

        /// <summary>
        /// config._Users holds '|'-separated entries of Windows user, ERP user and printer. Returns
        /// the printer of the entry whose first field matches the current Windows user
        /// case-insensitively, or "" when the entry has no printer field or no entry matches.
        /// </summary>
        private string GetPrinterByWinName()
        {
            string sWinUser = Environment.UserName;
            string sUsers = config._Users;
            string[] sList = sUsers.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curUser in sList)
            {
                string[] sUserDef = curUser.Split(";".ToCharArray());
                if (sUserDef[0].ToUpper() == sWinUser.ToUpper())
                    if (sUserDef.Length > 2)
                        return sUserDef[2];
                    else
                        return "";

            }
            return "";
        }

        /// <summary>
        /// Same lookup as GetPrinterByWinName but returns field 1, the ERP user. Unlike the printer
        /// lookup, when no entry matches the current Windows user it falls back to the ERP user of
        /// the first entry.
        /// </summary>
        private string GetErpUserByWinName()
        {
            string sWinUser = Environment.UserName;
            string sUsers = config._Users;
            string[] sList = sUsers.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curUser in sList)
            {
                string[] sUserDef = curUser.Split(";".ToCharArray());
                if (sUserDef[0].ToUpper() == sWinUser.ToUpper())
                    if (sUserDef.Length > 1)
                        return sUserDef[1];
                    else
                        return "";
            }

            //ERP מוגדר כברירת מחדל, אם אין הגדרה ליוזר רשת
            if (sList.Length > 0)
            {
                // Example: with _Users "alice;E1;P1|bob;E2" and Windows user carol, no entry
                // matches and E1 is returned.
                string[] sFirstDef = sList[0].Split(";".ToCharArray());
                if (sFirstDef.Length > 1)
                    return sFirstDef[1];
            }
            return "";
        }

        /// <summary>
        /// Rewrites field 2, the A last ID, of the matching company and stores the rebuilt string
        /// back into config._Companies. The B and C setters below do the same for fields 3 and 4. A
        /// matching entry needs at least three fields, or the assignment throws.
        /// </summary>
        private void SetALastIdByDBName(string sDBName,string sLastID)
        {
            Common.Log.Write("SetLastIdByDBName : " + sDBName +"-"+sLastID);
            string sCompanies = config._Companies;
            string[] sList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string sTotal = "";
            foreach (string curComp in sList)
            {
                string sNewComp = curComp;
                string[] sCompDef = curComp.Split(";".ToCharArray());
                if (sCompDef[0].ToUpper() == sDBName.ToUpper())
                {
                    sCompDef[2] = sLastID;
                    sNewComp = String.Join(";", sCompDef);
                }
                // Every entry, including the first, is prefixed with '|'. Example:
                // "DB1;01;5;7;9|DB2;02;3;4;6" with DB2 and 10 becomes
                // "|DB1;01;5;7;9|DB2;02;10;4;6"; readers split with RemoveEmptyEntries, so the
                // leading '|' is harmless.
                sTotal = sTotal + "|" + sNewComp;
            }
            // With no company entries, sTotal stays "" and _Companies is set to "".
            config._Companies=sTotal;
        }

        /// <summary>
        /// Same rebuild as SetALastIdByDBName, writing field 3, the B last ID.
        /// </summary>
        private void SetBLastIdByDBName(string sDBName, string sLastID)
        {
            string sCompanies = config._Companies;
            string[] sList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string sTotal = "";
            foreach (string curComp in sList)
            {
                string sNewComp = curComp;
                string[] sCompDef = curComp.Split(";".ToCharArray());
                if (sCompDef[0].ToUpper() == sDBName.ToUpper())
                {
                    sCompDef[3] = sLastID;
                    sNewComp = String.Join(";", sCompDef);
                }
                sTotal = sTotal + "|" + sNewComp;
            }
            config._Companies = sTotal;
        }

        /// <summary>
        /// Same rebuild as SetALastIdByDBName, writing field 4, the C last ID.
        /// </summary>
        private void SetCLastIdByDBName(string sDBName, string sLastID)
        {
            string sCompanies = config._Companies;
            string[] sList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string sTotal = "";
            foreach (string curComp in sList)
            {
                string sNewComp = curComp;
                string[] sCompDef = curComp.Split(";".ToCharArray());
                if (sCompDef[0].ToUpper() == sDBName.ToUpper())
                {
                    sCompDef[4] = sLastID;
                    sNewComp = String.Join(";", sCompDef);
                }
                sTotal = sTotal + "|" + sNewComp;
            }
            config._Companies = sTotal;
        }

        /// <summary>
        /// Reads field 2, the A last ID, of the matching company, or "" when none matches; the B
        /// and C getters read fields 3 and 4.
        /// </summary>
        private string GetALastIDByDBName(string sDBName)
        {
            string sCompanies = config._Companies;
            string[] sList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curComp in sList)
            {
                string[] sCompDef = curComp.Split(";".ToCharArray());
                if (sCompDef[0].ToUpper() == sDBName.ToUpper())
                    return sCompDef[2];
            }
            return "";
        }

        private string GetBLastIDByDBName(string sDBName)
        {
            string sCompanies = config._Companies;
            string[] sList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curComp in sList)
            {
                string[] sCompDef = curComp.Split(";".ToCharArray());
                if (sCompDef[0].ToUpper() == sDBName.ToUpper())
                    return sCompDef[3];
            }
            return "";
        }

        private string GetCLastIDByDBName(string sDBName)
        {
            string sCompanies = config._Companies;
            string[] sList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curComp in sList)
            {
                string[] sCompDef = curComp.Split(";".ToCharArray());
                if (sCompDef[0].ToUpper() == sDBName.ToUpper())
                    return sCompDef[4];
            }
            return "";
        }

        /// <summary>
        /// Replaces every placeholder key in the template with its value, case-insensitively and in
        /// list order. Keys such as "{CurData1}" hold no regex quantifier syntax, so they match
        /// literally, and the closing brace keeps "{CurData1}" from matching inside "{CurData10}".
        /// </summary>
        private static string FillTemplate(string sTemplate, List<KeyValuePair<string, string>> values)
        {
            foreach (KeyValuePair<string, string> v in values)
            {
                string sValue = v.Value ?? "";
                // A MatchEvaluator is used instead of a replacement string, so '$' in a value is
                // inserted as-is and not read as a group reference. A null value becomes "".
                sTemplate = Regex.Replace(sTemplate, v.Key, m => sValue, RegexOptions.IgnoreCase);
            }
            return sTemplate;
        }

        /// <summary>
        /// Wraps one argument in double quotes so the Windows argument parser reads it back
        /// unchanged. Backslashes are counted and only written once the next character shows
        /// whether they precede a quote.
        /// </summary>
        private static string QuoteArgument(string arg)
        {
            StringBuilder sb = new StringBuilder("\"");
            int nBackslashes = 0;
            foreach (char c in arg)
            {
                // Backslashes are held back because their number must be doubled when a quote
                // follows them.
                if (c == '\\')
                {
                    nBackslashes++;
                    continue;
                }
                if (c == '"')
                {
                    // Before an embedded quote, n backslashes become 2n+1: 2n for the literal
                    // backslashes plus one escaping the quote. Example: a"b becomes "a\"b".
                    sb.Append('\\', nBackslashes * 2 + 1);
                    sb.Append('"');
                }
                else
                {
                    // Backslashes not followed by a quote are literal and written unchanged.
                    sb.Append('\\', nBackslashes);
                    sb.Append(c);
                }
                nBackslashes = 0;
            }
            // Trailing backslashes are doubled so they do not escape the closing quote. Example:
            // C:\dir\ becomes "C:\dir\\".
            sb.Append('\\', nBackslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// Splits the template into arguments before filling placeholders, so a substituted value
        /// containing spaces or quotes stays a single argument. Token 0, filled, becomes the
        /// program to start.
        /// </summary>
        private static ProcessStartInfo BuildStartInfo(string sTemplate, List<KeyValuePair<string, string>> values)
        {
            string[] args = Common.Global.CommandLineToArgs(sTemplate);
            ProcessStartInfo psi = new ProcessStartInfo(FillTemplate(args[0], values));
            for (int i = 1; i < args.Length; i++)
            {
                // Every argument after the first is filled, quoted and followed by a space, so
                // Arguments always ends with a trailing space.
                psi.Arguments = psi.Arguments + QuoteArgument(FillTemplate(args[i], values)) + " ";
            }
            return psi;
        }

        /// <summary>
        /// Runs a named recover definition: a '|'-separated string whose fields are used as 0 the
        /// query, 2 the command template, 3 hide, 4 wait, 6 ask, 7 the results-form syntax, 8
        /// no-repeat, 11 empty check and 12 skip-query. Data records are '|'-separated and their
        /// fields ','-separated. Returns false on a query error or exception, and true otherwise,
        /// including when the user cancels or the result is empty.
        /// </summary>
        private bool RunRecoverProcedure(string sQueryName, string sDBName, string sVars,int nCnt)
        {
            string sError = "";
            List<string> dataList = new List<string>();
            string sData = "";
            string sFileName = "";
            try
            {
                string sRecoverProc = config.GetRecoverQuery(sQueryName);
                string[] sRecoverDef = sRecoverProc.Split("|".ToCharArray());
                // Fields 0, 2, 3 and 4 are read without a length check, so a definition needs at
                // least five fields; a shorter one throws and is logged by the catch below.
                string sCommand = sRecoverDef[2];

                //האם נרצה להפעיל שאילתא מארסה או לבחור נתונים בעצמנו
                bool NoGetData = (sRecoverDef.Length > 12 && sRecoverDef[12] == "1");

                if (!NoGetData)
                {
                    sData = Common.DBUtility.RunRecoverQuery(sDBName, sRecoverDef[0], sVars, ref sError);
                    if (sError.Length > 0)
                    {
                        MessageBox.Show("שאילתת השחזור נכשלה : " + sError);
                        return false;
                    }
                }
                else
                {
                    // With skip-query set, sVars itself becomes one record. Example: "A|B" turns
                    // into "A,B", giving {CurData1}=A and {CurData2}=B.
                    sData = sVars.Replace("|", ",");
                }

                // The empty-result check runs only when the definition has at least 12 fields.
                if (sData.Length == 0 && sRecoverDef.Length >= 12 &&  sRecoverDef[11] == "1")
                {
                    MessageBox.Show("תוצאות השאילתא ריקות");
                    return true;
                }

                //האם יש בחירה
                bool bAsk = false;
                // Field 6 is read only when there are at least eight fields, because the ask path
                // also needs field 7.
                if (sRecoverDef.Count() > 7)
                    bAsk = Convert.ToInt32(sRecoverDef[6]) == 1;
                if (bAsk)
                {
                    string sSyntax = sRecoverDef[7];
                    // The user chooses from the query rows; the form's _Res replaces sData, and
                    // cancelling ends the run without launching anything.
                    frmQueryResults frmQueryR = new frmQueryResults(sSyntax, sData);
                    DialogResult drQuery = frmQueryR.ShowDialog();
                    if (drQuery == DialogResult.OK)
                    {
                        sData = frmQueryR._Res;
                    }
                    else
                    {
                        return true;
                    }
                }

                // When this flag is set, the count is passed as {Copies} to every record, and nCnt
                // is set to 1, so each record starts the program once.
                bool bNoRepeateResults = false;
                // Field 8 is read only when at least nine fields exist; otherwise every record is
                // launched nCnt times.
                if (sRecoverDef.Count() > 8)
                    bNoRepeateResults = (Convert.ToInt32(sRecoverDef[8]) == 1);
                // Taken before the loop because nCnt may be set to 1 inside it. Example: nCnt 3
                // with the flag set starts each record once with {Copies}=3; without it, each
                // record starts three times.
                int nCopies = nCnt;

                //אנחנו עבור כל רשומה 
                string[] resAll = sData.Split("|".ToCharArray());
                // An empty sData still yields one empty record, so when field 11 is not set a
                // single command runs with {CurData1} empty.
                foreach (string curRes in resAll)
                {
                    string[] sDataSplitted = curRes.Split(",".ToCharArray());
                    List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
                    for (int i = 0; i < sDataSplitted.Count(); i++)
                    {
                        values.Add(new KeyValuePair<string, string>("{CurData" + (i + 1).ToString() + "}", sDataSplitted[i]));
                    }
                    values.Add(new KeyValuePair<string, string>("{Company}", GetDBCodeByName(sDBName)));
                    string sWinUser = Environment.UserName;
                    values.Add(new KeyValuePair<string, string>("{WinUser}", sWinUser));
                    string sERPUser = GetErpUserByWinName();
                    values.Add(new KeyValuePair<string, string>("{ErpUser}", sERPUser));
                    string sUserPrinter = GetPrinterByWinName();
                    values.Add(new KeyValuePair<string, string>("{UserPrinter}", sUserPrinter));

                    if (bNoRepeateResults)
                    {
                        values.Add(new KeyValuePair<string, string>("{Copies}", nCopies.ToString()));
                        nCnt = 1;
                    }

                    // The filled template is kept only for the log lines; the process itself is
                    // built from the per-argument split in BuildStartInfo.
                    sFileName = FillTemplate(sCommand, values);
                    ProcessStartInfo psiIn = BuildStartInfo(sCommand, values);
                    if (sRecoverDef[3] == "1")
                        psiIn.WindowStyle = ProcessWindowStyle.Hidden;
                    else
                        psiIn.WindowStyle = ProcessWindowStyle.Normal;

                    Common.Log.Write("Run Recover App : " + sFileName);
                    for (int i = 0; i < nCnt; i++)
                    {
                        using (Process p = Process.Start(psiIn))
                        {
                            // With wait set, each copy finishes before the next starts; otherwise
                            // all copies are started at once.
                            if (sRecoverDef[4] == "1")
                                p.WaitForExit();
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                // sFileName holds the last filled command, or "" when the failure came before any
                // record was filled.
                Common.Log.Write("הפעלת היישום נכשלה : " + sFileName + " : " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Launches the application template for one record ID. nCnt below zero, the default used
        /// by polling, means an automatic print with an optional confirmation and a single copy;
        /// recovery passes its own count, which skips the question. Returns false when a data query
        /// fails or an exception is caught, and true otherwise, including when the user declines.
        /// </summary>
        private bool CheckRunQuery(string sLastID, string sFileName, int nType, string DBName, int nCnt=-1)
        {
            string sError = "";
            List<string> dataList = new List<string>();
            string sData = "";
            try
            {
                // Data queries 1 to 10 of this type each run against sLastID; those whose use flag
                // is "0" are skipped.
                for (int i = 1; i <= 10; i++)
                {
                    if (config.GetUseDataQuery(i.ToString(), nType) == "0")
                        continue;
                    // The first query error logs and aborts, so no partial label is printed.
                    sData = Common.DBUtility.RunDataQuery(sLastID, config.GetDataQuery(i.ToString(), nType), ref sError,DBName);
                    if (sError.Length > 0)
                    {
                        Common.Log.Write(sError);
                        return false;
                    }
                    dataList.Add(sData);
                }

                List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
                // Placeholders are numbered by position among the queries that ran, not by query
                // number. Example: with only queries 1 and 3 enabled, {CurData1} is query 1's
                // result and {CurData2} is query 3's.
                for (int i = 1; i <= dataList.Count; i++)
                {
                    values.Add(new KeyValuePair<string, string>("{CurData" + i.ToString() + "}", dataList[i - 1]));
                }

                values.Add(new KeyValuePair<string, string>("{Company}", GetDBCodeByName(DBName)));
                string sWinUser = Environment.UserName;
                values.Add(new KeyValuePair<string, string>("{WinUser}", sWinUser));
                string sERPUser = GetErpUserByWinName();
                values.Add(new KeyValuePair<string, string>("{ErpUser}", sERPUser));
                string sUserPrinter = GetPrinterByWinName();
                values.Add(new KeyValuePair<string, string>("{UserPrinter}", sUserPrinter));

                string sTemplate = sFileName;
                sFileName = FillTemplate(sTemplate, values);
                ProcessStartInfo psiIn = BuildStartInfo(sTemplate, values);

                // Types other than 1 to 3 keep the ProcessStartInfo default window style.
                switch (nType)
                {
                    case 1:
                        if (config._Hideapp == "1")
                            psiIn.WindowStyle = ProcessWindowStyle.Hidden;
                        else
                            psiIn.WindowStyle = ProcessWindowStyle.Normal;
                    break;
                    
                    case 2:
                        if (config._HideappB == "1")
                            psiIn.WindowStyle = ProcessWindowStyle.Hidden;
                        else
                            psiIn.WindowStyle = ProcessWindowStyle.Normal;
                        break;

                    case 3:
                        if (config._HideappC == "1")
                            psiIn.WindowStyle = ProcessWindowStyle.Hidden;
                        else
                            psiIn.WindowStyle = ProcessWindowStyle.Normal;
                        break;
                }

                // The confirmation shows the built argument string; answering No skips this record
                // and still returns true.
                if (nCnt < 0)
                {
		    if (((nType == 1) && (config._QuestA == "1")) ||
					((nType == 2) && (config._QuestB == "1")) ||
					((nType == 3) && (config._QuestC == "1")))
		    {
		                    DialogResult result = MessageBox.Show("האם להדפיס מדבקה עבור :" + '\r' + '\n' + '\r' + '\n' + psiIn.Arguments, "הדפסת מדבקות",
		                                              MessageBoxButtons.YesNo);
		                    if (result == DialogResult.No)
		                        return true;
		    }
                    // Automatic prints always start exactly one copy.
                    nCnt = 1;
                }

                for (int i = 0; i < nCnt; i++)
                {
                    using (Process p = Process.Start(psiIn))
                    {
                        // Per-type wait flag: when set, each started process must exit before the
                        // next copy or record is launched.
                        if (((nType == 3) && (config._WaitC == "1")) ||
                             ((nType == 2) && (config._WaitB == "1"))||
                             ((nType == 1) && (config._WaitA == "1")))
                            p.WaitForExit();
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Common.Log.Write("הפעלת היישום נכשלה : " + sFileName + " : " + ex.Message);
                return false;
            }

        }

        /// <summary>
        /// One polling pass for a type and database: searches for IDs after the stored last ID,
        /// advances that last ID to the final ID returned, then prints each ID through
        /// CheckRunQuery. Returns false when nothing is found, on error, or when no application
        /// path is set.
        /// </summary>
        private bool Procedure(int nType,string DBName)
        {
            string sError = "";
            try
            {
                List<string> dataList = null;
                switch (nType)
                {
                    case 1:
                        // Type 1 uses the A last ID and _SearchQuery, type 2 the B ones, type 3
                        // the C ones.
                        dataList = Common.DBUtility.RunSearchQuery(GetALastIDByDBName(DBName), config._SearchQuery, ref sError,DBName,"");
                        break;
                    case 2:
                        dataList = Common.DBUtility.RunSearchQuery(GetBLastIDByDBName(DBName), config._SearchQueryB, ref sError, DBName,"");
                        break;
                    case 3:
                        dataList = Common.DBUtility.RunSearchQuery(GetCLastIDByDBName(DBName), config._SearchQueryC, ref sError, DBName,"");
                        break;
                }
                
                // An empty result also writes sError to the log, which is then an empty line.
                if ((dataList.Count == 0) || (sError.Length > 0))
                {
                    Common.Log.Write(sError);
                    return false;
                }

                string sFileName = "";
                switch (nType)
                {
                    case 1:
                        // The last ID is advanced before any launch, so the next poll searches
                        // after this batch whatever CheckRunQuery returns for each ID.
                        SetALastIdByDBName(DBName, dataList[dataList.Count - 1]);
                        sFileName = config._ExpressApp;
                         break;

                    case 2:
                        SetBLastIdByDBName(DBName, dataList[dataList.Count - 1]);
                        sFileName = config._ExpressAppB;
                        break;

                    case 3:
                        SetCLastIdByDBName(DBName, dataList[dataList.Count - 1]);
                        sFileName = config._ExpressAppC;
                        break;
                }

                if (sFileName.Length == 0)
                {
                    Common.Log.Write("לא מוגדר נתיב יישום אקספרס");
                    return false;
                }

                // Each ID is printed with the default nCnt, so per-type confirmation applies and
                // each starts once; individual failures are only logged inside CheckRunQuery.
                foreach (string sDataID in dataList)
                {
                    CheckRunQuery(sDataID, sFileName,nType , DBName);
                }
               return true;
            }
            catch (Exception ex)
            {
                Common.Log.Write(" : הליך מסד נתונים נכשל"+ ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Runs on a thread-pool thread each time the one-shot timer fires. Database polling comes
        /// first, then the CSV folder, and the timer is re-armed only at the very end.
        /// </summary>
        private void OnTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // With no companies configured, each enabled type is polled once with an empty
            // database name.
            if (config._Companies.Length == 0)
            {
                if (config._UseAQuery == "1")
                    Procedure(1,"");

                if (config._UseBQuery == "1")
                    Procedure(2, "");

                if (config._UseCQuery == "1")
                    Procedure(3, "");
            }
            else
            {
                string sCompanies = config._Companies;
                string[] sList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                // Each company's name, field 0, is polled for every enabled type in A, B, C order.
                foreach (string curComp in sList)
                {
                    string[] sCompDef = curComp.Split(";".ToCharArray());
                    if (config._UseAQuery == "1")
                        Procedure(1, sCompDef[0]);

                    if (config._UseBQuery == "1")
                        Procedure(2, sCompDef[0]);

                    if (config._UseCQuery == "1")
                        Procedure(3, sCompDef[0]);
                }
            }


            // CSV mode: every .csv file in the search folder is processed line by line; each line
            // is one label command.
            if (config._CSVSearch == "1")
            {
                string sCommand = config._CSVCommand;
                if (Directory.Exists(config._CSVFolderSearch))
                {
                    string[] CurrentDirFileNames = Directory.GetFiles(config._CSVFolderSearch);
                    foreach (string curFile in CurrentDirFileNames)
                    {

                        // Extensions are compared in upper case, so .csv, .CSV and .Csv all match;
                        // other files are left untouched.
                        if (Path.GetExtension(curFile).ToUpper() == ".CSV")
                        {
                            try
                            {
                                Common.Log.Write("Found file : " + curFile);
                                bool bStartFailed = false;

                                // The reader is closed at the end of this using block, before the
                                // file is moved or deleted below, because an open file cannot be
                                // moved or deleted.
                                using (StreamReader stream = new StreamReader(curFile))
                                {
                                    string line;
                                    while ((line = stream.ReadLine()) != null)
                                    {
                                        Common.Log.Write("Current line in csv file : " + line);
                                        string sTemplate = config._CSVCommand;
                                        List<KeyValuePair<string, string>> values = new List<KeyValuePair<string, string>>();
                                        // Every character of _CSVSep acts as a separator. CSV
                                        // lines get no {Company} placeholder, only the line's
                                        // fields and the user values.
                                        string[] lineData = line.Split(config._CSVSep.ToCharArray());
                                        for (int i = 1; i <= lineData.Length; i++)
                                        {
                                            string sCurData = lineData[i-1];
                                            // When enabled, every occurrence of _CSVChar is
                                            // removed from each field, for example a quote
                                            // character around values.
                                            if (config._CSVDelete == "1")
                                            {
                                                sCurData = sCurData.Replace(config._CSVChar, "");
                                            }
                                            values.Add(new KeyValuePair<string, string>("{CurData" + i.ToString() + "}", sCurData));
                                        }

                                        string sWinUser = Environment.UserName;
                                        values.Add(new KeyValuePair<string, string>("{WinUser}", sWinUser));
                                        string sERPUser = GetErpUserByWinName();
                                        values.Add(new KeyValuePair<string, string>("{ErpUser}", sERPUser));
                                        string sUserPrinter = GetPrinterByWinName();
                                        values.Add(new KeyValuePair<string, string>("{UserPrinter}", sUserPrinter));

                                        sCommand = FillTemplate(sTemplate, values);
                                        ProcessStartInfo psiIn = BuildStartInfo(sTemplate, values);
                                        if (config._CSVHide == "1")
                                            psiIn.WindowStyle = ProcessWindowStyle.Hidden;
                                        else
                                            psiIn.WindowStyle = ProcessWindowStyle.Normal;

					// _CSVParameter is a 1-based column holding the copy count. Example: parameter
					// 3 and line "A;B;4" give four copies; an out-of-range column or an empty cell
					// keeps 1, and non-numeric cell text falls back to 1. A non-numeric
					// _CSVParameter throws out to the file-level catch.
					int nCsvCnt = 1;
					if (config._CSVParameter != "")
					{
						int nParam = Convert.ToInt32(config._CSVParameter);
						if (((nParam > 0) && (nParam <= lineData.Length))
						    && (lineData[nParam-1] != "")) {
							try {
								nCsvCnt = Convert.ToInt32(lineData[nParam - 1]);
							}
							catch (Exception) {
								    nCsvCnt = 1;
							}
						    }
					}
				    
                                        if (config._CSVQuest == "1")
                                        {
                                            DialogResult result = MessageBox.Show("האם להדפיס מדבקה עבור :"+ '\r'+'\n'+'\r'+'\n'+ psiIn.Arguments , "הדפסת מדבקות",
                                                                           MessageBoxButtons.YesNo);
                                            // A declined line is skipped without marking the file
                                            // as failed, so the file is still moved or deleted.
                                            if (result == DialogResult.No)
                                                continue;
                                        }
                                        try
                                        {
					    // A failed start stops the remaining copies of this line, marks the file,
					    // and processing continues with the next line.
					    for(int nCnt=0;nCnt<nCsvCnt;nCnt++)
					    {
						using (Process p = Process.Start(psiIn))
						{
						    if (config._CSVWait == "1")
							p.WaitForExit();
						}
					    }
                                        }
                                        catch (Exception ex)
                                        {
                                            Common.Log.Write("הפעלת היישום נכשלה : " + sCommand + " : " + ex.Message);
                                            bStartFailed = true;
                                        }
                                    }

                                }

                                // A file with a failed start is kept for the next poll.
                                if (bStartFailed)
                                    continue;

                                // After a fully started file it is moved to _CSVFolderAfter when
                                // the move flag is set, otherwise deleted, so it is not read again
                                // on the next poll.
                                if (config._CSVMove == "1")
                                {
                                    string folderName = Path.Combine(config._CSVFolderAfter, Path.GetFileName(curFile));
                                    if (System.IO.File.Exists(folderName))
                                    {
                                        // A name clash in the target folder gets a millisecond
                                        // timestamp suffix, for example
                                        // report_20240101T120000123.csv.
                                        folderName = System.IO.Path.Combine(config._CSVFolderAfter, Path.GetFileNameWithoutExtension(curFile) + "_" + DateTime.Now.ToString("yyyyMMddTHHmmssfff") + ".csv");
                                    }
                                    System.IO.File.Move(curFile, folderName);
                                }
                                else
                                {
                                    System.IO.File.Delete(curFile);
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any other failure for this file, such as a read error, a move
                                // error or a bad _CSVParameter, is logged and the loop moves on to
                                // the next file; the file stays in place.
                                Common.Log.Write("טיפול בקובץ נכשל : " + curFile + " : " + ex.Message);
                            }
                        }
                    }
                }
            }


            // Re-arming only here keeps polls sequential; after OnStop the flag prevents the
            // restart.
            if (_requestStop == false)
                _timer.Start();
        }

        private void SysTrayApp_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer component container when disposing from code, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout for the host form; it sets the size, the name and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SysTrayApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "SysTrayApp";
            this.Text = "SysTrayApp";
            this.Load += new System.EventHandler(this.SysTrayApp_Load);
            this.ResumeLayout(false);

        }

    }
}

/*
 * Loads the settings from LabelCreator.ini beside the executable into a tabbed dialog, lets the
 * user edit and test them, and stores them back through the same Common.Configure object.
 * ConfigForm_Load calls LoadSettings, which fills every tab and builds ten query pages for each of
 * the three routes. OK and Apply call SaveSettings, which reads the controls back and also
 * installs or removes the startup shortcut. Companies and users sit in ListViews as rows and are
 * packed on save into '|'-separated records of ';'-separated fields. The test buttons substitute
 * placeholders into a command line, quote each argument with QuoteArgument and start the process.
 * Removing and importing recovery queries change config at once rather than waiting for
 * SaveSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IWshRuntimeLibrary;
using Common;
using System.Diagnostics;
using LabelCreator;

namespace LabelCreator
{
    public partial class ConfigForm : Form
    {
	    /// <summary>
	    /// The ini path is fixed to the application folder, so every Windows account using the same
	    /// install reads and writes one settings file.
	    /// </summary>
	    private static string sIniPath = Application.StartupPath + "\\LabelCreator.ini";
        /// <summary>
        /// Every load and save in this form goes through this one instance. Values set on it by
        /// SaveSettings, btnRemQuery_Click and btnImport_Click are what later readers such as
        /// GetDBCodeByName and btnSearch_Click see.
        /// </summary>
        private Common.Configure config = new Common.Configure(sIniPath);
        /// <summary>
        /// Index into lstQuerys of the query whose details the read-only boxes show; -1 means none.
        /// SaveLastSelectedItem falls back to it when no row is currently selected.
        /// </summary>
        private int nLastSelectedItem=-1;
        /// <summary>
        /// Stays true until LoadRecoverySettings finishes filling lstQuerys. While it is set,
        /// lstQuerys_SelectedIndexChanged does nothing, so selecting the first query during load
        /// does not run SaveLastSelectedItem.
        /// </summary>
        private bool bLoad=true;

        public ConfigForm()
        {
            InitializeComponent();
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            // LoadSettings also creates the thirty query tab pages, so it must run only once per
            // form instance. A second run would append pages that SaveSettings, which reads
            // positions 0 to 9, never visits.
            LoadSettings();
            // Shows the Windows account name that GetErpUserByWinName and GetPrinterByWinName
            // compare with the first field of each user record.
            lblCurUser.Text = "Current WinUser : "+System.Environment.UserName;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saving happens before Close, so the values are in config by the time the form is
            // gone. Cancel closes without this step and leaves config as it was loaded.
            SaveSettings();
            Close();
        }

        /// <summary>
        /// Copies the CSV tab's values from config into its controls. Flags are stored as the
        /// strings "1" and "0" and compared with "1", so an empty or missing value reads as
        /// unchecked.
        /// </summary>
        private void LoadCSVSettings()
        {
            chkCSVSearch.Checked = (config._CSVSearch == "1");
            txtFolderSearch.Text = config._CSVFolderSearch;
            txtFileName.Text = config._CSVFileName;
            // Only "0" selects delete. Any other stored value, including an empty one, selects
            // move.
            rdoDelete.Checked = (config._CSVMove == "0");
            rdoMove.Checked = (!rdoDelete.Checked);
            txtFolderAfter.Text = config._CSVFolderAfter;
            // This is set directly because rdoMove_CheckedChanged fires only when the checked
            // state actually changes, which may not happen during load.
            txtFolderAfter.Enabled = rdoMove.Checked;
            txtParameter.Text = config._CSVParameter;
            txtSep.Text = config._CSVSep;
            // chkDelete starts checked in the designer. chkDelete_CheckedChanged therefore runs
            // here only when config holds something other than "1", and that run disables txtChar.
            // With "1", txtChar keeps its default enabled state.
            chkDelete.Checked = (config._CSVDelete=="1");
            txtChar.Text = config._CSVChar;
            txtCSVCommand.Text = config._CSVCommand;
            chkCSVHide.Checked = (config._CSVHide=="1");
            chkCSVWait.Checked = (config._CSVWait=="1");
            chkCSVQuest.Checked = (config._CSVQuest=="1");
            // This is set explicitly because no CheckedChanged event fires when the stored flag
            // matches the checkbox's current state, and the group would then keep its designer
            // state.
            grCSV.Enabled = chkCSVSearch.Checked;
        }

        /// <summary>
        /// Mirrors LoadCSVSettings and writes each control back to config with the same "1"/"0"
        /// convention.
        /// </summary>
        private void SaveCSVSettings()
        {
            config._CSVSearch = (chkCSVSearch.Checked ? "1" : "0");
            config._CSVFolderSearch = txtFolderSearch.Text;
            config._CSVFileName = txtFileName.Text;
            // rdoDelete alone decides the value. If neither radio is checked the stored value is
            // "1", which LoadCSVSettings reads back as move.
            config._CSVMove = (rdoDelete.Checked ? "0" : "1");
            config._CSVFolderAfter = txtFolderAfter.Text;
            config._CSVParameter = txtParameter.Text;
            config._CSVSep = txtSep.Text;
            config._CSVDelete = (chkDelete.Checked ? "1" : "0");
            config._CSVChar = txtChar.Text;
            // The command is stored wrapped in double quotes, as the three route commands are in
            // SaveSettings.
            config._CSVCommand = "\""+txtCSVCommand.Text+"\"";
            config._CSVHide = (chkCSVHide.Checked ? "1" : "0");
            config._CSVWait = (chkCSVWait.Checked ? "1" : "0");
            config._CSVQuest = (chkCSVQuest.Checked ? "1" : "0");
        }

        /// <summary>
        /// Rebuilds lstQuerys from config._RecoverQueries, a '|'-separated list of query names.
        /// Empty names, such as those produced by a leading, trailing or doubled '|', are skipped.
        /// </summary>
        private void LoadRecoverySettings()
        {
            lstQuerys.Items.Clear();

            string sRecoveryQueries = config._RecoverQueries;
            string[] QueryNames = sRecoveryQueries.Split('|');
            foreach(string sName in QueryNames)
            {
                if (sName.Length > 0)
                {
                    lstQuerys.Items.Add(sName);

                }
            }
            txtQueryNum.Text = "";
            txtQueryName.Text = "";
            if (lstQuerys.Items.Count > 0)
            {
                // Any SelectedIndexChanged raised by this selection is ignored because bLoad is
                // still true. nLastSelectedItem is set by hand so SaveLastSelectedItem has a
                // fallback later.
                lstQuerys.Items[0].Selected = true;
                nLastSelectedItem = 0;
            }

            // From here on, selection changes in lstQuerys refresh the detail boxes.
            bLoad = false;
        }

        /// <summary>
        /// Fills every tab from config in this order: CSV and recovery settings, the database
        /// connection, the general flags, the three routes, and then the company and user lists.
        /// Because the route pages are created before the company list is read, each frmPageForm
        /// receives its combo box while that box is still empty.
        /// </summary>
        private void LoadSettings()
        {
            LoadCSVSettings();
            LoadRecoverySettings();
            // Only "1" chooses the field-based connection, and any other value chooses the
            // connection-string radio. Checking either radio fires its CheckedChanged handler,
            // which enables grDB or txtConStr to match.
            if (config._Settings == "1")
            {
                rdoSettings.Checked = true;
            }
            else
            {
                rdoConStr.Checked = true;
            }
            txtConStr.Text = config._ConnectionString;
            txtServer.Text = config._ServerName ;
            txtDB.Text = config._DBName ;
            txtInstance.Text = config._Instance;
			cmbAuth.Text = config._Authentication;
            txtUser.Text = config._DBUser ;
            // The stored password is encrypted. It is decrypted here with the same fixed key that
            // SaveDBSettings uses to encrypt it, so the two calls must keep the same key.
            txtPass.Text = Common.CryptUtility.Decrypt(config._DBPassword, "<encryption-key>");
            txtInterval.Text = config._Interval;
            chkStartup.Checked = (config._Startup == "1");
            chkLog.Checked = (config._Log == "1");

            chkUseA.Checked = (config._UseAQuery == "1");
            txtNameA.Text = config._NameA;
            txtSearchQuery.Text = config._SearchQuery;
			txtProg.Text = config._ExpressApp;
			chkHideProg.Checked = (config._Hideapp == "1");
			chkWaitA.Checked = (config._WaitA == "1");
			chkQuestA.Checked = (config._QuestA == "1");

            // Builds ten query pages for route A, numbered "1" to "10". Each frmPageForm is given
            // route number 1 and cmbDBNameA and loads its own settings. SaveSettings later finds
            // these pages again by position 0 to 9 in TabDataQuery.
            for (int i = 1; i <= 10; i++)
            {
                frmPageForm frm = new frmPageForm(i.ToString(),cmbDBNameA,1);
                frm.LoadSettings();
                TabDataQuery.TabPages.Add(new QueryTabPage(frm));
            }

            // This is set directly so the group matches the flag even when setting chkUseA.Checked
            // raised no CheckedChanged event.
            grA.Enabled = chkUseA.Checked;

            chkUseB.Checked = (config._UseBQuery == "1");
            txtNameB.Text = config._NameB;
            txtSearchQueryB.Text = config._SearchQueryB;
            txtProgB.Text = config._ExpressAppB;
            chkHideProgB.Checked = (config._HideappB =="1");
            chkWaitB.Checked = (config._WaitB =="1");
            chkQuestB.Checked = (config._QuestB =="1");

            // Builds the same ten pages for route B, with route number 2 and cmbDBNameB.
            for (int i = 1; i <= 10; i++)
            {
                frmPageForm frm = new frmPageForm(i.ToString(), cmbDBNameB, 2);
                frm.LoadSettings();
                TabDataQueryB.TabPages.Add(new QueryTabPage(frm));
            }

            grB.Enabled = chkUseB.Checked;

            chkUseC.Checked = (config._UseCQuery == "1");
            txtNameC.Text = config._NameC;
            txtSearchQueryC.Text = config._SearchQueryC;
            txtProgC.Text = config._ExpressAppC;
            chkHideProgC.Checked = (config._HideappC =="1");
            chkWaitC.Checked = (config._WaitC =="1");
            chkQuestC.Checked = (config._QuestC =="1");
            // Route C pages use route number 3 and cmbDBNameC.
            for (int i = 1; i <= 10; i++)
            {
                frmPageForm frm = new frmPageForm(i.ToString(), cmbDBNameC, 3);
                frm.LoadSettings();
                TabDataQueryC.TabPages.Add(new QueryTabPage(frm));
            }

            grC.Enabled = chkUseC.Checked;
			// The three combo boxes are cleared and then refilled in the loop below, so each one
			// offers the first field of every company record.
			cmbDBNameA.Items.Clear();
			cmbDBNameB.Items.Clear();
			cmbDBNameC.Items.Clear();
			string sCompanies = config._Companies;
            // Each company record is "name;code;last A;last B;last C", and records are separated
            // by '|'. RemoveEmptyEntries drops empty records, such as the one after a trailing
            // '|'.
            string[] sCompList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach(string curComp in sCompList)
            {
                string []sCompDef = curComp.Split(";".ToCharArray());
                // The ListViewItem constructor makes the first field the row text and the
                // remaining fields its sub-items.
                ListViewItem lvi = new ListViewItem(sCompDef);
                // Short records are padded with empty sub-items up to five columns, so
                // SaveSettings, the edit handlers and btnSearch_Click can index SubItems[1] to
                // [4]. For example, "DB1;01" becomes the row DB1, 01, "", "", "" and is saved back
                // as "DB1;01;;;".
                if (sCompDef.Length <5)
                {
                    for(int i=sCompDef.Length; i<5; i++)
                    {
                        lvi.SubItems.Add("");
                    }
                }
                lstCompanies.Items.Add(lvi);
                cmbDBNameA.Items.Add(sCompDef[0]);
                cmbDBNameB.Items.Add(sCompDef[0]);
                cmbDBNameC.Items.Add(sCompDef[0]);
            }

            string sUsers = config._Users;
            // User records are "Windows user;ERP user;printer". They are parsed the same way and
            // padded to three columns.
            string[] sUserList = sUsers.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curUser in sUserList)
            {
                string[] sUserDef = curUser.Split(";".ToCharArray());
                ListViewItem lvi = new ListViewItem(sUserDef);
                if (sUserDef.Length < 3)
                {
                    for (int i = sUserDef.Length; i < 3 ; i++)
                    {
                        lvi.SubItems.Add("");
                    }
                }
                lstUsers.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Writes the connection tab to config. Both the connection string and the separate server
        /// fields are kept, and _Settings records which of the two radios is in force.
        /// </summary>
        private void SaveDBSettings()
        {
            config._ConnectionString = txtConStr.Text;
            config._Settings = (rdoSettings.Checked) ? "1" : "0";
            config._ServerName = txtServer.Text;
            config._DBName = txtDB.Text;
            config._Instance = txtInstance.Text;
			config._Authentication = cmbAuth.Text;
            config._DBUser = txtUser.Text;
            // This must use the same key that LoadSettings decrypts with. Changing one without the
            // other makes the saved password unreadable.
            config._DBPassword = Common.CryptUtility.Encrypt(txtPass.Text, "<encryption-key>");
        }

		/// <summary>
		/// Returns the test-database name currently in the combo box for route 1, 2 or 3, matching
		/// the route numbers given to frmPageForm in LoadSettings. Any other number gives an empty
		/// string. It reads the combo text, so a choice not yet saved still counts.
		/// </summary>
		public string GetDBName(int nType)
		{
			switch (nType)
			{
				case 1:
					return cmbDBNameA.Text;
				case 2:
					return cmbDBNameB.Text;
				case 3:
					return cmbDBNameC.Text;
				default:
					return "";
			}
		}

        /// <summary>
        /// Reads every control back into config. Both OK and Apply call it, so it can run more than
        /// once on the same form. Each call rebuilds the company and user strings from scratch
        /// rather than appending to earlier results.
        /// </summary>
        private void SaveSettings()
        {
            SaveCSVSettings();
            SaveDBSettings();
            config._Startup = (chkStartup.Checked) ? "1" : "0";
            config._Log = (chkLog.Checked) ? "1" : "0";
            config._Interval = txtInterval.Text;
            // The startup shortcut is created or removed on every save, not only when chkStartup
            // changes.
            SetAppToStartup((config._Startup == "1"));
            config._NameA = txtNameA.Text ;
            config._UseAQuery = (chkUseA.Checked) ? "1" : "0";
            config._SearchQuery = txtSearchQuery.Text;
            // Route commands are stored wrapped in double quotes, like the CSV command.
            config._ExpressApp = "\""+ txtProg.Text+"\"";
            config._Hideapp = (chkHideProg.Checked ) ? "1" : "0" ;
			config._WaitA = (chkWaitA.Checked) ? "1" : "0";
			config._QuestA = (chkQuestA.Checked) ? "1" : "0";
			// Assumes the first ten pages of TabDataQuery are the QueryTabPage objects added in
			// LoadSettings; the cast throws if another kind of page sits at one of those
			// positions. Each frmPageForm saves its own settings.
			for (int i = 0; i < 10; i++)
			{
				QueryTabPage page = ((QueryTabPage)TabDataQuery.TabPages[i]);
				frmPageForm frm = (frmPageForm)page.frm;
				frm.SaveSettings();
			}

            config._NameB = txtNameB.Text;
            config._UseBQuery = (chkUseB.Checked) ? "1" : "0";
            config._SearchQueryB = txtSearchQueryB.Text;
            config._ExpressAppB = "\"" + txtProgB.Text + "\"";
            config._HideappB = (chkHideProgB.Checked ) ? "1" : "0";
            config._WaitB = (chkWaitB.Checked) ? "1" : "0";
            config._QuestB = (chkQuestB.Checked) ? "1" : "0";

			for (int i = 0; i < 10; i++)
			{
				QueryTabPage page = ((QueryTabPage)TabDataQueryB.TabPages[i]);
				frmPageForm frm = (frmPageForm)page.frm;
				frm.SaveSettings();
			}

            config._NameC = txtNameC.Text;
            config._UseCQuery = (chkUseC.Checked) ? "1" : "0";
            config._SearchQueryC = txtSearchQueryC.Text;
            config._ExpressAppC = "\"" + txtProgC.Text + "\"";
            config._HideappC = (chkHideProgC.Checked ) ? "1" : "0";
            config._WaitC = (chkWaitC.Checked) ? "1" : "0";
            config._QuestC = (chkQuestC.Checked) ? "1" : "0";
			for (int i = 0; i < 10; i++)
			{
				QueryTabPage page = ((QueryTabPage)TabDataQueryC.TabPages[i]);
				frmPageForm frm = (frmPageForm)page.frm;
				frm.SaveSettings();
			}

            // Rows are packed in display order as five ';'-joined columns, each row followed by
            // '|'. For example, rows (A,1,5,7,9) and (B,2,,,) give "A;1;5;7;9|B;2;;;|", and
            // TrimEnd then removes the final '|'. With no rows the result is empty.
            string sCompanies = "";
			for (int i =0; i< lstCompanies.Items.Count; i++)
			{
				sCompanies += lstCompanies.Items[i].SubItems[0].Text + ";" + lstCompanies.Items[i].SubItems[1].Text + ";" + lstCompanies.Items[i].SubItems[2].Text + 
                    ";" + lstCompanies.Items[i].SubItems[3].Text + ";" + lstCompanies.Items[i].SubItems[4].Text + "|";
			}
            sCompanies = sCompanies.TrimEnd("|".ToCharArray());
			config._Companies = sCompanies;

            // Users are packed the same way, with three columns per row.
            string sUsers = "";
            for (int i = 0; i < lstUsers.Items.Count; i++)
            {
                sUsers += lstUsers.Items[i].SubItems[0].Text + ";" + lstUsers.Items[i].SubItems[1].Text + ";" + lstUsers.Items[i].SubItems[2].Text + "|";
            }
            sUsers = sUsers.TrimEnd("|".ToCharArray());
            config._Users = sUsers;
        }

		/// <summary>
		/// Creates LabelCreator.lnk in the application folder through the Windows Script Host COM
		/// object. The shortcut points at the running executable and takes its icon from
		/// stock_id.ico in the same folder.
		/// </summary>
		private static void CreateShortcut()
		{
			string shortcutName = Application.StartupPath+"\\LabelCreator.lnk";
			WshShell shell = new WshShell();
            IWshShortcut shortcut = (IWshShortcut)shell.CreateShortcut( shortcutName );
			shortcut.TargetPath = Application.ExecutablePath;
			shortcut.IconLocation = Application.StartupPath + "\\stock_id.ico";
			shortcut.Description = "LabelCreator";
			shortcut.Save();
		}

		/// <summary>
		/// Adds or removes the copy of LabelCreator.lnk in the current user's Startup folder. The
		/// shortcut in the application folder is created first if missing, because installing works
		/// by copying that file. Any exception, from COM or the file system, is shown in a message
		/// box and not rethrown, so SaveSettings continues.
		/// </summary>
		private static void SetAppToStartup(bool bInstall)
		{
			try
			{
				string startUp = Environment.GetFolderPath(
				Environment.SpecialFolder.Startup);
				string shortCutLocation = Application.StartupPath + "\\LabelCreator.lnk";

				if (!System.IO.File.Exists(shortCutLocation))
				{
					CreateShortcut();
				}

				if(bInstall)
				{
					// An existing shortcut in Startup is left as it is rather than overwritten.
					if (!System.IO.File.Exists(startUp + "\\LabelCreator.lnk"))
						System.IO.File.Copy(shortCutLocation, startUp + "\\LabelCreator.lnk");
				}
				else
				{
					// File.Delete does not throw when the file is absent, so turning the option
					// off when no shortcut exists goes through without an error.
					System.IO.File.Delete(startUp + "\\LabelCreator.lnk");
				}
			}
			catch(Exception e)
			{
				MessageBox.Show("Configure Set Application shortcut to Startup folder failed. Error : " + e.Message);
			}
		}

        /// <summary>
        /// Closes without calling SaveSettings. The designer wires the Cancel button to
        /// btnCancel_Click_1, which does the same.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs route A's search query as typed in txtSearchQuery, not the saved copy, against the
        /// test database chosen in cmbDBNameA, using the number the user enters. The last argument
        /// is empty here; btnSearch_Click passes a user name in that position.
        /// </summary>
        private void btnTestSearch_Click(object sender, EventArgs e)
        {
            string sValue = "";
            string sError = "";
            if (Common.Global.InputBox("נסוי שאילתת חיפוש", "הזן את המספר:", ref sValue) == DialogResult.OK)
            {
                List<string> lst = Common.DBUtility.RunSearchQuery(sValue, this.txtSearchQuery.Text, ref sError, cmbDBNameA.Text, "");
                // Both an error and an empty result end here with a box showing sError. That box
                // is blank when the query simply returned nothing.
                if (lst.Count == 0 || sError.Length > 0)
                {
                    MessageBox.Show(sError);
                    return;
                }
                // Results are joined with ';'. For example, rows "12" and "15" show as "12;15".
                string sData = "";
                foreach (string s in lst)
                {
                    sData += s + ";";
                }
                sData = sData.TrimEnd(';');
                MessageBox.Show("תוצאת שאילתא :" + sData);
            }


        }

        private void btnCancel_Click_1(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saves without closing. The form stays open with the same controls, so a later OK saves
        /// again.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            SaveSettings();
        }

        /// <summary>
        /// Picks an executable for route A. Only the chosen path goes into txtProg, replacing any
        /// arguments typed there before.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.InitialDirectory = "c:\\";
            theDialog.Filter = "exe files (*.exe)|*.exe;|All files (*.*)|*.*";
            theDialog.RestoreDirectory = true;
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                txtProg.Text = theDialog.FileName;
            }
        }

        /// <summary>
        /// Checking the box enables every control inside grB. LoadSettings sets the same state
        /// directly.
        /// </summary>
        private void chkUseB_CheckedChanged(object sender, EventArgs e)
        {
            grB.Enabled = chkUseB.Checked;
        }

        /// <summary>
        /// Maps a company name to its code, the second field of its record, comparing names
        /// case-insensitively through ToUpper. It reads config._Companies, so companies added or
        /// edited in lstCompanies count only after Apply or OK. No match gives an empty string.
        /// </summary>
        private string GetDBCodeByName(string sDBName)
        {
            string sCompanies = config._Companies;
            string[] sList = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curComp in sList)
            {
                string[] sCompDef = curComp.Split(";".ToCharArray());
				if (sCompDef[0].ToUpper() == sDBName.ToUpper())
				{
					return sCompDef[1];
				}
            }
			return "";
        }

        /// <summary>
        /// Looks up the current Windows user in config._Users, case-insensitively, and returns the
        /// ERP user field. The first matching record wins. A match without that field, or no match
        /// at all, gives an empty string.
        /// </summary>
        private string GetErpUserByWinName()
        {
            string sWinUser =  System.Environment.UserName;
            string sUsers = config._Users;
            string[] sList = sUsers.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curUser in sList)
            {
                string[] sUserDef = curUser.Split(";".ToCharArray());
                if (sUserDef[0].ToUpper() == sWinUser.ToUpper())
                {
                    if (sUserDef.Length > 1)
                        return sUserDef[1];
                    return "";
                }
            }
            return "";
        }

        /// <summary>
        /// Same lookup as GetErpUserByWinName, but it returns the third field, the printer.
        /// </summary>
        private string GetPrinterByWinName()
        {
            string sWinUser = System.Environment.UserName;
            string sUsers = config._Users;
            string[] sList = sUsers.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curUser in sList)
            {
                string[] sUserDef = curUser.Split(";".ToCharArray());
                if (sUserDef[0].ToUpper() == sWinUser.ToUpper())
                {
                    if (sUserDef.Length > 2)
                        return sUserDef[2];
                    return "";
                }
            }
            return "";
        }
        /// <summary>
        /// Tests route A's command line with sample values. Each {CurDataN} becomes its own number,
        /// so "{CurData2}" becomes "2"; the closing brace in the pattern keeps {CurData1} from
        /// matching inside {CurData10}. {Company} becomes the code of the company chosen in
        /// cmbDBNameA, and the user placeholders come from the current Windows user.
        /// </summary>
        private void btnTestCmd_Click(object sender, EventArgs e)
        {
            string sComm = "";
            try
            {
                sComm = txtProg.Text ;
                for (int i = 1; i <= 10; i++)
                {
                    sComm = sComm.Replace("{CurData" + i.ToString() + "}", i.ToString());
                }
                sComm = sComm.Replace("{Company}", GetDBCodeByName(cmbDBNameA.Text));
                string sWinUser = System.Environment.UserName;
                sComm = sComm.Replace("{WinUser}", sWinUser);
                string sErpUser = GetErpUserByWinName();
                sComm = sComm.Replace("{ErpUser}", sErpUser);
                string sPrinter = GetPrinterByWinName();
                sComm = sComm.Replace("{UserPrinter}", sPrinter);

                // The first token is the executable. The rest are quoted again with QuoteArgument.
                // The sComm shown in the message is rebuilt from these parts.
                string[] args = Common.Global.CommandLineToArgs(sComm);
                ProcessStartInfo startInfo = new ProcessStartInfo(args[0]);
				// Hide and wait are read from config, not from chkHideProg and chkWaitA, so
				// changes to those boxes affect this test only after Apply or OK.
				if (config._Hideapp == "1")
					startInfo.WindowStyle = ProcessWindowStyle.Hidden;
				else
					startInfo.WindowStyle = ProcessWindowStyle.Normal;
                for (int i = 1; i < args.Length; i++)
                {
                    // Each argument is followed by a space, so Arguments ends with one. A command
                    // with no arguments leaves Arguments empty.
                    startInfo.Arguments = startInfo.Arguments + QuoteArgument(args[i]) + " ";
                }

                sComm = args[0] + " " + startInfo.Arguments;

                // Disposing the Process object does not end the started program. With wait off,
                // success is reported as soon as the start call returns.
                using (Process RunProc = Process.Start(startInfo))
                {
                    if (config._WaitA == "1")
                        RunProc.WaitForExit();
                }

                MessageBox.Show("הרצה עברה בהצלחה : " + sComm);

            }
            catch (Exception ex)
            {
                // sComm holds the text as far as processing got: the substituted line if splitting
                // failed, or the rebuilt line if the start failed.
                MessageBox.Show("הרצה נכשלה : " + sComm + " : " + ex.Message);
            }
        }

        /// <summary>
        /// Same test as btnTestCmd_Click for route B, using txtProgB, cmbDBNameB and the B hide and
        /// wait flags from config.
        /// </summary>
        private void btnTestCmdB_Click(object sender, EventArgs e)
        {
            string sComm = "";
            try
            {
                sComm = txtProgB.Text;
                for (int i = 1; i <= 10; i++)
                {
					sComm = sComm.Replace("{CurData" + i.ToString() + "}", i.ToString());
				}
				sComm = sComm.Replace("{Company}", GetDBCodeByName(cmbDBNameB.Text));
				string sWinUser = System.Environment.UserName;
				sComm = sComm.Replace("{WinUser}", sWinUser);
				string sErpUser = GetErpUserByWinName();
				sComm = sComm.Replace("{ErpUser}", sErpUser);
				string sPrinter = GetPrinterByWinName();
				sComm = sComm.Replace("{UserPrinter}", sPrinter);

				string[] args = Common.Global.CommandLineToArgs(sComm);
                ProcessStartInfo startInfo = new ProcessStartInfo(args[0]);
				if (config._HideappB == "1")
					startInfo.WindowStyle = ProcessWindowStyle.Hidden;
				else
					startInfo.WindowStyle = ProcessWindowStyle.Normal;
                for (int i = 1; i < args.Length; i++)
                {
                    startInfo.Arguments = startInfo.Arguments + QuoteArgument(args[i]) + " ";
                }

                sComm = args[0] + " " + startInfo.Arguments;

                using (Process RunProc = Process.Start(startInfo))
                {
                    if (config._WaitB == "1")
                        RunProc.WaitForExit();
                }

                MessageBox.Show("הרצה עברה בהצלחה : " + sComm);

            }
            catch (Exception ex)
            {
                MessageBox.Show("הרצה נכשלה : " + sComm + " : " + ex.Message);
            }

        }

        private void chkStartup_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Route B version of btnTestSearch_Click, using txtSearchQueryB and cmbDBNameB.
        /// </summary>
        private void btnTextSearchB_Click(object sender, EventArgs e)
        {
            string sValue = "";
            string sError = "";
            if (Common.Global.InputBox("נסוי שאילתת חיפוש", "הזן את המספר:", ref sValue) == DialogResult.OK)
            {
                List<string> lst = Common.DBUtility.RunSearchQuery(sValue, this.txtSearchQueryB.Text, ref sError,cmbDBNameB.Text,"");
                if (lst.Count == 0 || sError.Length > 0)
                {
                    MessageBox.Show(sError);
                    return;
                }
                string sData = "";
                foreach (string s in lst)
                {
                    sData += s + ";";
                }
                sData = sData.TrimEnd(';');
                MessageBox.Show( "תוצאת שאילתא :" + sData);
            }
        }

        /// <summary>
        /// Checks the connection with whichever source the radios select: the raw connection
        /// string, or the server, database, instance, user and password fields. The password is
        /// passed as typed, before any encryption.
        /// </summary>
        private void btnConnect_Click(object sender, EventArgs e)
        {
            bool bRes = false;
            if (rdoConStr.Checked)
            {
                bRes = Common.DBUtility.CheckDatabaseExists(txtConStr.Text);
            }
            else
            {
                bRes = Common.DBUtility.CheckDatabaseExists(txtServer.Text, txtDB.Text, txtInstance.Text, txtUser.Text, txtPass.Text);
            }
            if (!bRes)
            {
                MessageBox.Show(this, "Connecting failed");
                return;
            }
            MessageBox.Show(this,"Connected successfully");
        }

        /// <summary>
        /// Route B version of btnBrowse_Click; it fills txtProgB.
        /// </summary>
        private void btnSearchB_Click(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.InitialDirectory = "c:\\";
            theDialog.Filter = "exe files (*.exe)|*.exe;|All files (*.*)|*.*";
            theDialog.RestoreDirectory = true;
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                txtProgB.Text = theDialog.FileName;
            }
        }

        private void chkUseA_CheckedChanged(object sender, EventArgs e)
        {
            grA.Enabled = chkUseA.Checked;
        }


        /// <summary>
        /// Asks frmCompany for a new company and appends it as a five-column row. An empty name
        /// adds nothing. The row reaches config only when SaveSettings runs.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
			{
				frmCompany dlgCom = new frmCompany();
				DialogResult res = dlgCom.ShowDialog(this);
				if (res == DialogResult.OK)
				{
					string sName = dlgCom.getNewName();
					string sCode = dlgCom.getNewCode();
                    string sLastIdA = dlgCom.getNewLastIdA();
                    string sLastIdB = dlgCom.getNewLastIdB();
                    string sLastIdC = dlgCom.getNewLastIdC();
                    if (sName == "")
                        return;

					ListViewItem lvi = lstCompanies.Items.Add(sName);
                    lvi.SubItems.Add(sCode);
                     lvi.SubItems.Add(sLastIdA);
                    lvi.SubItems.Add(sLastIdB);
                    lvi.SubItems.Add(sLastIdC);

                }
            }
			catch (Exception ex)
            {
				MessageBox.Show(ex.Message, "LabelCreator", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

        /// <summary>
        /// Edits the selected company in place. With nothing selected, SelectedItems[0] throws and
        /// the catch shows the message instead of opening the dialog. SubItems[1] to [4] exist
        /// because LoadSettings pads rows and btnAdd_Click adds all five columns.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
            
                ListViewItem lvi = lstCompanies.SelectedItems[0];
                string sWinName = lvi.Text;
                frmCompany dlgCom = new frmCompany( sWinName, lvi.SubItems[1].Text , lvi.SubItems[2].Text, lvi.SubItems[3].Text, lvi.SubItems[4].Text );
                DialogResult res = dlgCom.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    lvi.Text = dlgCom.getNewName() ;
                    lvi.SubItems[1].Text = dlgCom.getNewCode() ;
                    lvi.SubItems[2].Text = dlgCom.getNewLastIdA();
                    lvi.SubItems[3].Text = dlgCom.getNewLastIdB();
                    lvi.SubItems[4].Text = dlgCom.getNewLastIdC();
                }
			}
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LabelCreator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the selected row. With no selection, the thrown exception is shown as a message.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e)
        {
			try
			{
				ListViewItem lvi = lstCompanies.SelectedItems[0];
				lstCompanies.Items.Remove(lvi);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "LabelCreator", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
        }

		/// <summary>
		/// Adds a user row with the three values from frmUser. An empty Windows user name adds
		/// nothing.
		/// </summary>
		private void btnNewUser_Click(object sender, EventArgs e)
		{
			try
			{
				frmUser dlgUser = new frmUser();
				DialogResult res = dlgUser.ShowDialog(this);
				if (res == DialogResult.OK)
				{
					string sWinUser = dlgUser.getNewWinUser() ;
					string sErpUser = dlgUser.getNewErpUser();
                    string sPrinter = dlgUser.getNewPrinter();
					if (sWinUser == "")
						return;

					ListViewItem lvi = lstUsers.Items.Add(sWinUser);
					lvi.SubItems.Add(sErpUser);
                    lvi.SubItems.Add(sPrinter);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "LabelCreator", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        /// <summary>
        /// Edits the selected user row in place; lstUsers_DoubleClick does the same on a
        /// double-click.
        /// </summary>
        private void btnEditUser_Click(object sender, EventArgs e)
        {
            try
            {
                ListViewItem lvi = lstUsers.SelectedItems[0];
                string sWinUser = lvi.Text;
                frmUser dlgUser = new frmUser(sWinUser, lvi.SubItems[1].Text,lvi.SubItems[2].Text);
                DialogResult res = dlgUser.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    lvi.Text = dlgUser.getNewWinUser();
                    lvi.SubItems[1].Text = dlgUser.getNewErpUser();
                    lvi.SubItems[2].Text = dlgUser.getNewPrinter();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LabelCreator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDelUser_Click(object sender, EventArgs e)
        {
			try
			{
				ListViewItem lvi = lstUsers.SelectedItems[0];
				lstUsers.Items.Remove(lvi);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "LabelCreator", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

        private void lstUsers_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lstUsers_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ListViewItem lvi = lstUsers.SelectedItems[0];
                string sWinUser = lvi.Text;
                frmUser dlgUser = new frmUser(sWinUser, lvi.SubItems[1].Text, lvi.SubItems[2].Text);
                DialogResult res = dlgUser.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    lvi.Text = dlgUser.getNewWinUser();
                    lvi.SubItems[1].Text = dlgUser.getNewErpUser();
                    lvi.SubItems[2].Text = dlgUser.getNewPrinter();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LabelCreator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void lstCompanies_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Double-click version of btnEdit_Click.
        /// </summary>
        private void lstCompanies_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                ListViewItem lvi = lstCompanies.SelectedItems[0];
                string sWinName = lvi.Text;
                frmCompany dlgCom = new frmCompany(sWinName, lvi.SubItems[1].Text, lvi.SubItems[2].Text, lvi.SubItems[3].Text, lvi.SubItems[4].Text);
                DialogResult res = dlgCom.ShowDialog(this);
                if (res == DialogResult.OK)
                {
                    lvi.Text = dlgCom.getNewName();
                    lvi.SubItems[1].Text = dlgCom.getNewCode();
                    lvi.SubItems[2].Text = dlgCom.getNewLastIdA();
                    lvi.SubItems[3].Text = dlgCom.getNewLastIdB();
                    lvi.SubItems[4].Text = dlgCom.getNewLastIdC();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "LabelCreator", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns the largest id in the list as text. Each entry is parsed with Convert.ToInt32,
        /// which throws on text that is not a whole number. The maximum starts at 0, so an empty
        /// list, or one holding only negative ids, gives "0". For example, "12", "7" and "30" give
        /// "30".
        /// </summary>
        private string getMaxLastId( List<string> lst)
        {
            int nMaxId = 0;
            foreach(string sId in lst)
            {
                int nId = Convert.ToInt32(sId);
                if (nMaxId < nId)
                {
                    nMaxId = nId;
                }
            }

            return nMaxId.ToString();
        }

        /// <summary>
        /// Fills the last-id columns for every company by running the stored search query of each
        /// route with the value "0". The ERP user is offered as the default in an input box. On
        /// cancel the Windows user name is used instead of the ERP user. The queries come from
        /// config, so unsaved edits to the query text are ignored. An empty result gives "0"; a
        /// failed query leaves the value as it was.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            string sValue = "";
            string sError = "";
            string sWinUser = System.Environment.UserName;
            // The ERP user mapped to the current Windows user is offered as the default text in
            // the input box.
            sValue = GetErpUserByWinName();
            if (Common.Global.InputBox("חפש מזהה באופן אוטומטי", "עבור איזה משתמש לחפש מזהה אחרון:", ref sValue) == DialogResult.OK)
            {
                sWinUser = sValue;
            }

            // Every company row is updated in turn, with three queries per row.
            foreach (ListViewItem lvi in this.lstCompanies.Items)
            {
                // sError is passed by reference, so it is reset before each query. An error from
                // one route therefore doesn't keep the next route's column from updating.
                sError = "";
                // Runs route A's saved search query with the value "0", against the row's company
                // name as the database and with the chosen user. The result fills the last-id A
                // column.
                List<string> lst = Common.DBUtility.RunSearchQuery("0", config._SearchQuery, ref sError, lvi.Text, sWinUser);
                if (sError.Length == 0)
                    lvi.SubItems[2].Text = getMaxLastId(lst);

                sError = "";
                lst = Common.DBUtility.RunSearchQuery("0", this.config._SearchQueryB, ref sError, lvi.Text, sWinUser);
                if (sError.Length == 0)
                    lvi.SubItems[3].Text= getMaxLastId(lst);
                sError = "";
                lst = Common.DBUtility.RunSearchQuery("0", this.config._SearchQueryC, ref sError, lvi.Text, sWinUser);
                if (sError.Length == 0)
                    lvi.SubItems[4].Text = getMaxLastId(lst);
            }
        }

        /// <summary>
        /// Mirrors chkUseA_CheckedChanged for route C.
        /// </summary>
        private void chkUseC_CheckedChanged(object sender, EventArgs e)
        {
            grC.Enabled = chkUseC.Checked;
        }

        /// <summary>
        /// Route C version of btnTestSearch_Click.
        /// </summary>
        private void btnTextSearchC_Click(object sender, EventArgs e)
        {
            string sValue = "";
            string sError = "";
            if (Common.Global.InputBox("נסוי שאילתת חיפוש", "הזן את המספר:", ref sValue) == DialogResult.OK)
            {
                List<string> lst = Common.DBUtility.RunSearchQuery(sValue, this.txtSearchQueryC.Text, ref sError, cmbDBNameC.Text, "");
                if (lst.Count == 0 || sError.Length > 0)
                {
                    MessageBox.Show(sError);
                    return;
                }
                string sData = "";
                foreach (string s in lst)
                {
                    sData += s + ";";
                }
                sData = sData.TrimEnd(';');
                MessageBox.Show("תוצאת שאילתא :" + sData);
            }
        }

        /// <summary>
        /// Route C version of btnBrowse_Click.
        /// </summary>
        private void btnSearchC_Click(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.InitialDirectory = "c:\\";
            theDialog.Filter = "exe files (*.exe)|*.exe;|All files (*.*)|*.*";
            theDialog.RestoreDirectory = true;
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                txtProgC.Text = theDialog.FileName;
            }

        }

        /// <summary>
        /// Route C version of btnTestCmd_Click, using txtProgC, cmbDBNameC and the C flags from
        /// config.
        /// </summary>
        private void btnTestCmdC_Click(object sender, EventArgs e)
        {
            string sComm = "";
            try
            {
                sComm = txtProgC.Text;
                for (int i = 1; i <= 10; i++)
                {
                    sComm = sComm.Replace("{CurData" + i.ToString() + "}", i.ToString());
                }
                sComm = sComm.Replace("{Company}", GetDBCodeByName(cmbDBNameC.Text));
                string sWinUser = System.Environment.UserName;
                sComm = sComm.Replace("{WinUser}", sWinUser);
                string sErpUser = GetErpUserByWinName();
                sComm = sComm.Replace("{ErpUser}", sErpUser);
                string sPrinter = GetPrinterByWinName();
                sComm = sComm.Replace("{UserPrinter}", sPrinter);

                string[] args = Common.Global.CommandLineToArgs(sComm);
                ProcessStartInfo startInfo = new ProcessStartInfo(args[0]);
				if (config._HideappC == "1")
					startInfo.WindowStyle = ProcessWindowStyle.Hidden;
				else
					startInfo.WindowStyle = ProcessWindowStyle.Normal;
                for (int i = 1; i < args.Length; i++)
                {
                    startInfo.Arguments = startInfo.Arguments + QuoteArgument(args[i]) + " ";
                }

                sComm = args[0] + " " + startInfo.Arguments;

                using (Process RunProc = Process.Start(startInfo))
                {
                    if (config._WaitC == "1")
                        RunProc.WaitForExit();
                }

                MessageBox.Show("הרצה עברה בהצלחה : " + sComm);

            }
            catch (Exception ex)
            {
                MessageBox.Show("הרצה נכשלה : " + sComm + " : " + ex.Message);
            }
        }

        private void tabPage4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the character text box follows this checkbox. btnCSVTest_Click reads chkDelete
        /// itself.
        /// </summary>
        private void chkDelete_CheckedChanged(object sender, EventArgs e)
        {
            txtChar.Enabled = chkDelete.Checked;
        }

        /// <summary>
        /// The whole CSV group follows this checkbox; LoadCSVSettings sets the same state directly.
        /// </summary>
        private void chkCSVSearch_CheckedChanged(object sender, EventArgs e)
        {
            grCSV.Enabled = chkCSVSearch.Checked;
        }
		/// <summary>
		/// Runs the CSV route once, synchronously, on every .CSV file in the search folder. Each
		/// line becomes one launch of the command, with {CurDataN} replaced by the Nth field of
		/// that line. Each file is moved or deleted after all its lines are read, so a second run
		/// will not print the same labels again; a file with a failed launch is kept.
		/// </summary>
		private void btnCSVTest_Click(object sender, EventArgs e)
		{

			string sComm = txtCSVCommand.Text;
			// The folder comes from the text box, not from config. Directory.GetFiles lists only
			// the top level, and the extension test below keeps only .csv files, in any letter
			// case.
			string [] theFiles = Directory.GetFiles(txtFolderSearch.Text);
			{
				foreach (string filename in theFiles)
				{
					if (System.IO.Path.GetExtension(filename).ToUpper() != ".CSV")
						continue;

					Common.Log.Write("Found file : " + filename);
					bool bStartFailed = false;
					using (StreamReader sr = new StreamReader(filename))
					{
						String line;
						while ((line = sr.ReadLine()) != null)
						{
							Common.Log.Write("Current line in csv file : " + line);
							// The command is reset for each line, so substitutions from the
							// previous line don't carry over.
							sComm = txtCSVCommand.Text;
							// Each character of txtSep is a separator on its own. For example,
							// txtSep ";" and the line "A12;Bob;2" give the fields "A12", "Bob" and
							// "2". With an empty txtSep the separator array is empty, and
							// String.Split then splits on white space.
							string[] data = line.Split(txtSep.Text.ToCharArray());
							string sWinUser = System.Environment.UserName;
							// The user lookups are made once per line.
							string sErpUser = GetErpUserByWinName();
							string sPrinter = GetPrinterByWinName();

							// The command is split into arguments before substitution, so a field
							// containing spaces or quotes stays inside the argument that held its
							// placeholder.
							string[] args = Common.Global.CommandLineToArgs(sComm);
							for (int j = 0; j < args.Length; j++)
							{
								string sArg = args[j];
								// Fields are numbered from 1, and field i replaces {CurData<i>}. A
								// placeholder numbered beyond the line's field count is left as
								// written. When chkDelete is on, every occurrence of the whole
								// txtChar text is removed from each field, not each of its
								// characters separately.
								for (int i=1;i<=data.Length;i++)
								{
									string s = data[i-1];
									if (chkDelete.Checked)
									{
										s= s.Replace(txtChar.Text, "");
									}
									sArg = sArg.Replace("{CurData" + i.ToString() + "}", s);
								}
								sArg = sArg.Replace("{WinUser}", sWinUser);
								sArg = sArg.Replace("{ErpUser}", sErpUser);
								sArg = sArg.Replace("{UserPrinter}", sPrinter);
								args[j] = sArg;
							}
							// Hide follows chkCSVHide directly, unlike the route tests, which read
							// config.
							ProcessStartInfo startInfo = new ProcessStartInfo(args[0]);
							if (chkCSVHide.Checked)
								startInfo.WindowStyle = ProcessWindowStyle.Hidden;
							else
								startInfo.WindowStyle = ProcessWindowStyle.Normal;

							// The copy count defaults to 1. txtParameter names a 1-based field
							// from 1 to 10 holding the count, used only when the line has that
							// field and it is not empty. For example, parameter "3" with the
							// fields "A12", "Bob", "2" gives two launches. A count of 0 or less
							// launches nothing for that line.
							int nCopies = 1;
							if (txtParameter.Text != "")
							{
								int nParam = Convert.ToInt32(txtParameter.Text);
								if (nParam > 0 && nParam < 11 && nParam <= data.Length && data[nParam - 1] != "")
								{
									nCopies = Convert.ToInt32(data[nParam - 1]);
								}
							}
							// Each argument is escaped with QuoteArgument, so quotes and
							// backslashes inside a field survive intact.
							for (int i = 1; i < args.Length; i++)
							{
								startInfo.Arguments = startInfo.Arguments + QuoteArgument(args[i]) + " ";
							}
							// sComm is rebuilt for the log line written if the start fails.
							sComm = args[0] + " " + startInfo.Arguments;
							if (chkCSVQuest.Checked)
							{
								// Answering No returns from the whole method. The current file is
								// neither moved nor deleted, and any remaining files are not
								// processed.
								DialogResult dlgRes = MessageBox.Show("האם להדפיס מדבקה עבור :\r\n\r\n" + startInfo.Arguments, "הדפסת מדבקות", MessageBoxButtons.YesNo);
								if (dlgRes == DialogResult.No)
								{
									return;
								}
							}
							// A failed launch is logged, processing goes on with the next line,
							// and the file is kept.
							try
							{
                                // Each copy is a separate process start with the same arguments.
                                // With chkCSVWait on, the copies run one after another.
                                for (int i = 0; i < nCopies; i++)
                                {
                                    using (Process RunProc = Process.Start(startInfo))
                                    {
                                        if (chkCSVWait.Checked)
                                            RunProc.WaitForExit();
                                    }
                                }
                            }
							catch (Exception ex)
							{
                                Common.Log.Write("הפעלת היישום נכשלה : " + sComm + " : " + ex.Message);
                                bStartFailed = true;
                            }
						}
					}
					// This check runs after the using block has disposed the reader, so the file
					// is no longer open when it is moved or deleted.
					if (bStartFailed)
						continue;
					if (rdoMove.Checked)
					{
						// The moved file keeps its name inside txtFolderAfter.
						System.IO.File.Move(filename, System.IO.Path.Combine(txtFolderAfter.Text, System.IO.Path.GetFileName(filename)));

					}
					else
					{
						System.IO.File.Delete(filename);
					}

				}
			}
		}
		/// <summary>
		/// Wraps one argument in double quotes so that the standard Windows command-line parsing
		/// returns it unchanged. Backslashes are counted rather than written at once. A run
		/// followed by a quote is doubled, plus one more to escape the quote. A run followed by any
		/// other character is copied as is. A run at the end is doubled so it does not escape the
		/// closing quote. For example, a"b becomes "a\"b", C:\dir\ becomes "C:\dir\\", and an empty
		/// string becomes "".
		/// </summary>
		internal static string QuoteArgument(string sArg)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder("\"");
			int nSlashes = 0;
			foreach (char c in sArg)
			{
				if (c == '\\')
				{
					nSlashes++;
					continue;
				}
				if (c == '"')
					sb.Append('\\', nSlashes * 2 + 1);
				else
					sb.Append('\\', nSlashes);
				sb.Append(c);
				nSlashes = 0;
			}
			sb.Append('\\', nSlashes * 2);
			sb.Append('"');
			return sb.ToString();
		}

		/// <summary>
		/// Chooses the CSV command executable, replacing txtCSVCommand with the bare path.
		/// </summary>
		private void btnCSVSearch_Click(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.InitialDirectory = "c:\\";
            theDialog.Filter = "exe files (*.exe)|*.exe;|All files (*.*)|*.*";
            theDialog.RestoreDirectory = true;
            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                txtCSVCommand.Text = theDialog.FileName;
            }
        }

        private void rdoMove_CheckedChanged(object sender, EventArgs e)
        {
            txtFolderAfter.Enabled = rdoMove.Checked;
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            frmAbout dlg = new frmAbout();
            dlg.ShowDialog();
        }

        /// <summary>
        /// Opens frmRecoverQuery for a new query and adds its name, selected, at the end of
        /// lstQuerys. Only the list is changed here.
        /// </summary>
        private void btnAddQuery_Click(object sender, EventArgs e)
        {
            frmRecoverQuery dlg = new frmRecoverQuery();
            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
            {
                ListViewItem lvi = lstQuerys.Items.Add(dlg._Name);
                lvi.Selected = true;
            }
        }

        private void OnSelectQuery()
        {

        }

        /// <summary>
        /// After OK, the old row is removed and the dialog's name is added as a new row at the end.
        /// An edited query therefore moves to the bottom of the list and becomes the selection.
        /// </summary>
        private void btnEditQuery_Click(object sender, EventArgs e)
        {
            if (lstQuerys.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select Query to edit");
                return;
            }
            string sName =  lstQuerys.SelectedItems[0].Text;
            frmRecoverQuery dlg = new frmRecoverQuery(sName);

            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog(this))
            {
                lstQuerys.Items.Remove(lstQuerys.SelectedItems[0]);
                ListViewItem lvi = lstQuerys.Items.Add(dlg._Name);
                lvi.Selected = true;
            }

        }

        /// <summary>
        /// Removes the selected query from config at once, then rewrites config._RecoverQueries
        /// from the remaining rows in list order. For example, rows A, B and C with B removed give
        /// "A|C".
        /// </summary>
        private void btnRemQuery_Click(object sender, EventArgs e)
        {
            if (lstQuerys.SelectedItems.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show("Please select Query to remove");
                return;
            }
            string sName =  lstQuerys.SelectedItems[0].Text;
            config.RemoveRecoverQuery(sName);
            lstQuerys.Items.Remove(lstQuerys.SelectedItems[0]);
            string sRecoveryQueriesT = "";
            for (int i =0; i < lstQuerys.Items.Count; i++)
            {
                sRecoveryQueriesT += lstQuerys.Items[i].Text + "|";
            }
            // Drops the trailing '|'. With no rows left, the list becomes empty.
            if (sRecoveryQueriesT.Length > 0)
            {
                sRecoveryQueriesT = sRecoveryQueriesT.Substring(0, sRecoveryQueriesT.Length - 1);
            }
            config._RecoverQueries = sRecoveryQueriesT;

            // If rows remain, the first is selected, which lets lstQuerys_SelectedIndexChanged
            // show its details. If none remain, SaveLastSelectedItem is called directly to clear
            // the boxes, since no selection event would do it.
            if (lstQuerys.Items.Count > 0)
            {
                lstQuerys.Items[0].Selected = true;
                nLastSelectedItem = 0;
            }
            else
            {
                nLastSelectedItem = -1;
                SaveLastSelectedItem();
            }
        }

        /// <summary>
        /// Shows the selected query's details in the three read-only boxes. The first selected row
        /// wins, and with none selected the row at nLastSelectedItem is used. An index of -1 or
        /// past the end clears the boxes and resets the index to -1. The stored value is
        /// '|'-separated, with the query text first and the variable count second.
        /// </summary>
        private void SaveLastSelectedItem()
        {
            if (nLastSelectedItem < 0)
            {
                txtQueryNum.Text = "";
                txtQueryRecover.Text = "";
                txtQueryName.Text = "";
                return;
            }
            if (nLastSelectedItem >= lstQuerys.Items.Count)
            {
                nLastSelectedItem = -1;
                txtQueryNum.Text = "";
                txtQueryRecover.Text = "";
                txtQueryName.Text = "";
                return;

            }
            string sName = lstQuerys.Items[nLastSelectedItem].Text;
            for (int i =0; i < lstQuerys.Items.Count; i++)
            {
                if (lstQuerys.Items[i].Selected)
                {
                    sName = lstQuerys.Items[i].Text;
                    nLastSelectedItem = i;
                    break;
                }
            }
            
            
            // An empty stored value, meaning no query is saved under that name, shows just the
            // name.
            string sRes = config.GetRecoverQuery(sName);
            if (sRes.Length == 0)
            {
                txtQueryNum.Text = "";
                txtQueryRecover.Text = "";
                txtQueryName.Text = sName;
                return;
            }

            string[] vals = sRes.Split("|".ToCharArray());
            txtQueryNum.Text = vals[1];
            txtQueryRecover.Text = vals[0];
            txtQueryName.Text = sName;

        }

        private void lstQuerys_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!bLoad)
            {
                SaveLastSelectedItem();
            }
        }

        private void tabPage8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Double-click version of btnEditQuery_Click. With nothing selected it returns without
        /// showing a message.
        /// </summary>
        private void lstQuerys_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (lstQuerys.SelectedItems.Count == 0)
            {
                return ;
            }
            string sName = lstQuerys.SelectedItems[0].Text;
            frmRecoverQuery dlg = new frmRecoverQuery(sName);

            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
            {
                lstQuerys.Items.Remove(lstQuerys.SelectedItems[0]);
                ListViewItem lvi = lstQuerys.Items.Add(dlg._Name);
                lvi.Selected = true;
            }
        }

        private void btnTestResults_Click(object sender, EventArgs e)
        {
            // Opens frmQueryResults with fixed sample strings. The designer sets this button's
            // Visible to false.
            frmQueryResults dlgRes = new frmQueryResults("col1,col2,לנה", "val1,3333,32,75|val2,555,99,54");
            dlgRes.ShowDialog();


        }

        /// <summary>
        /// Copies the selected query into its own ini file, named after the chosen file. Fields 0
        /// to 4 are required. The optional groups are kept only when enough fields exist: 6 or more
        /// for fields 5 to 7, 9 or more for field 8, 11 or more for fields 9 and 10, 12 or more
        /// for field 11, and 13 or more for field 12. Numeric fields are parsed, so a bad value
        /// aborts the export with a message.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstQuerys.SelectedItems.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show("Please select Query to edit");
                    return;
                }
                string sName = lstQuerys.SelectedItems[0].Text;

                SaveFileDialog SaveFileDialog = new SaveFileDialog();
                SaveFileDialog.InitialDirectory = "c:\\";
                SaveFileDialog.Filter = "ini files (*.ini)|*.ini";
                SaveFileDialog.Title = "Save an ini File";
                SaveFileDialog.RestoreDirectory = true;
                SaveFileDialog.FileName = sName;
                string sFileName = "";
                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    sFileName = SaveFileDialog.FileName;
                    Common.Configure confDesc = new Common.Configure(sFileName);
                    string sRes = config.GetRecoverQuery(sName);
                    // sName is replaced with the chosen file's base name only after the stored
                    // query was read under the list name, so the export key follows the file name.
                    // For example, saving "Weekly" as C:\q\Night.ini stores it under "Night".
                    sName = System.IO.Path.GetFileNameWithoutExtension(SaveFileDialog.FileName);

                    string[] vals = sRes.Split("|".ToCharArray());
                    string sQuery = vals[0];
                    // Converting and re-joining requires the numeric fields to be whole numbers.
                    // Convert.ToInt32 throws on anything else, and the outer catch reports it.
                    int nNumber = Convert.ToInt32(vals[1]);
                    string sRun = vals[2];
                    int nHide = Convert.ToInt32(vals[3]);
                    int nWait = Convert.ToInt32(vals[4]);
                    string sValue = sQuery + "|" + nNumber + "|" + sRun + "|" + nHide + "|" + nWait;
                    if (vals.Count() >= 6)
                    {
                        string sVarTitle = vals[5];
                        int nShowVal = Convert.ToInt32(vals[6]);
                        string sColTitle = vals[7];
                        sValue = sValue + "|" + sVarTitle + "|" + nShowVal + "|" + sColTitle;
                    }
                    if (vals.Count() >= 9)
                    {
                        int nUseCopies = Convert.ToInt32(vals[8]);
                        sValue = sValue + "|" + nUseCopies;
                    }
                    if (vals.Count() >= 11)
                    {
                        int nNoClose = Convert.ToInt32(vals[9]);
                        int nHideNum = Convert.ToInt32(vals[10]);
                        sValue = sValue + "|" + nNoClose + "|" + nHideNum;
                    }
                    if (vals.Count() >= 12)
                    {
                        int nMsgEmptyRes = Convert.ToInt32(vals[11]);
                        sValue = sValue + "|" + nMsgEmptyRes;
                    }
                    if (vals.Count() >= 13)
                    {
                        int nNoDB = Convert.ToInt32(vals[12]);
                        sValue = sValue + "|" + nNoDB;
                    }


                    confDesc.SetRecoverQuery(sName, sValue);

                }
                else
                {
                    // Cancelling only writes a log line.
                    Common.Log.Write("Export canceled by user");
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show("Export failed with error: " + ex.Message);
            }


        }

        /// <summary>
        /// Imports a query from an ini file written by btnExport_Click. The key read is the file's
        /// base name, matching how export names it, and the user then picks the name to store it
        /// under.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog theDialog = new OpenFileDialog();
            theDialog.InitialDirectory = "c:\\";
            theDialog.Filter = "ini files (*.ini)|*.ini";
            theDialog.RestoreDirectory = true;
            string sFileName = "";

            if (theDialog.ShowDialog() == DialogResult.OK)
            {
                sFileName = theDialog.FileName;
                Common.Configure confDesc = new Common.Configure(sFileName);
                string sName = System.IO.Path.GetFileNameWithoutExtension(theDialog.FileName);
                string sRes = confDesc.GetRecoverQuery(sName);
                string sNotice = "הזן את שם השאילתה:" ;
                string sValue = sName;
                // The input box is shown at least once, with the file name as default. It is shown
                // again, with a different prompt, while FindItemWithText finds a row for the
                // chosen name. Cancel leaves without importing.
                do
                {
                    DialogResult dlres  = Common.Global.InputBox("יבוא שאילתה", sNotice, ref sValue);
                    if(dlres == System.Windows.Forms.DialogResult.OK)
                    {
                        sName = sValue;
                        sNotice = "כבר קיימת שאילתא בשם הזהת, הזן את שם החדש";

                    }
                    else
                    {
                        return;
                    }

                } while (lstQuerys.FindItemWithText(sName)!=null);

            
                string sQueryNames = config._RecoverQueries;
                string sRecoveryQueriesT = "";
                // The new name is appended after the existing names with '|'. Rejoining the split
                // parts gives the old list text followed by "|" and the new name; for example,
                // "A|B" with "C" gives "A|B|C".
                if (sQueryNames.Length == 0)
                {
                    sRecoveryQueriesT = sRecoveryQueriesT + sName;
                }
                else
                {
                    string[] queries = sQueryNames.Split("|".ToCharArray());
                    foreach (var q in queries)
                    {
                        sRecoveryQueriesT = sRecoveryQueriesT + q + "|";
                    }
                    sRecoveryQueriesT = sRecoveryQueriesT + sName;
                }
                config._RecoverQueries = sRecoveryQueriesT;
                // Both the name list and the query value change in config now, not on save.
                config.SetRecoverQuery(sName, sRes);
                

                {
                    ListViewItem lvi = lstQuerys.Items.Add(sName);
                    lvi.Selected = true;
                }
            }
        }

        /// <summary>
        /// Both radios share this logic. Switching raises CheckedChanged on the radio being
        /// unchecked and on the one being checked, and either call leaves grDB and txtConStr
        /// matching the new choice.
        /// </summary>
        private void rdoSettings_CheckedChanged(object sender, EventArgs e)
        {
            grDB.Enabled = rdoSettings.Checked;
            txtConStr.Enabled = rdoConStr.Checked;
        }

        private void rdoConStr_CheckedChanged(object sender, EventArgs e)
        {
            grDB.Enabled = rdoSettings.Checked;
            txtConStr.Enabled = rdoConStr.Checked;

        }
    }
}

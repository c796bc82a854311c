/*
 * Dialog that adds or edits one named recover query kept in the ini file through Common.Configure.
 * The parameterless constructor opens it in add mode, and the name constructor opens it in edit
 * mode. On Load in edit mode, LoadParams first reads the stored pipe-separated record into the
 * public fields, and then every mode copies those fields into the controls. OK validates the
 * controls, copies them back into the fields, updates the pipe-separated list of query names, and
 * writes the record under the name. Two test buttons let the user try the query through frmRecover
 * and DBUtility, or build and launch the command line with its placeholders filled in.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Linq;
using Common;

namespace LabelCreator
{
    public partial class frmRecoverQuery : System.Windows.Forms.Form
    {

        //Params
        public string _Name = "";
        /// <summary>
        /// These public fields are the form's state: Load shows them, and OK refills them for the
        /// caller; the flag fields hold 1 for checked and 0 for unchecked.
        /// </summary>
        public string _Query = "";
        public int _Number;
        public string _Run = "";
        /// <summary>
        /// _Hide and _Wait default to 1, so in add mode their checkboxes start checked.
        /// </summary>
        public int _Hide = 1;
        public int _Wait = 1;
        public string _VarTitle = "";
        public int _ShowVal;
        public string _ColTitle = "";
        public int _UseCopies;
        public int _NoClose;
        public int _NoDB;
        public int _HideNum;
        public int _MsgEmptyRes;
        /// <summary>
        /// Chooses between add and edit behaviour in Load and OK; only the constructors set it.
        /// </summary>
        private bool bAdd=true;
        /// <summary>
        /// Static so the config field initializer below can use it; the ini file sits next to the
        /// executable.
        /// </summary>
        private static string sIniPath = Application.StartupPath + "\\LabelCreator.ini";
        private Configure config = new Common.Configure(sIniPath);

        public frmRecoverQuery()
        {
            bAdd = true;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Edit mode: sName is the key LoadParams reads, and in OK it is the old name that a rename
        /// replaces.
        /// </summary>
        public frmRecoverQuery(string sName)
        {
            bAdd = false;
            _Name = sName;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void frmRecoverQuery_Load(object sender, System.EventArgs e)
        {
            if (bAdd)
            {
                this.Text = "הוסף שאילתת שיחזור";
            }
            else
            {
                // Loads before the controls are filled, so they show the stored values rather than
                // the defaults.
                LoadParams();
                this.Text = "ערוך שאילתת שיחזור";
            }
            //Load params
            txtQueryName.Text = _Name;
            // In add mode _Number is still 0, so the box shows "0".
            txtQueryNum.Text = _Number.ToString();
            txtQueryRecover.Text = _Query;
            txtProgRec.Text = _Run;
            chkHideProgRec.Checked = (_Hide == 1);
            chkWaitRec.Checked = (_Wait == 1);
            chkCopies.Checked = (_UseCopies == 1);
            txtQueryTitle.Text = _VarTitle;
            chkShow.Checked = (_ShowVal == 1);
            txtColTitle.Text = _ColTitle;
            // Sets the column-title controls from the loaded value, because the handler only runs
            // when the checkbox actually changes.
            txtColTitle.Enabled = chkShow.Checked;
            lblColTitles.Enabled = chkShow.Checked;
            chkNoClose.Checked = (_NoClose == 1);
            chkHideNum.Checked = (_HideNum == 1);
            chkMsgEmptyRes.Checked = (_MsgEmptyRes == 1);
            // Turning this on raises chkNoDB_CheckedChanged, which disables the query box and its
            // test button.
            chkNoDB.Checked = (_NoDB == 1);
        }

        /// <summary>
        /// Splits the stored record into fields by position: 0 query, 1 variable count, 2 command
        /// line, 3 hide, 4 wait, 5 variable titles, 6 show, 7 column titles, 8 use copies, 9 no
        /// close, 10 hide number, 11 message on empty result, 12 no DB.
        /// </summary>
        private void LoadParams()
        {
            try
            {
                //Load params
                string s = config.GetRecoverQuery(_Name);
                // A '|' inside saved text, such as the query, would shift every later field, since
                // the record has no escaping.
                string[] svals = s.Split('|');
                _Query = svals[0];
                _Number = Convert.ToInt32(svals[1]);
                _Run = svals[2];
                _Hide = Convert.ToInt32(svals[3]);
                _Wait = Convert.ToInt32(svals[4]);
                // Later fields are read in groups after count checks, so a shorter record leaves
                // the remaining fields at their defaults; for example, a 9-field record stops
                // after _UseCopies.
                if (svals.Count() < 6) { return; }
                _VarTitle = svals[5];
                _ShowVal = Convert.ToInt32(svals[6]);
                _ColTitle = svals[7];
                if (svals.Count() < 9) { return; }
                _UseCopies = Convert.ToInt32(svals[8]);
                // Indexes 9 and 10 are read together, only when both are there.
                if (svals.Count() < 11) { return; }
                _NoClose = Convert.ToInt32(svals[9]);
                _HideNum = Convert.ToInt32(svals[10]);
                if (svals.Count() < 12) { return; }
                _MsgEmptyRes = Convert.ToInt32(svals[11]);
                if (svals.Count() > 12)
                {
                    _NoDB = Convert.ToInt32(svals[12]);
                }
            }
            catch (Exception e)
            {
                // On failure, fields assigned before the error keep their new values and the rest
                // keep their defaults; the form still opens.
                MessageBox.Show("LoadParams failed with Error : " + e.Message);
            }
        }

        /// <summary>
        /// btnOK has DialogResult.OK, so each failed check sets None to keep the dialog open.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            //Check
            if (txtQueryName.Text.Length == 0)
            {
                MessageBox.Show("Missing Query Name");
                txtQueryName.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            if (txtQueryNum.Text.Length == 0)
            {
                MessageBox.Show("Missing Parameter's number");
                txtQueryNum.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            _Number = Convert.ToInt32(txtQueryNum.Text);
            // An empty query is allowed only when the no-DB option is on.
            if (txtQueryRecover.Text.Length == 0 && !chkNoDB.Checked)
            {
                MessageBox.Show("Missing Query");
                txtQueryRecover.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            _Query = txtQueryRecover.Text;
            // A command line is required in every mode.
            if (txtProgRec.Text.Length == 0)
            {
                MessageBox.Show("Missing command line");
                txtProgRec.Focus();
                this.DialogResult = DialogResult.None;
                return;
            }
            _Run = txtProgRec.Text;
            _Hide = (chkHideProgRec.Checked ? 1 : 0);
            _Wait = (chkWaitRec.Checked ? 1 : 0);
            _VarTitle = txtQueryTitle.Text;
            _ShowVal = (chkShow.Checked ? 1 : 0);
            _ColTitle = txtColTitle.Text;
            _UseCopies = (chkCopies.Checked ? 1 : 0);
            _NoClose = (chkNoClose.Checked ? 1 : 0);
            _HideNum = (chkHideNum.Checked ? 1 : 0);
            _MsgEmptyRes = (chkMsgEmptyRes.Checked ? 1 : 0);
            _NoDB = (chkNoDB.Checked ? 1 : 0);
            //Save params
            if (bAdd)
            {
                // Add mode rebuilds the name list, rejecting a duplicate, and appends the new
                // name; for example, "A|B" plus C becomes "A|B|C", and an empty list becomes "C".
                string sQueries = config._RecoverQueries;
                _Name = txtQueryName.Text;
                string sNewQueries = "";
                if (sQueries.Length == 0)
                {
                    sNewQueries += _Name;
                }
                else
                {
                    string[] queries = sQueries.Split('|');
                    foreach (string sQueryName in queries)
                    {
                        if (sQueryName == _Name)
                        {
                            MessageBox.Show("The Query's name already exists");
                            this.DialogResult = DialogResult.None;
                            return;
                        }
                        sNewQueries += sQueryName + "|";
                    }
                    sNewQueries += _Name;
                }
                config._RecoverQueries = sNewQueries;
                // Field order here must match the indexes LoadParams reads.
                config.SetRecoverQuery(_Name, _Query + "|" + _Number + "|" + _Run + "|" + _Hide + "|" + _Wait + "|" + _VarTitle + "|" + _ShowVal + "|" + _ColTitle + "|" + _UseCopies + "|" + _NoClose + "|" + _HideNum + "|" + _MsgEmptyRes + "|"+_NoDB);
            }
            else
            {
                // A rename replaces the old name in place, so the list keeps its order; the new
                // name must not be another query's.
                string sQueries = config._RecoverQueries;
                string sNewQueries = "";
                string[] queries = sQueries.Split('|');
                foreach (string sQueryName in queries)
                {
                    // A clash counts only against another entry, so keeping the same name passes.
                    if (sQueryName == txtQueryName.Text && sQueryName != _Name)
                    {
                        MessageBox.Show("The Query's name already exists");
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                    if (sQueryName == _Name)
                    {
                        sNewQueries += txtQueryName.Text + "|";
                    }
                    else
                    {
                        sNewQueries += sQueryName + "|";
                    }
                }
                // Drops the trailing '|' that the loop adds after every name; for example,
                // renaming B to C in "A|B" gives "A|C|" and then "A|C".
                sNewQueries = sNewQueries.Substring(0, sNewQueries.Length - 1);
                config._RecoverQueries = sNewQueries;
                //Delete preious one and create new with new name
                config.SetRecoverQuery(_Name, null);
                _Name = txtQueryName.Text;
                config.SetRecoverQuery(_Name, _Query + "|" + _Number + "|" + _Run + "|" + _Hide + "|" + _Wait + "|" + _VarTitle + "|" + _ShowVal + "|" + _ColTitle + "|" + _UseCopies + "|" + _NoClose + "|" + _HideNum + "|" + _MsgEmptyRes + "|" + _NoDB);
            }
        }

        /// <summary>
        /// _Companies holds "name;code" entries separated by '|'; the name is compared
        /// case-insensitively, and "" is returned when nothing matches.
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
        /// _Users holds "winuser;erpuser;printer" entries; this returns the second part for the
        /// current Windows user, or "" when the user or the part is absent.
        /// </summary>
        private string GetErpUserByWinName()
        {
            string sWinUser = System.Environment.UserName;
            string sUsers = config._Users;
            string[] sList = sUsers.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (string curUser in sList)
            {
                string[] sUserDef = curUser.Split(";".ToCharArray());
                if (sUserDef[0].ToUpper() == sWinUser.ToUpper())
                {
                    if (sUserDef.Length > 1)
                    {
                        return sUserDef[1];
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Same lookup as GetErpUserByWinName, but it returns the third part, the printer.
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
                    {
                        return sUserDef[2];
                    }
                    else
                    {
                        return "";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Builds and launches the command line from the current controls, without saving anything.
        /// </summary>
        private void btnTestCmdRec_Click(object sender, System.EventArgs e)
        {
            string srun = "";
            try
            {
                string sProg = txtProgRec.Text;
                if (chkNoDB.Checked == true)
                {                    
                    // In no-DB mode, frmRecover collects the variable values with no query;
                    // {CurDataN} is replaced, ignoring case, by the Nth value, so "x|y" fills
                    // {CurData1} with x and {CurData2} with y.
                    frmRecover frmRes = new frmRecover(Convert.ToInt32(txtQueryNum.Text), txtQueryTitle.Text, "");
                    if (DialogResult.OK == frmRes.ShowDialog(this))
                    {
                        // Because RemoveEmptyEntries is used, an empty value shifts the later
                        // values down one number.
                        string[] svars = frmRes.sVars.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                        for (int i = 1; i <= svars.Count(); i++)
                        {
                            sProg = Regex.Replace(sProg, "{CurData" + i.ToString() + "}", svars[i - 1], RegexOptions.IgnoreCase);
                        }
                    }
                    else
                    {
                        // Cancelling the variable dialog aborts the test without running anything.
                        return;
                    }
                }
                //Current Windows user
                string sWinUser = System.Environment.UserName;
                // These placeholders are replaced case-sensitively, unlike {CurDataN}.
                sProg = sProg.Replace("{WinUser}", sWinUser);
                //ERP user
                string sErpUser = GetErpUserByWinName();
                sProg = sProg.Replace("{ErpUser}", sErpUser);
                
                //Printer
                string sPrinter = GetPrinterByWinName();
                sProg = sProg.Replace("{UserPrinter}", sPrinter);
                //Split to command line and args
                string[] sargs = Common.Global.CommandLineToArgs(sProg);
                ProcessStartInfo psi = new ProcessStartInfo(sargs[0]);
                if (chkHideProgRec.Checked)
                {
                    psi.WindowStyle = ProcessWindowStyle.Hidden;
                }
                else
                {
                    psi.WindowStyle = ProcessWindowStyle.Normal;
                }
                for (int i = 1; i < sargs.Length; i++)
                {
                    // Each argument is quoted again so values with spaces, quotes or a trailing
                    // backslash stay single arguments.
                    psi.Arguments = psi.Arguments + ConfigForm.QuoteArgument(sargs[i]) + " ";
                }
                // The text ends with a space because each argument is followed by one; this text
                // is what gets logged and shown.
                srun = sargs[0] + " " + psi.Arguments;

                Common.Log.Write("Run Recover App : " + srun);
                // Disposing releases only the process handle; when waiting is checked, the UI
                // stays blocked until the program exits.
                using (System.Diagnostics.Process proc = System.Diagnostics.Process.Start(psi))
                {
                    if (chkWaitRec.Checked)
                    {
                        proc.WaitForExit();
                    }
                }
                MessageBox.Show("הרצה עברה בהצלחה : " + srun);
            }
            catch (Exception ex)
            {
                // srun is still empty if the failure came before the command was built.
                MessageBox.Show("הרצה נכשלה : " + srun + " : " + ex.Message);
            }

        }

        private void btnSearchRec_Click(object sender, System.EventArgs e)
        {
            //Get file name
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.InitialDirectory = "c:\\";
            fdlg.Filter = "exe files (*.exe)|*.exe;|All files (*.*)|*.*";
            fdlg.RestoreDirectory = true;
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                // Replaces the whole command line, including any arguments typed in it.
                txtProgRec.Text = fdlg.FileName;
            }
        }
        /// <summary>
        /// The designer wires this to chkNoClose, so toggling that box applies chkShow's state to
        /// the column-title box and its label.
        /// </summary>
        private void chkShow_CheckedChanged(object sender, System.EventArgs e)
        {
            txtColTitle.Enabled = chkShow.Checked;
            lblColTitles.Enabled = chkShow.Checked;
        }

        /// <summary>
        /// Opens frmRecover with the query text to get a database name and variable values, then
        /// runs the query through DBUtility; a non-empty error description means the run failed.
        /// </summary>
        private void btnTest_Click(object sender, System.EventArgs e)
        {
            frmRecover frmRes = new frmRecover(Convert.ToInt32(txtQueryNum.Text), txtQueryTitle.Text, txtQueryRecover.Text);
            string sErrorDesc = "";
            if (DialogResult.OK == frmRes.ShowDialog(this))
            {
                string sRes = Common.DBUtility.RunRecoverQuery(frmRes.sDBName, txtQueryRecover.Text, frmRes.sVars, ref sErrorDesc);
                if (sErrorDesc.Length > 0)
                    MessageBox.Show(sErrorDesc);
                else
                    MessageBox.Show("The result of query is : " + sRes);
            }
        }

        /// <summary>
        /// Wired to chkShow; it toggles only the text box, while the label follows at Load and in
        /// chkShow_CheckedChanged.
        /// </summary>
        private void chkShow_CheckedChanged_1(object sender, EventArgs e)
        {
            txtColTitle.Enabled = chkShow.Checked;
        }

        /// <summary>
        /// Without a database the query is not used, so its box, label and test button are
        /// disabled.
        /// </summary>
        private void chkNoDB_CheckedChanged(object sender, EventArgs e)
        {
            lblQueryRecover.Enabled = !chkNoDB.Checked;
            txtQueryRecover.Enabled = !chkNoDB.Checked;
            btnTest.Enabled = !chkNoDB.Checked;
        }

    }

}

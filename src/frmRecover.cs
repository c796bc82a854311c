/*
 * Collects input for recovering labels and hands it back to the caller through public fields: a
 * company, a label count, and either a fixed label type with a start number and optional end
 * number, or a saved recover query with its variable values. Company records live in
 * config._Companies as a '|'-joined list of ';'-separated fields: the first field is the name, and
 * the third to fifth fields hold last IDs for the three fixed types, which the Get/Set helpers
 * read and rewrite. Load fills the combos, and the combo change handlers call RefreshControls,
 * which rebuilds the layout and the per-variable text boxes. The three-argument constructor
 * switches to test mode, where RefreshControlsForTest shows only the company and the variable
 * boxes.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LabelCreator
{
    public partial class frmRecover : Form
    {
        /// <summary>
        /// Set only by the three-argument constructor; it sends Load and OK down the test path,
        /// which just collects variable values.
        /// </summary>
        private bool bTest;
        /// <summary>
        /// Number of variable boxes the test layout creates.
        /// </summary>
        private int nVarsCnt;
        /// <summary>
        /// Read by the caller. RefreshControls sets it from field 9 of a saved query, and only when
        /// that query has more than ten fields.
        /// </summary>
        public bool bNoClose;
        public frmRecover()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows or hides the count box. RefreshControls may overwrite this flag from field 10 of a
        /// saved query.
        /// </summary>
        public frmRecover(bool viewNumber)
        {
            InitializeComponent();
            bViewNumber = viewNumber;
        }

        /// <summary>
        /// Test mode: cnt sets how many variable boxes appear, labels is a comma-separated list of
        /// their captions, and query is kept in the public sQuery field for the caller.
        /// </summary>
        public frmRecover(int cnt,string labels,string query)
        {
            InitializeComponent();
            bTest = true;
            nVarsCnt = cnt;
            sQuery = query;
            sLabels = labels;
        }

        /// <summary>
        /// Rebuilds config._Companies, replacing the third ';' field of each record whose first
        /// field matches sDBName (ignoring case) with sLastID; other records pass through
        /// unchanged. The output starts with '|', as in "|Db1;x;5;6;7", and the RemoveEmptyEntries
        /// split drops that on the next read. A matching record with fewer than three fields makes
        /// the index throw.
        /// </summary>
        private void SetALastIdByDBName(string sDBName, string sLastID)
        {
            string sCompanies = config._Companies;
            string[] arrComps = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string sOut = "";
            foreach (String sComp in arrComps)
            {
                string sNewComp = sComp;
                string[] arrParams = sComp.Split(";".ToCharArray());
                if (arrParams[0].ToUpper() == sDBName.ToUpper())
                {
                    arrParams[2] = sLastID;
                    sNewComp = string.Join(";", arrParams);

                }
                sOut += "|" + sNewComp;
            }
            config._Companies = sOut;
        }

        /// <summary>
        /// Same as SetALastIdByDBName, but it replaces the fourth field, the last ID for type B.
        /// </summary>
        private void SetBLastIdByDBName(string sDBName, string sLastID)
        {
            string sCompanies = config._Companies;
            string[] arrComps = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string sOut = "";
            foreach (String sComp in arrComps)
            {
                string sNewComp = sComp;
                string[] arrParams = sComp.Split(";".ToCharArray());
                if (arrParams[0].ToUpper() == sDBName.ToUpper())
                {
                    arrParams[3] = sLastID;
                    sNewComp = string.Join(";", arrParams);

                }
                sOut += "|" + sNewComp;
            }
            config._Companies = sOut;
        }

        /// <summary>
        /// Same pattern with the fifth field. Every matching record is updated, not only the first.
        /// </summary>
        private void SetCLastIdByDBName(string sDBName, string sLastID)
        {
            string sCompanies = config._Companies;
            string[] arrComps = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            string sOut = "";
            foreach (String sComp in arrComps)
            {
                string sNewComp = sComp;
                string[] arrParams = sComp.Split(";".ToCharArray());
                if (arrParams[0].ToUpper() == sDBName.ToUpper())
                {
                    arrParams[4] = sLastID;
                    sNewComp = string.Join(";", arrParams);

                }
                sOut += "|" + sNewComp;
            }
            config._Companies = sOut;
        }

        /// <summary>
        /// Returns the third ';' field of the first record whose name matches (ignoring case), or
        /// an empty string when none does. For "|Db1;x;120;45;9" and "DB1" it returns "120".
        /// </summary>
        private string GetALastIDByDBName(string sDBName)
        {
            string sCompanies = config._Companies;
            string[] arrComps = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (String sComp in arrComps)
            {
                string[] arrParams = sComp.Split(";".ToCharArray());
                if (arrParams[0].ToUpper() == sDBName.ToUpper())
                {
                    return arrParams[2];
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the fourth field of the first matching record, the type-B last ID, or an empty
        /// string when no record matches.
        /// </summary>
        private string GetBLastIDByDBName(string sDBName)
        {
            string sCompanies = config._Companies;
            string[] arrComps = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries); 
            foreach (String sComp in arrComps)
            {
                string[] arrParams = sComp.Split(";".ToCharArray());
                if (arrParams[0].ToUpper() == sDBName.ToUpper())
                {
                    return arrParams[3];
                }
            }
            return "";
        }

        /// <summary>
        /// Returns the fifth field of the first matching record, or an empty string; it throws if
        /// that record has fewer than five fields.
        /// </summary>
        private string GetCLastIDByDBName(string sDBName)
        {
            string sCompanies = config._Companies;
            string[] arrComps = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            foreach (String sComp in arrComps)
            {
                string[] arrParams = sComp.Split(";".ToCharArray());
                if (arrParams[0].ToUpper() == sDBName.ToUpper())
                {
                    return arrParams[4];
                }
            }
            return "";
        }

        /// <summary>
        /// Fills the company list, then either sets up test mode or restores the last company,
        /// label type and start number saved in config.
        /// </summary>
        private void frmRecover_Load(object sender, EventArgs e)
        {
            try
            {
                cmbCompany.Items.Clear(); 
                string sCompanies = config._Companies;
                // With no company records, both layout methods hide the company row, because they
                // check bShowCompany.
                if (sCompanies.Length == 0)
                {
                    bShowCompany = false;
                }
                else
                {
                    string[] arrComps = sCompanies.Split("|".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                    foreach (String sComp in arrComps)
                    {
                        string[] arrParams = sComp.Split(";".ToCharArray());
                        // Only the name field is listed; the Get/Set helpers later look the record
                        // up again by this text.
                        cmbCompany.Items.Add(arrParams[0]);
                    }
                }
                if (bTest)
                {
                    txtCnt.Text = nVarsCnt.ToString();
                    RefreshControlsForTest();
                    // The first company is preselected, so OkForTest returns a name whenever the
                    // list is not empty.
                    if (cmbCompany.Items.Count > 0)
                    {
                        cmbCompany.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Setting SelectedIndex raises cmbCompany_SelectedIndexChanged, which fills
                    // txtNumber for whatever is in cmbType; the type list is still empty at this
                    // point.
                    int nNameInd = cmbCompany.FindStringExact(config._LastCompany);
                    if (nNameInd >= 0)
                    {
                        cmbCompany.SelectedIndex = nNameInd;
                    }
                    if (bViewNumber)
	                {
                        // nCnt is public, so a value the caller set before showing the form
                        // appears here; otherwise it is 1.
                        txtCnt.Text = nCnt.ToString();
	                }
                    cmbType.Items.Clear();
                    // The fixed types are listed first, in A, B, C order, each only when its flag
                    // is exactly "1". Saved recover query names follow.
                    if (config._UseAQuery =="1")
                    {
                        cmbType.Items.Add(config._NameA);
                    }
                    if (config._UseBQuery== "1")
                    {
                        cmbType.Items.Add(config._NameB);
                    }
                    if (config._UseCQuery == "1")
                    {
                        cmbType.Items.Add(config._NameC);
                    }
                    string sRecoverQueries = config._RecoverQueries;
                    // A plain split keeps empty entries, such as one from a trailing '|', so the
                    // length check drops them.
                    string[] arrRQueries = sRecoverQueries.Split('|');
                    foreach (String sRQuery in arrRQueries)
                    {
                        if (sRQuery.Length > 0)
                            cmbType.Items.Add(sRQuery);
                    }
                    // Setting Text on a DropDownList combo selects the matching item and raises
                    // cmbType_SelectedIndexChanged, which already lays out the form. An unknown
                    // saved name is cleared so none of the branches below match.
                    if (cmbType.FindStringExact(config._LastName) >= 0)
                    {
                        cmbType.Text = config._LastName;
                    }
                    else
                    {
                        config._LastName = "";
                    }
                    // The fixed-type branches reload the start number for the saved company rather
                    // than the combo text, and they skip the query layout.
                    if (config._LastName == config._NameA)
                    {
                        txtNumber.Text = GetALastIDByDBName(config._LastCompany);
                        RefreshControls(false);
                        return;
                    }
                    if (config._LastName == config._NameB)
                    {
                        txtNumber.Text  = GetBLastIDByDBName(config._LastCompany);
                        RefreshControls(false);
                        return;
                    }
                    if (config._LastName == config._NameC)
                    {
                        txtNumber.Text = GetCLastIDByDBName(config._LastCompany);
                        RefreshControls(false);
                        return;
                    }
                    // Any other non-empty saved name is a recover query, so the variable-box
                    // layout is built.
                    if (config._LastName.Length > 0)
                    {
                        RefreshControls(true);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a company record that is too short, is reported and leaves
                // the form partly filled.
                MessageBox.Show("Error during loading form :" + ex.Message);
            }
        }

        /// <summary>
        /// Lays out test mode: the company row if there is one, followed by one text box and label
        /// per variable. The count, type and number rows are hidden.
        /// </summary>
        private void RefreshControlsForTest()
        {
            cmbCompany.Focus();
            int nRows = 0;
            // The loop runs backwards so that RemoveAt does not shift indexes not yet visited.
            // Designer controls are tagged "p" and generated ones "r", so only boxes from an
            // earlier layout are removed. A control with a null Tag would throw here.
            for (int m = this.Controls.Count - 1; m >= 0; m--)
            {
                if (this.Controls[m].Tag.ToString() != "p")
                    this.Controls.RemoveAt(m);
            }
            Size = new System.Drawing.Size(410, 155);
            btnOK.Location = new System.Drawing.Point(15, 93);
            btnCancel.Location = new System.Drawing.Point(96, 93);
            txtNumber.Visible = false;
            lblNumber.Visible = false;
            txtTo.Visible = false;
            chkTo.Visible = false;
            cmbType.Visible = false;
            lblType.Visible = false;
            string[] arrLabels = null;
            if (sLabels.Length > 0)
            {
                arrLabels = sLabels.Split(',');
            }
            // Start offsets for the first variable row. Taking one step off 62 and 66 gives 36 and
            // 39, the row just under the company combo, which keeps its designer position. Without
            // a company they drop one more step, to 10 and 12.
            int nRow0 = 62;
            int nRowInc = 26;
            int nLbl0 = 66;
            int nLblInc = 27;
            txtCnt.Visible = false;
            lblCnt.Visible = false;
            nRow0 -= nRowInc;
            nLbl0 -= nLblInc;
            nRows++;
            if (!bShowCompany)
            {
                cmbCompany.Visible = false;
                lblCompany.Visible = false;
                nRow0 -= nRowInc;
                nLbl0 -= nLblInc;
                nRows--;
            }
            txtVals.Clear();
            int nTab = 5;
            // Tab indexes start after the designer inputs, which use 0 to 5, so the first box gets
            // 6 and focus walks the variables top to bottom.
            for (int m = 0;m < nVarsCnt;m++)
            {
                TextBox txt = new TextBox();
                txt.Size = new System.Drawing.Size(222, 20);
                txt.Location = new System.Drawing.Point(169, nRow0 + m * nRowInc);
                txt.Visible = true;
                txt.Tag = "r";
                txt.TabIndex = ++nTab;
                txt.KeyPress += new KeyPressEventHandler(DynTxtOnKeyDown);
                txtVals.Add(txt);
                this.Controls.Add(txt);
                Label lbl = new Label();
                lbl.AutoSize = true;
                if (arrLabels != null && arrLabels.Length > m)
                {
                    lbl.Text = arrLabels[m];
                }
                else
                    lbl.Text = "משתנה " + (m + 1);
                lbl.Tag = "r";
                lbl.Location = new System.Drawing.Point(12, nLbl0 + m * nLblInc); 
                this.Controls.Add(lbl);
                nRows++;
            }
            // Two spare rows are left for the buttons. With a company and 2 variables, nRows is 3,
            // so Height is 26 + 26*5 = 156 and the buttons sit at 16 + 78 = 94.
            this.Height = 26 + nRowInc * (nRows + 2);
            btnOK.Top = 16 + nRowInc * nRows;
            btnCancel.Top = 16 + nRowInc * nRows;
        }

        /// <summary>
        /// Rebuilds the layout for the chosen type. With bQuery true it stacks the company, an
        /// optional count, the type and one box per query variable; with false it stacks the
        /// company, count, type, number and to-number rows. Each shown row adds 26 to the control
        /// top, 27 to the label top and one to nRows.
        /// </summary>
        private void RefreshControls(bool bQuery)
        {
            cmbCompany.Focus();
            int nRows = 0;
            for (int m = this.Controls.Count - 1; m >= 0; m--)
            {
                if (this.Controls[m].Tag.ToString() != "p")
                    this.Controls.RemoveAt(m);
            }
            Size = new System.Drawing.Size(410, 155);
            btnOK.Location = new System.Drawing.Point(15, 93);
            btnCancel.Location = new System.Drawing.Point(96, 93);
            if (bQuery)
            {
                txtNumber.Visible = false;
                lblNumber.Visible = false;
                txtTo.Visible = false;
                chkTo.Visible = false;
                int nVars = 0;
                // The saved query is '|'-separated. Field 1 is the variable count, and Convert
                // throws if it is not an integer. Field 5 holds comma-separated variable labels.
                // Field 9 "1" sets bNoClose, and field 10 "0" shows the count box; both are read
                // only when field 10 is there.
                string sQuery = config.GetRecoverQuery(cmbType.Text);
                string[] arrQ = sQuery.Split("|".ToCharArray());

                nVars = Convert.ToInt32(arrQ[1]);
                string sQName = "";
                string[] arrNames = null;
                if (arrQ.Count() > 5)
                {
                    sQName = arrQ[5];
                    arrNames = sQName.Split(',');
                }
                // These assignments run only when the query has more than ten fields, so a shorter
                // query keeps the flags left by the query selected before it.
                if (arrQ.Count() > 10)
                {
                    bNoClose = arrQ[9] == "1";                    
                    bViewNumber = arrQ[10] == "0";
                }
                int nRow0 = 6;
                int nRowInc = 26;
                int nLbl0 = 10;
                int nLblInc = 27;
                if (!bShowCompany)
                {
                    cmbCompany.Visible = false;
                    lblCompany.Visible = false;
                }
                else
                {
                    cmbCompany.Top = nRow0;
                    lblCompany.Top = nLbl0;
                    nRow0 += nRowInc;
                    nLbl0 += nLblInc;
                    nRows++;
                }
                // In query layout the count row appears only when bViewNumber is set, but
                // btnOK_Click still parses txtCnt when it is hidden.
                if (!bViewNumber)
                {
                    txtCnt.Visible = false;
                    lblCnt.Visible = false;
                }
                else
                {
                    txtCnt.Visible = true;
                    lblCnt.Visible = true;

                    txtCnt.Top = nRow0;
                    lblCnt.Top = nLbl0;
                    nRow0 += nRowInc;
                    nLbl0 += nLblInc;
                    nRows++;
                }
                cmbType.Top = nRow0;
                lblType.Top = nLbl0;
                nRow0 += nRowInc;
                nLbl0 += nLblInc;
                nRows++;
                txtVals.Clear();
                // Starting at 6 gives the first generated box tab index 7, after the type combo.
                int nTab = 6;
                for (int m = 0; m < nVars; m++)
                {
                    TextBox txt = new TextBox();
                    txt.Size = new System.Drawing.Size(222, 20);
                    txt.Location = new System.Drawing.Point(169, nRow0 + m * nRowInc);
                    txt.Visible = true;
                    txt.Tag = "r";
                    txt.TabIndex = ++nTab;
                    txt.KeyPress += new KeyPressEventHandler(DynTxtOnKeyDown);
                    txtVals.Add(txt);
                    this.Controls.Add(txt);
                    nRows++;
                    Label lbl = new Label();
                    lbl.AutoSize = true;
                    if (arrNames != null && arrNames.Count() > m)
                    {
                        lbl.Text = arrNames[m];
                    }
                    else
                        lbl.Text = "משתנה " + (m + 1);
                    lbl.Tag = "r";
                    lbl.Location = new System.Drawing.Point(12, nLbl0 + m * nLblInc);
                    this.Controls.Add(lbl);
                }
                // Example: with the company and count shown and 2 variables, the variable rows sit
                // at 84 and 110, nRows is 5, Height is 26 + 26*7 = 208, and the buttons are at
                // 146.
                this.Height = 26 + nRowInc * (nRows + 2);
                btnOK.Top = 16 + nRowInc * nRows;
                btnCancel.Top = 16 + nRowInc * nRows;
                return;
            }
            // The fixed-type layout always shows the count, number and to-number rows; only the
            // company row is optional.
            int nRow1 = 6;
            int nRowInc1 = 26;
            int nLbl1 = 10;
            int nLblInc1 = 27;
            if (!bShowCompany)
            {
                cmbCompany.Visible = false;
                lblCompany.Visible = false;
            }
            else
            {
                cmbCompany.Top = nRow1;
                lblCompany.Top = nLbl1;
                nRow1 += nRowInc1;
                nLbl1 += nLblInc1;
                nRows++;
            }
            txtCnt.Visible = true;
            lblCnt.Visible = true;
            txtCnt.Top = nRow1;
            lblCnt.Top = nLbl1;
            nRow1 += nRowInc1;
            nLbl1 += nLblInc1;
            nRows++;
            cmbType.Top = nRow1;
            lblType.Top = nLbl1;
            nRow1 += nRowInc1;
            nLbl1 += nLblInc1;
            nRows++;
            txtNumber.Visible = true;
            lblNumber.Visible = true;
            txtNumber.Top = nRow1;
            lblNumber.Top = nLbl1;
            nRow1 += nRowInc1;
            nLbl1 += nLblInc1;
            nRows++;
            txtTo.Visible = true;
            chkTo.Visible = true;
            txtTo.Top = nRow1;
            chkTo.Top = nLbl1;
            nRow1 += nRowInc1;
            nLbl1 += nLblInc1;
            nRows++;
            // With the company row, nRows is 5, giving a Height of 208 and buttons at 146, the
            // same as a two-variable query layout.
            this.Height = 26 + nRowInc1 * (nRows + 2);
            btnOK.Top = 16 + nRowInc1 * nRows;
            btnCancel.Top = 16 + nRowInc1 * nRows;
        }

        /// <summary>
        /// Enter in a generated box moves focus to the next tab stop, wrapping past the last one,
        /// and is marked handled so it is not processed further.
        /// </summary>
        private void DynTxtOnKeyDown(object sender, KeyPressEventArgs  e)
        {
            if ((e.KeyChar == '\r'))
            {
                if (this.ActiveControl != null)
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Test-mode result: the company name and the variable values joined with '|' in box order,
        /// so "a", "" and "c" give "a||c".
        /// </summary>
        private void OkForTest()
        {
            sDBName = cmbCompany.Text;
            sVars = "";
            foreach (TextBox txt in txtVals)
            {
                sVars += txt.Text + "|";
            }
            if (sVars.Length > 0)
            {
                sVars = sVars.Substring(0, sVars.Length - 1);
            }
        }

        /// <summary>
        /// The button's DialogResult is OK, so the form closes after this handler unless a branch
        /// resets DialogResult to None.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (bTest)
            {
                OkForTest();
                DialogResult = DialogResult.OK;
                return;
            }
            nType  = GetTypeByName(cmbType.Text);
            // A blank or non-numeric count parses to 0 and is rejected along with zero and
            // negative values, which keeps the dialog open.
            if (!int.TryParse(txtCnt.Text, out nCnt))
                nCnt = 0;
            if (nCnt <= 0)
            {
                MessageBox.Show("הזן את המספר");
                txtCnt.Focus();
                DialogResult = DialogResult.None;
                return;
            }
            // This is stored before the number check, so the type choice is recorded in config
            // even when the start number is then rejected.
            config._LastName = cmbType.Text;
            // Type 4 is a saved query: the values of the generated boxes are returned '|'-joined
            // in row order, and the number fields are left as they were.
            if (nType == 4)
            {
                sQueryName = cmbType.Text;
                sVars = "";
                foreach(TextBox txt in txtVals)
                {
                    sVars +=  txt.Text + "|";
                }
                if (sVars.Length > 0)
                {
                    sVars = sVars.Substring(0, sVars.Length - 1);
                }
            }
            else
            {
                // Fixed types need a start number. The end number is taken as typed, even when
                // chkTo is unchecked and the box disabled.
                if (txtNumber.Text.Length == 0)
                {
                    MessageBox.Show("הזן את המספר");
                    txtNumber.Focus();
                    DialogResult = DialogResult.None;
                    return;
                }
                sToNumber = txtTo.Text;
                sNumber = txtNumber.Text;
            }
            // Reached only when the input is accepted, so the last company is recorded only then.
            config._LastCompany = cmbCompany.Text;
            sDBName = cmbCompany.Text;
        }

        /// <summary>
        /// Returns 1, 2 or 3 when the name equals one of the three configured type names, checked
        /// in that order, and 4 for anything else, which the form treats as a saved recover query.
        /// </summary>
        private int GetTypeByName(string sName)
        {
            if (sName == config._NameA)
                return 1;
            if (sName == config._NameB)
                return 2;
            if(sName == config._NameC)
                return 3;
            return 4;
        }

        /// <summary>
        /// Rebuilds the layout before filling txtNumber, and takes the number for the company
        /// currently in the combo, not the saved one.
        /// </summary>
        private void cmbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            nType = GetTypeByName(cmbType.Text);
            if (nType == 1)
            {
                RefreshControls(false);
                txtNumber.Text = GetALastIDByDBName(cmbCompany.Text);
            }
            if(nType == 2)
            {
                RefreshControls(false);
                txtNumber.Text = GetBLastIDByDBName(cmbCompany.Text);
            }
            if(nType == 3)
            {
                RefreshControls(false);
                txtNumber.Text = GetCLastIDByDBName(cmbCompany.Text);
            }
            if (nType == 4)
            {
                RefreshControls(true);
            }

        }

        private void chkTo_CheckedChanged(object sender, EventArgs e)
        {
            txtTo.Enabled = chkTo.Checked;
        }

        /// <summary>
        /// Only the start number follows a company change; the layout stays as it is, and a query
        /// type keeps its variable boxes and values.
        /// </summary>
        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            nType  = GetTypeByName(cmbType.Text);
            if (nType == 1)
            {
                txtNumber.Text = GetALastIDByDBName(cmbCompany.Text);
            }
            if(nType == 2)
            {
                txtNumber.Text = GetBLastIDByDBName(cmbCompany.Text);
            }
            if(nType == 3)
            {
                txtNumber.Text = GetCLastIDByDBName(cmbCompany.Text);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter moves on to the next tab stop instead of being handled by the combo.
        /// </summary>
        private void cmbCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r'))
            {
                if (this.ActiveControl != null)
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void cmbType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r'))
            {
                if (this.ActiveControl != null)
                    this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        private void txtNumber_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter jumps to the end-number box when the range is on, otherwise back to the count box.
        /// The key is not marked handled.
        /// </summary>
        private void txtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r'))
            {
                if (txtTo.Enabled)
                {
                    txtTo.Focus();
                    return;
                }
                else
                {
                    txtCnt.Focus();
                }
            }
        }

        /// <summary>
        /// Enter moves to the next control in tab order, which GetNextControl looks up from the
        /// active control without checking TabStop.
        /// </summary>
        private void txtTo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r'))
            {
                if (this.GetNextControl(this.ActiveControl, true) != null)
                {
                    e.Handled = true;
                    this.GetNextControl(this.ActiveControl, true).Focus();
                }
            }
        }

        private void txtCnt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar == '\r'))
            {
                if (this.GetNextControl(this.ActiveControl, true) != null)
                {
                    e.Handled = true;
                    this.GetNextControl(this.ActiveControl, true).Focus();
                }
            }
        }

        /// <summary>
        /// Each form instance builds its own Configure over the ini file in the application folder.
        /// </summary>
        private static string sIniPath = Application.StartupPath + "\\LabelCreator.ini";
        private Configure config = new Configure(sIniPath);
        /// <summary>
        /// Public results that the caller reads after the dialog closes. nType, sNumber, sToNumber
        /// and nCnt serve the fixed types, sQueryName and sVars the saved queries, and sDBName
        /// both.
        /// </summary>
        public int nType = 1;
        public string sNumber = "";
        public string sDBName = "";
        public string sToNumber = "";
        public string sVars = "";
        public int nCnt = 1;
        /// <summary>
        /// Generated variable boxes in row order. Both layout methods clear and refill it, and
        /// sVars is built from it.
        /// </summary>
        List<TextBox> txtVals = new List<TextBox>();
        public string sQueryName = "";
        /// <summary>
        /// Controls whether the count row shows in the query layout; it starts true.
        /// </summary>
        private bool bViewNumber = true;
        private string sLabels = "";
        public string sQuery = "";
        /// <summary>
        /// Cleared in Load when there are no company records; read by both layout methods.
        /// </summary>
        private bool bShowCompany = true;
    }
}

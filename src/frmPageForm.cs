/*
 * Edits one data query of one route as a tab page. LoadSettings fills the check box and text from
 * the INI file, and SaveSettings writes both back at once. The test button runs the text in the
 * box now, saved or not, against the database named in the shared company box.
 */
using System;
using System.Windows.Forms;
using Common;

namespace LabelCreator
{
    /// <summary>
    /// Data query sNum of route nType (1 to 3 for A to C), on a tab of ConfigForm: whether it is
    /// used, its text, and a test on the database chosen in the route's company box.
    /// </summary>
    public class frmPageForm : QueryFormPage
    {
        private static string sIniPath = Application.StartupPath + "\\LabelCreator.ini";
        /// <summary>
        /// Each page has its own Configure, but each get and set goes straight to the file, so what
        /// other instances save shows here.
        /// </summary>
        private Configure config = new Configure(sIniPath);
        private string sNum;
        private ComboBox cmbDBName;
        private int nType;

        private CheckBox chkUse;
        private TextBox txtQuery;
        private Button btnTest;

        public frmPageForm(string sNum, ComboBox cmbDBName, int nType)
        {
            this.sNum = sNum;
            // The box itself is kept, not its text, so a test uses the company chosen when it is
            // clicked.
            this.cmbDBName = cmbDBName;
            this.nType = nType;
            InitializeComponent();
            this.Text = "מידע " + sNum;
        }

        public void LoadSettings()
        {
            // Only "1" checks the box; a query never saved reads "0" and stays unchecked.
            chkUse.Checked = (config.GetUseDataQuery(sNum, nType) == "1");
            txtQuery.Text = config.GetDataQuery(sNum, nType);
        }

        public void SaveSettings()
        {
            config.SetUseDataQuery(sNum, nType, chkUse.Checked ? "1" : "0");
            config.SetDataQuery(sNum, nType, txtQuery.Text);
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            string sValue = "";
            string sError = "";
            if (Global.InputBox("נסוי שאילתת מידע", "הזן את המספר:", ref sValue) == DialogResult.OK)
            {
                // The typed number is passed as @LastID.
                string sData = DBUtility.RunDataQuery(sValue, txtQuery.Text, ref sError, cmbDBName.Text);
                // A failure also returns "", so the error text, not an empty result, tells a
                // failure apart.
                if (sError.Length > 0)
                {
                    MessageBox.Show(sError);
                    return;
                }
                MessageBox.Show("תוצאת שאילתא :" + sData);
            }
        }

        private void InitializeComponent()
        {
            this.pnl = new System.Windows.Forms.Panel();
            this.chkUse = new System.Windows.Forms.CheckBox();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.pnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.chkUse);
            this.pnl.Controls.Add(this.txtQuery);
            this.pnl.Controls.Add(this.btnTest);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Name = "pnl";
            // 
            // chkUse
            // 
            this.chkUse.AutoSize = true;
            this.chkUse.Location = new System.Drawing.Point(6, 6);
            this.chkUse.Name = "chkUse";
            this.chkUse.Size = new System.Drawing.Size(113, 17);
            this.chkUse.TabIndex = 0;
            this.chkUse.Text = "השתמש בשאילתה";
            this.chkUse.UseVisualStyleBackColor = true;
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(6, 29);
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtQuery.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQuery.Size = new System.Drawing.Size(310, 105);
            this.txtQuery.TabIndex = 1;
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(322, 111);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "ניסוי";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // frmPageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 145);
            this.Controls.Add(this.pnl);
            this.Name = "frmPageForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.pnl.ResumeLayout(false);
            this.pnl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

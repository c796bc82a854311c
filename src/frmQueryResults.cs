/*
 * Carries a reprint query's result text through an editable grid. The constructor splits it into
 * rows and cells, and OK joins whatever cells remain back with the same separators.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LabelCreator
{
    /// <summary>
    /// Shows a reprint query's rows (sData: rows split on '|', fields on ',') in a grid whose
    /// columns are titled from the comma-separated sTitles by position. The user edits or deletes
    /// rows; OK puts the rows left in _Res, in the same form.
    /// </summary>
    public class frmQueryResults : Form
    {
        /// <summary>
        /// Stays "" unless OK is pressed; OK with every row deleted also gives "".
        /// </summary>
        public string _Res = "";

        private DataGridView dgvResults;
        private Button btnOK;
        private Button btnCancel;

        public frmQueryResults(string sTitles, string sData)
        {
            InitializeComponent();
            string[] titles = sTitles.Split(',');
            string[] rows = sData.Split('|');
            // The widest row sets the column count, so rows "a,b" and "c,d,e" give 3 columns and
            // no field is dropped. Empty sData still makes one row with one empty cell.
            int nCols = 0;
            foreach (string sRow in rows)
                nCols = Math.Max(nCols, sRow.Split(',').Length);
            for (int i = 0; i < nCols; i++)
                dgvResults.Columns.Add("col" + i, i < titles.Length ? titles[i] : "");
            foreach (string sRow in rows)
                dgvResults.Rows.Add(sRow.Split(','));
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> rows = new List<string>();
            // Every cell is written, so a short row comes back padded: "a,b" in a 3-column grid
            // returns as "a,b,", its unset cell read as "".
            foreach (DataGridViewRow row in dgvResults.Rows)
            {
                List<string> fields = new List<string>();
                foreach (DataGridViewCell cell in row.Cells)
                    fields.Add(Convert.ToString(cell.Value));
                rows.Add(string.Join(",", fields));
            }
            _Res = string.Join("|", rows);
        }

        private void InitializeComponent()
        {
            this.dgvResults = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvResults
            // 
            this.dgvResults.AllowUserToAddRows = false;
            this.dgvResults.AllowUserToDeleteRows = true;
            this.dgvResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvResults.Location = new System.Drawing.Point(12, 12);
            this.dgvResults.Name = "dgvResults";
            this.dgvResults.Size = new System.Drawing.Size(460, 248);
            this.dgvResults.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(12, 270);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "אשר";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(93, 270);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "בטל";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmQueryResults
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(484, 305);
            this.Controls.Add(this.dgvResults);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Name = "frmQueryResults";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "תוצאות שאילתא";
            ((System.ComponentModel.ISupportInitialize)(this.dgvResults)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

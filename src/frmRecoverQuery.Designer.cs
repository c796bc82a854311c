namespace LabelCreator
{
    public partial class frmRecoverQuery
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblQueryRecover;
        private System.Windows.Forms.Label lblQueryNum;
        private System.Windows.Forms.Label lblQueryName;
        private System.Windows.Forms.TextBox txtQueryName;
        private System.Windows.Forms.TextBox txtQueryRecover;
        private System.Windows.Forms.TextBox txtQueryNum;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.CheckBox chkWaitRec;
        private System.Windows.Forms.Button btnTestCmdRec;
        private System.Windows.Forms.CheckBox chkHideProgRec;
        private System.Windows.Forms.Label lblProgRec;
        private System.Windows.Forms.TextBox txtProgRec;
        private System.Windows.Forms.Button btnSearchRec;
        private System.Windows.Forms.Label lblColTitles;
        private System.Windows.Forms.TextBox txtColTitle;
        private System.Windows.Forms.CheckBox chkNoClose;
        private System.Windows.Forms.Label lblQueryTitle;
        private System.Windows.Forms.TextBox txtQueryTitle;
        private System.Windows.Forms.CheckBox chkCopies;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.CheckBox chkShow;
        private System.Windows.Forms.CheckBox chkHideNum;
        private System.Windows.Forms.CheckBox chkMsgEmptyRes;
        private System.Windows.Forms.CheckBox chkNoDB;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkNoDB = new System.Windows.Forms.CheckBox();
            this.chkMsgEmptyRes = new System.Windows.Forms.CheckBox();
            this.chkHideNum = new System.Windows.Forms.CheckBox();
            this.chkShow = new System.Windows.Forms.CheckBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.chkCopies = new System.Windows.Forms.CheckBox();
            this.lblColTitles = new System.Windows.Forms.Label();
            this.txtColTitle = new System.Windows.Forms.TextBox();
            this.chkNoClose = new System.Windows.Forms.CheckBox();
            this.lblQueryTitle = new System.Windows.Forms.Label();
            this.txtQueryTitle = new System.Windows.Forms.TextBox();
            this.chkWaitRec = new System.Windows.Forms.CheckBox();
            this.btnTestCmdRec = new System.Windows.Forms.Button();
            this.chkHideProgRec = new System.Windows.Forms.CheckBox();
            this.lblProgRec = new System.Windows.Forms.Label();
            this.txtProgRec = new System.Windows.Forms.TextBox();
            this.btnSearchRec = new System.Windows.Forms.Button();
            this.lblQueryRecover = new System.Windows.Forms.Label();
            this.lblQueryNum = new System.Windows.Forms.Label();
            this.lblQueryName = new System.Windows.Forms.Label();
            this.txtQueryName = new System.Windows.Forms.TextBox();
            this.txtQueryRecover = new System.Windows.Forms.TextBox();
            this.txtQueryNum = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkNoDB);
            this.groupBox1.Controls.Add(this.chkMsgEmptyRes);
            this.groupBox1.Controls.Add(this.chkHideNum);
            this.groupBox1.Controls.Add(this.chkShow);
            this.groupBox1.Controls.Add(this.btnTest);
            this.groupBox1.Controls.Add(this.chkCopies);
            this.groupBox1.Controls.Add(this.lblColTitles);
            this.groupBox1.Controls.Add(this.txtColTitle);
            this.groupBox1.Controls.Add(this.chkNoClose);
            this.groupBox1.Controls.Add(this.lblQueryTitle);
            this.groupBox1.Controls.Add(this.txtQueryTitle);
            this.groupBox1.Controls.Add(this.chkWaitRec);
            this.groupBox1.Controls.Add(this.btnTestCmdRec);
            this.groupBox1.Controls.Add(this.chkHideProgRec);
            this.groupBox1.Controls.Add(this.lblProgRec);
            this.groupBox1.Controls.Add(this.txtProgRec);
            this.groupBox1.Controls.Add(this.btnSearchRec);
            this.groupBox1.Controls.Add(this.lblQueryRecover);
            this.groupBox1.Controls.Add(this.lblQueryNum);
            this.groupBox1.Controls.Add(this.lblQueryName);
            this.groupBox1.Controls.Add(this.txtQueryName);
            this.groupBox1.Controls.Add(this.txtQueryRecover);
            this.groupBox1.Controls.Add(this.txtQueryNum);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(487, 575);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            // 
            // chkNoDB
            // 
            this.chkNoDB.AutoSize = true;
            this.chkNoDB.Location = new System.Drawing.Point(362, 105);
            this.chkNoDB.Name = "chkNoDB";
            this.chkNoDB.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkNoDB.Size = new System.Drawing.Size(109, 17);
            this.chkNoDB.TabIndex = 90;
            this.chkNoDB.Text = "ללא חיבור לDB ";
            this.chkNoDB.UseVisualStyleBackColor = true;
            this.chkNoDB.CheckedChanged += new System.EventHandler(this.chkNoDB_CheckedChanged);
            // 
            // chkMsgEmptyRes
            // 
            this.chkMsgEmptyRes.Location = new System.Drawing.Point(14, 488);
            this.chkMsgEmptyRes.Name = "chkMsgEmptyRes";
            this.chkMsgEmptyRes.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkMsgEmptyRes.Size = new System.Drawing.Size(457, 49);
            this.chkMsgEmptyRes.TabIndex = 89;
            this.chkMsgEmptyRes.Text = "אם תוצאות השאילתא ריקות, הצג הודעה, אל תציג טבלת תוצאות, ואל תפעיל שורת פקודה";
            this.chkMsgEmptyRes.UseVisualStyleBackColor = true;
            // 
            // chkHideNum
            // 
            this.chkHideNum.AutoSize = true;
            this.chkHideNum.Location = new System.Drawing.Point(269, 450);
            this.chkHideNum.Name = "chkHideNum";
            this.chkHideNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkHideNum.Size = new System.Drawing.Size(202, 17);
            this.chkHideNum.TabIndex = 11;
            this.chkHideNum.Text = "הסתר את השדה של כמות המדבקות";
            this.chkHideNum.UseVisualStyleBackColor = true;
            // 
            // chkShow
            // 
            this.chkShow.AutoSize = true;
            this.chkShow.Location = new System.Drawing.Point(155, 308);
            this.chkShow.Name = "chkShow";
            this.chkShow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkShow.Size = new System.Drawing.Size(316, 17);
            this.chkShow.TabIndex = 6;
            this.chkShow.Text = "הצג נתונים בטבלה לאחר שליפה לאישור וביצוע שינויים";
            this.chkShow.UseVisualStyleBackColor = true;
            this.chkShow.CheckedChanged += new System.EventHandler(this.chkShow_CheckedChanged_1);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(393, 254);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(75, 23);
            this.btnTest.TabIndex = 4;
            this.btnTest.Text = "ניסוי";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // chkCopies
            // 
            this.chkCopies.Location = new System.Drawing.Point(14, 406);
            this.chkCopies.Name = "chkCopies";
            this.chkCopies.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkCopies.Size = new System.Drawing.Size(457, 49);
            this.chkCopies.TabIndex = 10;
            this.chkCopies.Text = "השתמש בפרמטר של כמות המדבקות בשורה הפקודה {Copies} במקום להפעל את התוכנה מספר פעמי" +
                "ם";
            this.chkCopies.UseVisualStyleBackColor = true;
            // 
            // lblColTitles
            // 
            this.lblColTitles.AutoSize = true;
            this.lblColTitles.Location = new System.Drawing.Point(377, 334);
            this.lblColTitles.Name = "lblColTitles";
            this.lblColTitles.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblColTitles.Size = new System.Drawing.Size(95, 13);
            this.lblColTitles.TabIndex = 87;
            this.lblColTitles.Text = "כותרות לעמודות:";
            // 
            // txtColTitle
            // 
            this.txtColTitle.Location = new System.Drawing.Point(14, 331);
            this.txtColTitle.Name = "txtColTitle";
            this.txtColTitle.Size = new System.Drawing.Size(331, 20);
            this.txtColTitle.TabIndex = 7;
            // 
            // chkNoClose
            // 
            this.chkNoClose.AutoSize = true;
            this.chkNoClose.Location = new System.Drawing.Point(64, 285);
            this.chkNoClose.Name = "chkNoClose";
            this.chkNoClose.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkNoClose.Size = new System.Drawing.Size(407, 17);
            this.chkNoClose.TabIndex = 5;
            this.chkNoClose.Text = "לאחר ביצוע שיחזור של מדבקה זו, אל תסגור את החלון של שיחזור מדבקות";
            this.chkNoClose.UseVisualStyleBackColor = true;
            this.chkNoClose.CheckedChanged += new System.EventHandler(this.chkShow_CheckedChanged);
            // 
            // lblQueryTitle
            // 
            this.lblQueryTitle.AutoSize = true;
            this.lblQueryTitle.Location = new System.Drawing.Point(377, 80);
            this.lblQueryTitle.Name = "lblQueryTitle";
            this.lblQueryTitle.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblQueryTitle.Size = new System.Drawing.Size(97, 13);
            this.lblQueryTitle.TabIndex = 84;
            this.lblQueryTitle.Text = "כותרות למשתנים:";
            // 
            // txtQueryTitle
            // 
            this.txtQueryTitle.Location = new System.Drawing.Point(14, 77);
            this.txtQueryTitle.Name = "txtQueryTitle";
            this.txtQueryTitle.Size = new System.Drawing.Size(331, 20);
            this.txtQueryTitle.TabIndex = 2;
            // 
            // chkWaitRec
            // 
            this.chkWaitRec.AutoSize = true;
            this.chkWaitRec.Location = new System.Drawing.Point(226, 473);
            this.chkWaitRec.Name = "chkWaitRec";
            this.chkWaitRec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkWaitRec.Size = new System.Drawing.Size(245, 17);
            this.chkWaitRec.TabIndex = 13;
            this.chkWaitRec.Text = "המתן לסיום העבודה של התוכנית החיצונית";
            this.chkWaitRec.UseVisualStyleBackColor = true;
            // 
            // btnTestCmdRec
            // 
            this.btnTestCmdRec.Location = new System.Drawing.Point(14, 536);
            this.btnTestCmdRec.Name = "btnTestCmdRec";
            this.btnTestCmdRec.Size = new System.Drawing.Size(75, 23);
            this.btnTestCmdRec.TabIndex = 14;
            this.btnTestCmdRec.Text = "ניסוי";
            this.btnTestCmdRec.UseVisualStyleBackColor = true;
            this.btnTestCmdRec.Click += new System.EventHandler(this.btnTestCmdRec_Click);
            // 
            // chkHideProgRec
            // 
            this.chkHideProgRec.AutoSize = true;
            this.chkHideProgRec.Location = new System.Drawing.Point(333, 542);
            this.chkHideProgRec.Name = "chkHideProgRec";
            this.chkHideProgRec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkHideProgRec.Size = new System.Drawing.Size(138, 17);
            this.chkHideProgRec.TabIndex = 12;
            this.chkHideProgRec.Text = "הסתרת תוכנה חיצונית";
            this.chkHideProgRec.UseVisualStyleBackColor = true;
            this.chkHideProgRec.Visible = false;
            // 
            // lblProgRec
            // 
            this.lblProgRec.AutoSize = true;
            this.lblProgRec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProgRec.Location = new System.Drawing.Point(350, 362);
            this.lblProgRec.Name = "lblProgRec";
            this.lblProgRec.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblProgRec.Size = new System.Drawing.Size(121, 13);
            this.lblProgRec.TabIndex = 82;
            this.lblProgRec.Text = "שורת פקודה להפעלה :";
            // 
            // txtProgRec
            // 
            this.txtProgRec.Location = new System.Drawing.Point(48, 380);
            this.txtProgRec.Name = "txtProgRec";
            this.txtProgRec.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProgRec.Size = new System.Drawing.Size(423, 20);
            this.txtProgRec.TabIndex = 9;
            // 
            // btnSearchRec
            // 
            this.btnSearchRec.Location = new System.Drawing.Point(14, 377);
            this.btnSearchRec.Name = "btnSearchRec";
            this.btnSearchRec.Size = new System.Drawing.Size(28, 23);
            this.btnSearchRec.TabIndex = 8;
            this.btnSearchRec.Text = "...";
            this.btnSearchRec.UseVisualStyleBackColor = true;
            this.btnSearchRec.Click += new System.EventHandler(this.btnSearchRec_Click);
            // 
            // lblQueryRecover
            // 
            this.lblQueryRecover.AutoSize = true;
            this.lblQueryRecover.Location = new System.Drawing.Point(420, 131);
            this.lblQueryRecover.Name = "lblQueryRecover";
            this.lblQueryRecover.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblQueryRecover.Size = new System.Drawing.Size(54, 13);
            this.lblQueryRecover.TabIndex = 23;
            this.lblQueryRecover.Text = "שאילתא:";
            // 
            // lblQueryNum
            // 
            this.lblQueryNum.AutoSize = true;
            this.lblQueryNum.Location = new System.Drawing.Point(395, 54);
            this.lblQueryNum.Name = "lblQueryNum";
            this.lblQueryNum.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblQueryNum.Size = new System.Drawing.Size(79, 13);
            this.lblQueryNum.TabIndex = 22;
            this.lblQueryNum.Text = "כמות משתנים:";
            // 
            // lblQueryName
            // 
            this.lblQueryName.AutoSize = true;
            this.lblQueryName.Location = new System.Drawing.Point(401, 28);
            this.lblQueryName.Name = "lblQueryName";
            this.lblQueryName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lblQueryName.Size = new System.Drawing.Size(73, 13);
            this.lblQueryName.TabIndex = 21;
            this.lblQueryName.Text = "שם שאילתא:";
            // 
            // txtQueryName
            // 
            this.txtQueryName.Location = new System.Drawing.Point(14, 25);
            this.txtQueryName.Name = "txtQueryName";
            this.txtQueryName.Size = new System.Drawing.Size(331, 20);
            this.txtQueryName.TabIndex = 0;
            // 
            // txtQueryRecover
            // 
            this.txtQueryRecover.Location = new System.Drawing.Point(14, 131);
            this.txtQueryRecover.Multiline = true;
            this.txtQueryRecover.Name = "txtQueryRecover";
            this.txtQueryRecover.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQueryRecover.Size = new System.Drawing.Size(331, 146);
            this.txtQueryRecover.TabIndex = 3;
            // 
            // txtQueryNum
            // 
            this.txtQueryNum.Location = new System.Drawing.Point(263, 51);
            this.txtQueryNum.Name = "txtQueryNum";
            this.txtQueryNum.Size = new System.Drawing.Size(82, 20);
            this.txtQueryNum.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(424, 593);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "אישור";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(343, 593);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "ביטול";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmRecoverQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(515, 689);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRecoverQuery";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmRecoverQuery";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmRecoverQuery_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

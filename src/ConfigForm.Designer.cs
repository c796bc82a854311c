namespace LabelCreator
{
    partial class ConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnApply = new System.Windows.Forms.Button();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.txtConStr = new System.Windows.Forms.TextBox();
            this.rdoConStr = new System.Windows.Forms.RadioButton();
            this.rdoSettings = new System.Windows.Forms.RadioButton();
            this.btnTestResults = new System.Windows.Forms.Button();
            this.chkLog = new System.Windows.Forms.CheckBox();
            this.chkStartup = new System.Windows.Forms.CheckBox();
            this.grDB = new System.Windows.Forms.GroupBox();
            this.btnConnect = new System.Windows.Forms.Button();
            this.cmbAuth = new System.Windows.Forms.ComboBox();
            this.txtPass = new System.Windows.Forms.TextBox();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.txtInstance = new System.Windows.Forms.TextBox();
            this.txtDB = new System.Windows.Forms.TextBox();
            this.txtServer = new System.Windows.Forms.TextBox();
            this.lblPass = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblAuth = new System.Windows.Forms.Label();
            this.lblInstance = new System.Windows.Forms.Label();
            this.lblDB = new System.Windows.Forms.Label();
            this.lblServer = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.chkUseA = new System.Windows.Forms.CheckBox();
            this.grA = new System.Windows.Forms.GroupBox();
            this.chkQuestA = new System.Windows.Forms.CheckBox();
            this.lblDBNameA = new System.Windows.Forms.Label();
            this.cmbDBNameA = new System.Windows.Forms.ComboBox();
            this.chkWaitA = new System.Windows.Forms.CheckBox();
            this.txtNameA = new System.Windows.Forms.TextBox();
            this.lblNameA = new System.Windows.Forms.Label();
            this.txtSearchQuery = new System.Windows.Forms.TextBox();
            this.btnTestCmd = new System.Windows.Forms.Button();
            this.lblDataQuery = new System.Windows.Forms.Label();
            this.lblSearchQuery = new System.Windows.Forms.Label();
            this.chkHideProg = new System.Windows.Forms.CheckBox();
            this.TabDataQuery = new System.Windows.Forms.TabControl();
            this.lblProg = new System.Windows.Forms.Label();
            this.txtProg = new System.Windows.Forms.TextBox();
            this.btnTestSearch = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.grB = new System.Windows.Forms.GroupBox();
            this.chkQuestB = new System.Windows.Forms.CheckBox();
            this.lblDBNameB = new System.Windows.Forms.Label();
            this.cmbDBNameB = new System.Windows.Forms.ComboBox();
            this.chkWaitB = new System.Windows.Forms.CheckBox();
            this.txtNameB = new System.Windows.Forms.TextBox();
            this.lblNameB = new System.Windows.Forms.Label();
            this.btnTestCmdB = new System.Windows.Forms.Button();
            this.txtSearchQueryB = new System.Windows.Forms.TextBox();
            this.chkHideProgB = new System.Windows.Forms.CheckBox();
            this.lblProgB = new System.Windows.Forms.Label();
            this.txtProgB = new System.Windows.Forms.TextBox();
            this.btnTextSearchB = new System.Windows.Forms.Button();
            this.btnSearchB = new System.Windows.Forms.Button();
            this.TabDataQueryB = new System.Windows.Forms.TabControl();
            this.lblSearchQueryB = new System.Windows.Forms.Label();
            this.lblDataQueryB = new System.Windows.Forms.Label();
            this.chkUseB = new System.Windows.Forms.CheckBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.grC = new System.Windows.Forms.GroupBox();
            this.chkQuestC = new System.Windows.Forms.CheckBox();
            this.lblDBNameC = new System.Windows.Forms.Label();
            this.cmbDBNameC = new System.Windows.Forms.ComboBox();
            this.chkWaitC = new System.Windows.Forms.CheckBox();
            this.txtNameC = new System.Windows.Forms.TextBox();
            this.lblNameC = new System.Windows.Forms.Label();
            this.btnTestCmdC = new System.Windows.Forms.Button();
            this.txtSearchQueryC = new System.Windows.Forms.TextBox();
            this.chkHideProgC = new System.Windows.Forms.CheckBox();
            this.lblProgC = new System.Windows.Forms.Label();
            this.txtProgC = new System.Windows.Forms.TextBox();
            this.btnTextSearchC = new System.Windows.Forms.Button();
            this.btnSearchC = new System.Windows.Forms.Button();
            this.TabDataQueryC = new System.Windows.Forms.TabControl();
            this.lblSearchQueryC = new System.Windows.Forms.Label();
            this.lblDataQueryC = new System.Windows.Forms.Label();
            this.chkUseC = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lstCompanies = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lblCurUser = new System.Windows.Forms.Label();
            this.lstUsers = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.btnEditUser = new System.Windows.Forms.Button();
            this.btnDelUser = new System.Windows.Forms.Button();
            this.btnNewUser = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.chkCSVSearch = new System.Windows.Forms.CheckBox();
            this.grCSV = new System.Windows.Forms.GroupBox();
            this.txtChar = new System.Windows.Forms.TextBox();
            this.chkDelete = new System.Windows.Forms.CheckBox();
            this.txtSep = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtParameter = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtFolderAfter = new System.Windows.Forms.TextBox();
            this.rdoMove = new System.Windows.Forms.RadioButton();
            this.rdoDelete = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.chkCSVQuest = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkCSVWait = new System.Windows.Forms.CheckBox();
            this.txtFolderSearch = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCSVTest = new System.Windows.Forms.Button();
            this.chkCSVHide = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCSVSearch = new System.Windows.Forms.Button();
            this.txtCSVCommand = new System.Windows.Forms.TextBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblQueryRecover = new System.Windows.Forms.Label();
            this.lblQueryNum = new System.Windows.Forms.Label();
            this.lblQueryName = new System.Windows.Forms.Label();
            this.txtQueryName = new System.Windows.Forms.TextBox();
            this.txtQueryRecover = new System.Windows.Forms.TextBox();
            this.txtQueryNum = new System.Windows.Forms.TextBox();
            this.lstQuerys = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.btnEditQuery = new System.Windows.Forms.Button();
            this.btnRemQuery = new System.Windows.Forms.Button();
            this.btnAddQuery = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grDB.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grA.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grB.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.grC.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.grCSV.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(18, 378);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(28, 23);
            this.btnBrowse.TabIndex = 14;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(429, 560);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 29;
            this.btnCancel.Text = "ביטול";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click_1);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOK.Location = new System.Drawing.Point(347, 560);
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 28;
            this.btnOK.Text = "אישור";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(266, 560);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 27;
            this.btnApply.Text = "החל";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(53, 310);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(110, 20);
            this.txtInterval.TabIndex = 8;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInterval.Location = new System.Drawing.Point(288, 313);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(183, 13);
            this.lblInterval.TabIndex = 46;
            this.lblInterval.Text = "כמות שניות בין שאילתות בדיקה : ";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.RightToLeftLayout = true;
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(493, 542);
            this.tabControl1.TabIndex = 49;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btnConnect);
            this.tabPage1.Controls.Add(this.txtConStr);
            this.tabPage1.Controls.Add(this.rdoConStr);
            this.tabPage1.Controls.Add(this.rdoSettings);
            this.tabPage1.Controls.Add(this.btnTestResults);
            this.tabPage1.Controls.Add(this.chkLog);
            this.tabPage1.Controls.Add(this.chkStartup);
            this.tabPage1.Controls.Add(this.grDB);
            this.tabPage1.Controls.Add(this.lblInterval);
            this.tabPage1.Controls.Add(this.txtInterval);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(485, 516);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "כללי";
            // 
            // txtConStr
            // 
            this.txtConStr.Location = new System.Drawing.Point(22, 224);
            this.txtConStr.Name = "txtConStr";
            this.txtConStr.Size = new System.Drawing.Size(430, 20);
            this.txtConStr.TabIndex = 51;
            // 
            // rdoConStr
            // 
            this.rdoConStr.AutoSize = true;
            this.rdoConStr.Location = new System.Drawing.Point(381, 196);
            this.rdoConStr.Name = "rdoConStr";
            this.rdoConStr.Size = new System.Drawing.Size(95, 17);
            this.rdoConStr.TabIndex = 50;
            this.rdoConStr.TabStop = true;
            this.rdoConStr.Text = "מחרוזת חיבור";
            this.rdoConStr.UseVisualStyleBackColor = true;
            this.rdoConStr.CheckedChanged += new System.EventHandler(this.rdoConStr_CheckedChanged);
            // 
            // rdoSettings
            // 
            this.rdoSettings.AutoSize = true;
            this.rdoSettings.Location = new System.Drawing.Point(328, 28);
            this.rdoSettings.Name = "rdoSettings";
            this.rdoSettings.Size = new System.Drawing.Size(148, 17);
            this.rdoSettings.TabIndex = 49;
            this.rdoSettings.TabStop = true;
            this.rdoSettings.Text = "הגדרות חיבור ל-SQL DB";
            this.rdoSettings.UseVisualStyleBackColor = true;
            this.rdoSettings.CheckedChanged += new System.EventHandler(this.rdoSettings_CheckedChanged);
            // 
            // btnTestResults
            // 
            this.btnTestResults.Location = new System.Drawing.Point(314, 459);
            this.btnTestResults.Name = "btnTestResults";
            this.btnTestResults.Size = new System.Drawing.Size(107, 31);
            this.btnTestResults.TabIndex = 48;
            this.btnTestResults.Text = "test";
            this.btnTestResults.UseVisualStyleBackColor = true;
            this.btnTestResults.Visible = false;
            this.btnTestResults.Click += new System.EventHandler(this.btnTestResults_Click);
            // 
            // chkLog
            // 
            this.chkLog.AutoSize = true;
            this.chkLog.Location = new System.Drawing.Point(359, 367);
            this.chkLog.Name = "chkLog";
            this.chkLog.Size = new System.Drawing.Size(117, 17);
            this.chkLog.TabIndex = 47;
            this.chkLog.Text = "לכתוב לקובץ לוג";
            this.chkLog.UseVisualStyleBackColor = true;
            // 
            // chkStartup
            // 
            this.chkStartup.AutoSize = true;
            this.chkStartup.Location = new System.Drawing.Point(288, 344);
            this.chkStartup.Name = "chkStartup";
            this.chkStartup.Size = new System.Drawing.Size(188, 17);
            this.chkStartup.TabIndex = 9;
            this.chkStartup.Text = "הפעל אוטומטית בעליית חלונות";
            this.chkStartup.UseVisualStyleBackColor = true;
            this.chkStartup.CheckedChanged += new System.EventHandler(this.chkStartup_CheckedChanged);
            // 
            // grDB
            // 
            this.grDB.Controls.Add(this.cmbAuth);
            this.grDB.Controls.Add(this.txtPass);
            this.grDB.Controls.Add(this.txtUser);
            this.grDB.Controls.Add(this.txtInstance);
            this.grDB.Controls.Add(this.txtDB);
            this.grDB.Controls.Add(this.txtServer);
            this.grDB.Controls.Add(this.lblPass);
            this.grDB.Controls.Add(this.lblUser);
            this.grDB.Controls.Add(this.lblAuth);
            this.grDB.Controls.Add(this.lblInstance);
            this.grDB.Controls.Add(this.lblDB);
            this.grDB.Controls.Add(this.lblServer);
            this.grDB.Location = new System.Drawing.Point(22, 51);
            this.grDB.Name = "grDB";
            this.grDB.Size = new System.Drawing.Size(430, 139);
            this.grDB.TabIndex = 29;
            this.grDB.TabStop = false;
            // 
            // btnConnect
            // 
            this.btnConnect.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnConnect.Location = new System.Drawing.Point(22, 251);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btnConnect.Size = new System.Drawing.Size(110, 23);
            this.btnConnect.TabIndex = 7;
            this.btnConnect.Text = "התחבר";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // cmbAuth
            // 
            this.cmbAuth.FormattingEnabled = true;
            this.cmbAuth.Items.AddRange(new object[] {
            "Windows",
            "SQL Server"});
            this.cmbAuth.Location = new System.Drawing.Point(6, 25);
            this.cmbAuth.Name = "cmbAuth";
            this.cmbAuth.Size = new System.Drawing.Size(110, 21);
            this.cmbAuth.TabIndex = 1;
            // 
            // txtPass
            // 
            this.txtPass.Location = new System.Drawing.Point(6, 78);
            this.txtPass.Name = "txtPass";
            this.txtPass.PasswordChar = '*';
            this.txtPass.Size = new System.Drawing.Size(110, 20);
            this.txtPass.TabIndex = 6;
            // 
            // txtUser
            // 
            this.txtUser.Location = new System.Drawing.Point(6, 52);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(110, 20);
            this.txtUser.TabIndex = 5;
            // 
            // txtInstance
            // 
            this.txtInstance.Location = new System.Drawing.Point(217, 78);
            this.txtInstance.Name = "txtInstance";
            this.txtInstance.Size = new System.Drawing.Size(110, 20);
            this.txtInstance.TabIndex = 4;
            // 
            // txtDB
            // 
            this.txtDB.Location = new System.Drawing.Point(217, 52);
            this.txtDB.Name = "txtDB";
            this.txtDB.Size = new System.Drawing.Size(110, 20);
            this.txtDB.TabIndex = 3;
            // 
            // txtServer
            // 
            this.txtServer.Location = new System.Drawing.Point(217, 26);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(110, 20);
            this.txtServer.TabIndex = 2;
            // 
            // lblPass
            // 
            this.lblPass.AutoSize = true;
            this.lblPass.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPass.Location = new System.Drawing.Point(155, 81);
            this.lblPass.Name = "lblPass";
            this.lblPass.Size = new System.Drawing.Size(43, 13);
            this.lblPass.TabIndex = 16;
            this.lblPass.Text = "סיסמה:";
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblUser.Location = new System.Drawing.Point(123, 52);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(75, 13);
            this.lblUser.TabIndex = 15;
            this.lblUser.Text = "שם המשתמש:";
            // 
            // lblAuth
            // 
            this.lblAuth.AutoSize = true;
            this.lblAuth.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAuth.Location = new System.Drawing.Point(122, 29);
            this.lblAuth.Name = "lblAuth";
            this.lblAuth.Size = new System.Drawing.Size(76, 13);
            this.lblAuth.TabIndex = 14;
            this.lblAuth.Text = "צורת הזדהות:";
            // 
            // lblInstance
            // 
            this.lblInstance.AutoSize = true;
            this.lblInstance.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInstance.Location = new System.Drawing.Point(369, 81);
            this.lblInstance.Name = "lblInstance";
            this.lblInstance.Size = new System.Drawing.Size(55, 13);
            this.lblInstance.TabIndex = 13;
            this.lblInstance.Text = "שם מופע:";
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDB.Location = new System.Drawing.Point(330, 55);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(94, 13);
            this.lblDB.TabIndex = 12;
            this.lblDB.Text = "שם מסד הנתונים:";
            // 
            // lblServer
            // 
            this.lblServer.AutoSize = true;
            this.lblServer.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblServer.Location = new System.Drawing.Point(366, 29);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(58, 13);
            this.lblServer.TabIndex = 11;
            this.lblServer.Text = "שם השרת:";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.chkUseA);
            this.tabPage2.Controls.Add(this.grA);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(485, 516);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "מסלול א";
            // 
            // chkUseA
            // 
            this.chkUseA.AutoSize = true;
            this.chkUseA.Location = new System.Drawing.Point(344, 8);
            this.chkUseA.Name = "chkUseA";
            this.chkUseA.Size = new System.Drawing.Size(124, 17);
            this.chkUseA.TabIndex = 48;
            this.chkUseA.Text = "השתמש במסלול א' ";
            this.chkUseA.UseVisualStyleBackColor = true;
            this.chkUseA.CheckedChanged += new System.EventHandler(this.chkUseA_CheckedChanged);
            // 
            // grA
            // 
            this.grA.Controls.Add(this.chkQuestA);
            this.grA.Controls.Add(this.lblDBNameA);
            this.grA.Controls.Add(this.cmbDBNameA);
            this.grA.Controls.Add(this.chkWaitA);
            this.grA.Controls.Add(this.txtNameA);
            this.grA.Controls.Add(this.lblNameA);
            this.grA.Controls.Add(this.txtSearchQuery);
            this.grA.Controls.Add(this.btnTestCmd);
            this.grA.Controls.Add(this.lblDataQuery);
            this.grA.Controls.Add(this.lblSearchQuery);
            this.grA.Controls.Add(this.chkHideProg);
            this.grA.Controls.Add(this.TabDataQuery);
            this.grA.Controls.Add(this.lblProg);
            this.grA.Controls.Add(this.btnBrowse);
            this.grA.Controls.Add(this.txtProg);
            this.grA.Controls.Add(this.btnTestSearch);
            this.grA.Location = new System.Drawing.Point(17, 24);
            this.grA.Name = "grA";
            this.grA.Size = new System.Drawing.Size(451, 480);
            this.grA.TabIndex = 47;
            this.grA.TabStop = false;
            // 
            // chkQuestA
            // 
            this.chkQuestA.AutoSize = true;
            this.chkQuestA.Location = new System.Drawing.Point(232, 457);
            this.chkQuestA.Name = "chkQuestA";
            this.chkQuestA.Size = new System.Drawing.Size(203, 17);
            this.chkQuestA.TabIndex = 71;
            this.chkQuestA.Text = "שאל לפני כל מדבקה האם להדפיס ";
            this.chkQuestA.UseVisualStyleBackColor = true;
            // 
            // lblDBNameA
            // 
            this.lblDBNameA.AutoSize = true;
            this.lblDBNameA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDBNameA.Location = new System.Drawing.Point(306, 56);
            this.lblDBNameA.Name = "lblDBNameA";
            this.lblDBNameA.Size = new System.Drawing.Size(129, 13);
            this.lblDBNameA.TabIndex = 70;
            this.lblDBNameA.Text = "שם בסיס נתונים לניסוי:";
            // 
            // cmbDBNameA
            // 
            this.cmbDBNameA.FormattingEnabled = true;
            this.cmbDBNameA.Location = new System.Drawing.Point(18, 53);
            this.cmbDBNameA.Name = "cmbDBNameA";
            this.cmbDBNameA.Size = new System.Drawing.Size(282, 21);
            this.cmbDBNameA.TabIndex = 69;
            // 
            // chkWaitA
            // 
            this.chkWaitA.AutoSize = true;
            this.chkWaitA.Location = new System.Drawing.Point(190, 434);
            this.chkWaitA.Name = "chkWaitA";
            this.chkWaitA.Size = new System.Drawing.Size(245, 17);
            this.chkWaitA.TabIndex = 68;
            this.chkWaitA.Text = "המתן לסיום העבודה של התוכנית החיצונית";
            this.chkWaitA.UseVisualStyleBackColor = true;
            // 
            // txtNameA
            // 
            this.txtNameA.Location = new System.Drawing.Point(18, 23);
            this.txtNameA.Name = "txtNameA";
            this.txtNameA.Size = new System.Drawing.Size(282, 20);
            this.txtNameA.TabIndex = 66;
            // 
            // lblNameA
            // 
            this.lblNameA.AutoSize = true;
            this.lblNameA.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNameA.Location = new System.Drawing.Point(363, 26);
            this.lblNameA.Name = "lblNameA";
            this.lblNameA.Size = new System.Drawing.Size(72, 13);
            this.lblNameA.TabIndex = 67;
            this.lblNameA.Text = "שם המסלול :";
            // 
            // txtSearchQuery
            // 
            this.txtSearchQuery.Location = new System.Drawing.Point(18, 84);
            this.txtSearchQuery.Multiline = true;
            this.txtSearchQuery.Name = "txtSearchQuery";
            this.txtSearchQuery.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSearchQuery.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSearchQuery.Size = new System.Drawing.Size(321, 60);
            this.txtSearchQuery.TabIndex = 11;
            // 
            // btnTestCmd
            // 
            this.btnTestCmd.Location = new System.Drawing.Point(18, 408);
            this.btnTestCmd.Name = "btnTestCmd";
            this.btnTestCmd.Size = new System.Drawing.Size(75, 23);
            this.btnTestCmd.TabIndex = 17;
            this.btnTestCmd.Text = "ניסוי";
            this.btnTestCmd.UseVisualStyleBackColor = true;
            this.btnTestCmd.Click += new System.EventHandler(this.btnTestCmd_Click);
            // 
            // lblDataQuery
            // 
            this.lblDataQuery.AutoSize = true;
            this.lblDataQuery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDataQuery.Location = new System.Drawing.Point(345, 157);
            this.lblDataQuery.Name = "lblDataQuery";
            this.lblDataQuery.Size = new System.Drawing.Size(90, 13);
            this.lblDataQuery.TabIndex = 41;
            this.lblDataQuery.Text = "שאילתות מידע :";
            // 
            // lblSearchQuery
            // 
            this.lblSearchQuery.AutoSize = true;
            this.lblSearchQuery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSearchQuery.Location = new System.Drawing.Point(343, 84);
            this.lblSearchQuery.Name = "lblSearchQuery";
            this.lblSearchQuery.Size = new System.Drawing.Size(92, 13);
            this.lblSearchQuery.TabIndex = 40;
            this.lblSearchQuery.Text = "שאילתת חיפוש :";
            // 
            // chkHideProg
            // 
            this.chkHideProg.AutoSize = true;
            this.chkHideProg.Location = new System.Drawing.Point(297, 411);
            this.chkHideProg.Name = "chkHideProg";
            this.chkHideProg.Size = new System.Drawing.Size(138, 17);
            this.chkHideProg.TabIndex = 16;
            this.chkHideProg.Text = "הסתרת תוכנה חיצונית";
            this.chkHideProg.UseVisualStyleBackColor = true;
            this.chkHideProg.Visible = false;
            // 
            // TabDataQuery
            // 
            this.TabDataQuery.Location = new System.Drawing.Point(20, 173);
            this.TabDataQuery.Name = "TabDataQuery";
            this.TabDataQuery.SelectedIndex = 0;
            this.TabDataQuery.Size = new System.Drawing.Size(415, 171);
            this.TabDataQuery.TabIndex = 13;
            // 
            // lblProg
            // 
            this.lblProg.AutoSize = true;
            this.lblProg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProg.Location = new System.Drawing.Point(314, 362);
            this.lblProg.Name = "lblProg";
            this.lblProg.Size = new System.Drawing.Size(121, 13);
            this.lblProg.TabIndex = 31;
            this.lblProg.Text = "שורת פקודה להפעלה :";
            // 
            // txtProg
            // 
            this.txtProg.Location = new System.Drawing.Point(55, 380);
            this.txtProg.Name = "txtProg";
            this.txtProg.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProg.Size = new System.Drawing.Size(380, 20);
            this.txtProg.TabIndex = 15;
            // 
            // btnTestSearch
            // 
            this.btnTestSearch.Location = new System.Drawing.Point(360, 121);
            this.btnTestSearch.Name = "btnTestSearch";
            this.btnTestSearch.Size = new System.Drawing.Size(75, 23);
            this.btnTestSearch.TabIndex = 12;
            this.btnTestSearch.Text = "ניסוי";
            this.btnTestSearch.UseVisualStyleBackColor = true;
            this.btnTestSearch.Click += new System.EventHandler(this.btnTestSearch_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.grB);
            this.tabPage3.Controls.Add(this.chkUseB);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(485, 516);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "מסלול ב";
            // 
            // grB
            // 
            this.grB.Controls.Add(this.chkQuestB);
            this.grB.Controls.Add(this.lblDBNameB);
            this.grB.Controls.Add(this.cmbDBNameB);
            this.grB.Controls.Add(this.chkWaitB);
            this.grB.Controls.Add(this.txtNameB);
            this.grB.Controls.Add(this.lblNameB);
            this.grB.Controls.Add(this.btnTestCmdB);
            this.grB.Controls.Add(this.txtSearchQueryB);
            this.grB.Controls.Add(this.chkHideProgB);
            this.grB.Controls.Add(this.lblProgB);
            this.grB.Controls.Add(this.txtProgB);
            this.grB.Controls.Add(this.btnTextSearchB);
            this.grB.Controls.Add(this.btnSearchB);
            this.grB.Controls.Add(this.TabDataQueryB);
            this.grB.Controls.Add(this.lblSearchQueryB);
            this.grB.Controls.Add(this.lblDataQueryB);
            this.grB.Location = new System.Drawing.Point(17, 24);
            this.grB.Name = "grB";
            this.grB.Size = new System.Drawing.Size(451, 480);
            this.grB.TabIndex = 50;
            this.grB.TabStop = false;
            // 
            // chkQuestB
            // 
            this.chkQuestB.AutoSize = true;
            this.chkQuestB.Location = new System.Drawing.Point(235, 457);
            this.chkQuestB.Name = "chkQuestB";
            this.chkQuestB.Size = new System.Drawing.Size(200, 17);
            this.chkQuestB.TabIndex = 74;
            this.chkQuestB.Text = "שאל לפני כל מדבקה האם להדפיס";
            this.chkQuestB.UseVisualStyleBackColor = true;
            // 
            // lblDBNameB
            // 
            this.lblDBNameB.AutoSize = true;
            this.lblDBNameB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDBNameB.Location = new System.Drawing.Point(306, 56);
            this.lblDBNameB.Name = "lblDBNameB";
            this.lblDBNameB.Size = new System.Drawing.Size(129, 13);
            this.lblDBNameB.TabIndex = 73;
            this.lblDBNameB.Text = "שם בסיס נתונים לניסוי:";
            // 
            // cmbDBNameB
            // 
            this.cmbDBNameB.FormattingEnabled = true;
            this.cmbDBNameB.Location = new System.Drawing.Point(18, 53);
            this.cmbDBNameB.Name = "cmbDBNameB";
            this.cmbDBNameB.Size = new System.Drawing.Size(282, 21);
            this.cmbDBNameB.TabIndex = 72;
            // 
            // chkWaitB
            // 
            this.chkWaitB.AutoSize = true;
            this.chkWaitB.Location = new System.Drawing.Point(190, 434);
            this.chkWaitB.Name = "chkWaitB";
            this.chkWaitB.Size = new System.Drawing.Size(245, 17);
            this.chkWaitB.TabIndex = 71;
            this.chkWaitB.Text = "המתן לסיום העבודה של התוכנית החיצונית";
            this.chkWaitB.UseVisualStyleBackColor = true;
            // 
            // txtNameB
            // 
            this.txtNameB.Location = new System.Drawing.Point(18, 23);
            this.txtNameB.Name = "txtNameB";
            this.txtNameB.Size = new System.Drawing.Size(281, 20);
            this.txtNameB.TabIndex = 69;
            // 
            // lblNameB
            // 
            this.lblNameB.AutoSize = true;
            this.lblNameB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNameB.Location = new System.Drawing.Point(363, 26);
            this.lblNameB.Name = "lblNameB";
            this.lblNameB.Size = new System.Drawing.Size(72, 13);
            this.lblNameB.TabIndex = 70;
            this.lblNameB.Text = "שם המסלול :";
            // 
            // btnTestCmdB
            // 
            this.btnTestCmdB.Location = new System.Drawing.Point(18, 408);
            this.btnTestCmdB.Name = "btnTestCmdB";
            this.btnTestCmdB.Size = new System.Drawing.Size(75, 23);
            this.btnTestCmdB.TabIndex = 26;
            this.btnTestCmdB.Text = "ניסוי";
            this.btnTestCmdB.UseVisualStyleBackColor = true;
            this.btnTestCmdB.Click += new System.EventHandler(this.btnTestCmdB_Click);
            // 
            // txtSearchQueryB
            // 
            this.txtSearchQueryB.Location = new System.Drawing.Point(18, 84);
            this.txtSearchQueryB.Multiline = true;
            this.txtSearchQueryB.Name = "txtSearchQueryB";
            this.txtSearchQueryB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSearchQueryB.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSearchQueryB.Size = new System.Drawing.Size(321, 60);
            this.txtSearchQueryB.TabIndex = 20;
            // 
            // chkHideProgB
            // 
            this.chkHideProgB.AutoSize = true;
            this.chkHideProgB.Location = new System.Drawing.Point(297, 411);
            this.chkHideProgB.Name = "chkHideProgB";
            this.chkHideProgB.Size = new System.Drawing.Size(138, 17);
            this.chkHideProgB.TabIndex = 25;
            this.chkHideProgB.Text = "הסתרת תוכנה חיצונית";
            this.chkHideProgB.UseVisualStyleBackColor = true;
            this.chkHideProgB.Visible = false;
            // 
            // lblProgB
            // 
            this.lblProgB.AutoSize = true;
            this.lblProgB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProgB.Location = new System.Drawing.Point(314, 362);
            this.lblProgB.Name = "lblProgB";
            this.lblProgB.Size = new System.Drawing.Size(121, 13);
            this.lblProgB.TabIndex = 62;
            this.lblProgB.Text = "שורת פקודה להפעלה :";
            // 
            // txtProgB
            // 
            this.txtProgB.Location = new System.Drawing.Point(55, 380);
            this.txtProgB.Name = "txtProgB";
            this.txtProgB.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProgB.Size = new System.Drawing.Size(380, 20);
            this.txtProgB.TabIndex = 24;
            // 
            // btnTextSearchB
            // 
            this.btnTextSearchB.Location = new System.Drawing.Point(360, 121);
            this.btnTextSearchB.Name = "btnTextSearchB";
            this.btnTextSearchB.Size = new System.Drawing.Size(75, 23);
            this.btnTextSearchB.TabIndex = 21;
            this.btnTextSearchB.Text = "ניסוי";
            this.btnTextSearchB.UseVisualStyleBackColor = true;
            this.btnTextSearchB.Click += new System.EventHandler(this.btnTextSearchB_Click);
            // 
            // btnSearchB
            // 
            this.btnSearchB.Location = new System.Drawing.Point(18, 378);
            this.btnSearchB.Name = "btnSearchB";
            this.btnSearchB.Size = new System.Drawing.Size(28, 23);
            this.btnSearchB.TabIndex = 23;
            this.btnSearchB.Text = "...";
            this.btnSearchB.UseVisualStyleBackColor = true;
            this.btnSearchB.Click += new System.EventHandler(this.btnSearchB_Click);
            // 
            // TabDataQueryB
            // 
            this.TabDataQueryB.Location = new System.Drawing.Point(20, 173);
            this.TabDataQueryB.Name = "TabDataQueryB";
            this.TabDataQueryB.SelectedIndex = 0;
            this.TabDataQueryB.Size = new System.Drawing.Size(415, 171);
            this.TabDataQueryB.TabIndex = 22;
            // 
            // lblSearchQueryB
            // 
            this.lblSearchQueryB.AutoSize = true;
            this.lblSearchQueryB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSearchQueryB.Location = new System.Drawing.Point(343, 84);
            this.lblSearchQueryB.Name = "lblSearchQueryB";
            this.lblSearchQueryB.Size = new System.Drawing.Size(92, 13);
            this.lblSearchQueryB.TabIndex = 67;
            this.lblSearchQueryB.Text = "שאילתת חיפוש :";
            // 
            // lblDataQueryB
            // 
            this.lblDataQueryB.AutoSize = true;
            this.lblDataQueryB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDataQueryB.Location = new System.Drawing.Point(345, 157);
            this.lblDataQueryB.Name = "lblDataQueryB";
            this.lblDataQueryB.Size = new System.Drawing.Size(90, 13);
            this.lblDataQueryB.TabIndex = 68;
            this.lblDataQueryB.Text = "שאילתות מידע :";
            // 
            // chkUseB
            // 
            this.chkUseB.AutoSize = true;
            this.chkUseB.Location = new System.Drawing.Point(345, 8);
            this.chkUseB.Name = "chkUseB";
            this.chkUseB.Size = new System.Drawing.Size(123, 17);
            this.chkUseB.TabIndex = 18;
            this.chkUseB.Text = "השתמש במסלול ב' ";
            this.chkUseB.UseVisualStyleBackColor = true;
            this.chkUseB.CheckedChanged += new System.EventHandler(this.chkUseB_CheckedChanged);
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.Controls.Add(this.grC);
            this.tabPage6.Controls.Add(this.chkUseC);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(485, 516);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "מסלול ג";
            // 
            // grC
            // 
            this.grC.Controls.Add(this.chkQuestC);
            this.grC.Controls.Add(this.lblDBNameC);
            this.grC.Controls.Add(this.cmbDBNameC);
            this.grC.Controls.Add(this.chkWaitC);
            this.grC.Controls.Add(this.txtNameC);
            this.grC.Controls.Add(this.lblNameC);
            this.grC.Controls.Add(this.btnTestCmdC);
            this.grC.Controls.Add(this.txtSearchQueryC);
            this.grC.Controls.Add(this.chkHideProgC);
            this.grC.Controls.Add(this.lblProgC);
            this.grC.Controls.Add(this.txtProgC);
            this.grC.Controls.Add(this.btnTextSearchC);
            this.grC.Controls.Add(this.btnSearchC);
            this.grC.Controls.Add(this.TabDataQueryC);
            this.grC.Controls.Add(this.lblSearchQueryC);
            this.grC.Controls.Add(this.lblDataQueryC);
            this.grC.Location = new System.Drawing.Point(17, 26);
            this.grC.Name = "grC";
            this.grC.Size = new System.Drawing.Size(451, 480);
            this.grC.TabIndex = 52;
            this.grC.TabStop = false;
            // 
            // chkQuestC
            // 
            this.chkQuestC.AutoSize = true;
            this.chkQuestC.Location = new System.Drawing.Point(235, 457);
            this.chkQuestC.Name = "chkQuestC";
            this.chkQuestC.Size = new System.Drawing.Size(200, 17);
            this.chkQuestC.TabIndex = 74;
            this.chkQuestC.Text = "שאל לפני כל מדבקה האם להדפיס";
            this.chkQuestC.UseVisualStyleBackColor = true;
            // 
            // lblDBNameC
            // 
            this.lblDBNameC.AutoSize = true;
            this.lblDBNameC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDBNameC.Location = new System.Drawing.Point(306, 56);
            this.lblDBNameC.Name = "lblDBNameC";
            this.lblDBNameC.Size = new System.Drawing.Size(129, 13);
            this.lblDBNameC.TabIndex = 73;
            this.lblDBNameC.Text = "שם בסיס נתונים לניסוי:";
            // 
            // cmbDBNameC
            // 
            this.cmbDBNameC.FormattingEnabled = true;
            this.cmbDBNameC.Location = new System.Drawing.Point(18, 53);
            this.cmbDBNameC.Name = "cmbDBNameC";
            this.cmbDBNameC.Size = new System.Drawing.Size(282, 21);
            this.cmbDBNameC.TabIndex = 72;
            // 
            // chkWaitC
            // 
            this.chkWaitC.AutoSize = true;
            this.chkWaitC.Location = new System.Drawing.Point(190, 434);
            this.chkWaitC.Name = "chkWaitC";
            this.chkWaitC.Size = new System.Drawing.Size(245, 17);
            this.chkWaitC.TabIndex = 71;
            this.chkWaitC.Text = "המתן לסיום העבודה של התוכנית החיצונית";
            this.chkWaitC.UseVisualStyleBackColor = true;
            // 
            // txtNameC
            // 
            this.txtNameC.Location = new System.Drawing.Point(18, 23);
            this.txtNameC.Name = "txtNameC";
            this.txtNameC.Size = new System.Drawing.Size(281, 20);
            this.txtNameC.TabIndex = 69;
            // 
            // lblNameC
            // 
            this.lblNameC.AutoSize = true;
            this.lblNameC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNameC.Location = new System.Drawing.Point(363, 26);
            this.lblNameC.Name = "lblNameC";
            this.lblNameC.Size = new System.Drawing.Size(72, 13);
            this.lblNameC.TabIndex = 70;
            this.lblNameC.Text = "שם המסלול :";
            // 
            // btnTestCmdC
            // 
            this.btnTestCmdC.Location = new System.Drawing.Point(18, 408);
            this.btnTestCmdC.Name = "btnTestCmdC";
            this.btnTestCmdC.Size = new System.Drawing.Size(75, 23);
            this.btnTestCmdC.TabIndex = 26;
            this.btnTestCmdC.Text = "ניסוי";
            this.btnTestCmdC.UseVisualStyleBackColor = true;
            this.btnTestCmdC.Click += new System.EventHandler(this.btnTestCmdC_Click);
            // 
            // txtSearchQueryC
            // 
            this.txtSearchQueryC.Location = new System.Drawing.Point(18, 84);
            this.txtSearchQueryC.Multiline = true;
            this.txtSearchQueryC.Name = "txtSearchQueryC";
            this.txtSearchQueryC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtSearchQueryC.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSearchQueryC.Size = new System.Drawing.Size(321, 60);
            this.txtSearchQueryC.TabIndex = 20;
            // 
            // chkHideProgC
            // 
            this.chkHideProgC.AutoSize = true;
            this.chkHideProgC.Location = new System.Drawing.Point(297, 411);
            this.chkHideProgC.Name = "chkHideProgC";
            this.chkHideProgC.Size = new System.Drawing.Size(138, 17);
            this.chkHideProgC.TabIndex = 25;
            this.chkHideProgC.Text = "הסתרת תוכנה חיצונית";
            this.chkHideProgC.UseVisualStyleBackColor = true;
            this.chkHideProgC.Visible = false;
            // 
            // lblProgC
            // 
            this.lblProgC.AutoSize = true;
            this.lblProgC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblProgC.Location = new System.Drawing.Point(314, 362);
            this.lblProgC.Name = "lblProgC";
            this.lblProgC.Size = new System.Drawing.Size(121, 13);
            this.lblProgC.TabIndex = 62;
            this.lblProgC.Text = "שורת פקודה להפעלה :";
            // 
            // txtProgC
            // 
            this.txtProgC.Location = new System.Drawing.Point(55, 380);
            this.txtProgC.Name = "txtProgC";
            this.txtProgC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtProgC.Size = new System.Drawing.Size(380, 20);
            this.txtProgC.TabIndex = 24;
            // 
            // btnTextSearchC
            // 
            this.btnTextSearchC.Location = new System.Drawing.Point(360, 121);
            this.btnTextSearchC.Name = "btnTextSearchC";
            this.btnTextSearchC.Size = new System.Drawing.Size(75, 23);
            this.btnTextSearchC.TabIndex = 21;
            this.btnTextSearchC.Text = "ניסוי";
            this.btnTextSearchC.UseVisualStyleBackColor = true;
            this.btnTextSearchC.Click += new System.EventHandler(this.btnTextSearchC_Click);
            // 
            // btnSearchC
            // 
            this.btnSearchC.Location = new System.Drawing.Point(18, 378);
            this.btnSearchC.Name = "btnSearchC";
            this.btnSearchC.Size = new System.Drawing.Size(28, 23);
            this.btnSearchC.TabIndex = 23;
            this.btnSearchC.Text = "...";
            this.btnSearchC.UseVisualStyleBackColor = true;
            this.btnSearchC.Click += new System.EventHandler(this.btnSearchC_Click);
            // 
            // TabDataQueryC
            // 
            this.TabDataQueryC.Location = new System.Drawing.Point(20, 173);
            this.TabDataQueryC.Name = "TabDataQueryC";
            this.TabDataQueryC.SelectedIndex = 0;
            this.TabDataQueryC.Size = new System.Drawing.Size(415, 171);
            this.TabDataQueryC.TabIndex = 22;
            // 
            // lblSearchQueryC
            // 
            this.lblSearchQueryC.AutoSize = true;
            this.lblSearchQueryC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSearchQueryC.Location = new System.Drawing.Point(343, 84);
            this.lblSearchQueryC.Name = "lblSearchQueryC";
            this.lblSearchQueryC.Size = new System.Drawing.Size(92, 13);
            this.lblSearchQueryC.TabIndex = 67;
            this.lblSearchQueryC.Text = "שאילתת חיפוש :";
            // 
            // lblDataQueryC
            // 
            this.lblDataQueryC.AutoSize = true;
            this.lblDataQueryC.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDataQueryC.Location = new System.Drawing.Point(345, 157);
            this.lblDataQueryC.Name = "lblDataQueryC";
            this.lblDataQueryC.Size = new System.Drawing.Size(90, 13);
            this.lblDataQueryC.TabIndex = 68;
            this.lblDataQueryC.Text = "שאילתות מידע :";
            // 
            // chkUseC
            // 
            this.chkUseC.AutoSize = true;
            this.chkUseC.Location = new System.Drawing.Point(345, 10);
            this.chkUseC.Name = "chkUseC";
            this.chkUseC.Size = new System.Drawing.Size(122, 17);
            this.chkUseC.TabIndex = 51;
            this.chkUseC.Text = "השתמש במסלול ג' ";
            this.chkUseC.UseVisualStyleBackColor = true;
            this.chkUseC.CheckedChanged += new System.EventHandler(this.chkUseC_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.btnSearch);
            this.tabPage4.Controls.Add(this.lstCompanies);
            this.tabPage4.Controls.Add(this.btnEdit);
            this.tabPage4.Controls.Add(this.btnRemove);
            this.tabPage4.Controls.Add(this.btnAdd);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(485, 516);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "חברות";
            this.tabPage4.Click += new System.EventHandler(this.tabPage4_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(200, 347);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(267, 23);
            this.btnSearch.TabIndex = 13;
            this.btnSearch.Text = "חפש מזהה באופן אוטומטי לכל החברות";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lstCompanies
            // 
            this.lstCompanies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader4});
            this.lstCompanies.FullRowSelect = true;
            this.lstCompanies.GridLines = true;
            this.lstCompanies.Location = new System.Drawing.Point(17, 20);
            this.lstCompanies.MultiSelect = false;
            this.lstCompanies.Name = "lstCompanies";
            this.lstCompanies.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lstCompanies.RightToLeftLayout = true;
            this.lstCompanies.Size = new System.Drawing.Size(450, 292);
            this.lstCompanies.TabIndex = 12;
            this.lstCompanies.UseCompatibleStateImageBehavior = false;
            this.lstCompanies.View = System.Windows.Forms.View.Details;
            this.lstCompanies.SelectedIndexChanged += new System.EventHandler(this.lstCompanies_SelectedIndexChanged);
            this.lstCompanies.DoubleClick += new System.EventHandler(this.lstCompanies_DoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "שם בסיס נתונים";
            this.columnHeader5.Width = 97;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "קידומת";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 50;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "מזהה האחרון א";
            this.columnHeader7.Width = 90;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "מזהה האחרון ב";
            this.columnHeader8.Width = 92;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "מזהה האחרון ג";
            this.columnHeader4.Width = 93;
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(291, 318);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(85, 23);
            this.btnEdit.TabIndex = 8;
            this.btnEdit.Text = "ערוך חברה";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(200, 318);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(85, 23);
            this.btnRemove.TabIndex = 6;
            this.btnRemove.Text = "מחק חברה";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(382, 318);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(85, 23);
            this.btnAdd.TabIndex = 5;
            this.btnAdd.Text = "הוסף חברה";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Controls.Add(this.lblCurUser);
            this.tabPage5.Controls.Add(this.lstUsers);
            this.tabPage5.Controls.Add(this.btnEditUser);
            this.tabPage5.Controls.Add(this.btnDelUser);
            this.tabPage5.Controls.Add(this.btnNewUser);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(485, 516);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "משתמשים";
            // 
            // lblCurUser
            // 
            this.lblCurUser.AutoSize = true;
            this.lblCurUser.Location = new System.Drawing.Point(17, 328);
            this.lblCurUser.Name = "lblCurUser";
            this.lblCurUser.Size = new System.Drawing.Size(35, 13);
            this.lblCurUser.TabIndex = 14;
            this.lblCurUser.Text = "label7";
            // 
            // lstUsers
            // 
            this.lstUsers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lstUsers.FullRowSelect = true;
            this.lstUsers.GridLines = true;
            this.lstUsers.Location = new System.Drawing.Point(17, 20);
            this.lstUsers.MultiSelect = false;
            this.lstUsers.Name = "lstUsers";
            this.lstUsers.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstUsers.RightToLeftLayout = true;
            this.lstUsers.Size = new System.Drawing.Size(363, 292);
            this.lstUsers.TabIndex = 13;
            this.lstUsers.UseCompatibleStateImageBehavior = false;
            this.lstUsers.View = System.Windows.Forms.View.Details;
            this.lstUsers.SelectedIndexChanged += new System.EventHandler(this.lstUsers_SelectedIndexChanged);
            this.lstUsers.DoubleClick += new System.EventHandler(this.lstUsers_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Win User";
            this.columnHeader1.Width = 83;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "ERP User";
            this.columnHeader2.Width = 86;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Printer";
            this.columnHeader3.Width = 161;
            // 
            // btnEditUser
            // 
            this.btnEditUser.Location = new System.Drawing.Point(386, 49);
            this.btnEditUser.Name = "btnEditUser";
            this.btnEditUser.Size = new System.Drawing.Size(85, 23);
            this.btnEditUser.TabIndex = 12;
            this.btnEditUser.Text = "ערוך משתמש";
            this.btnEditUser.UseVisualStyleBackColor = true;
            this.btnEditUser.Click += new System.EventHandler(this.btnEditUser_Click);
            // 
            // btnDelUser
            // 
            this.btnDelUser.Location = new System.Drawing.Point(386, 78);
            this.btnDelUser.Name = "btnDelUser";
            this.btnDelUser.Size = new System.Drawing.Size(85, 23);
            this.btnDelUser.TabIndex = 10;
            this.btnDelUser.Text = "מחק משתמש";
            this.btnDelUser.UseVisualStyleBackColor = true;
            this.btnDelUser.Click += new System.EventHandler(this.btnDelUser_Click);
            // 
            // btnNewUser
            // 
            this.btnNewUser.Location = new System.Drawing.Point(386, 20);
            this.btnNewUser.Name = "btnNewUser";
            this.btnNewUser.Size = new System.Drawing.Size(85, 23);
            this.btnNewUser.TabIndex = 9;
            this.btnNewUser.Text = "הוסף משתמש";
            this.btnNewUser.UseVisualStyleBackColor = true;
            this.btnNewUser.Click += new System.EventHandler(this.btnNewUser_Click);
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage7.Controls.Add(this.chkCSVSearch);
            this.tabPage7.Controls.Add(this.grCSV);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(485, 516);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "קובץ CSV";
            // 
            // chkCSVSearch
            // 
            this.chkCSVSearch.AutoSize = true;
            this.chkCSVSearch.Location = new System.Drawing.Point(325, 8);
            this.chkCSVSearch.Name = "chkCSVSearch";
            this.chkCSVSearch.Size = new System.Drawing.Size(143, 17);
            this.chkCSVSearch.TabIndex = 50;
            this.chkCSVSearch.Text = "חפש קבצי CSV בתיקיה";
            this.chkCSVSearch.UseVisualStyleBackColor = true;
            this.chkCSVSearch.CheckedChanged += new System.EventHandler(this.chkCSVSearch_CheckedChanged);
            // 
            // grCSV
            // 
            this.grCSV.Controls.Add(this.txtChar);
            this.grCSV.Controls.Add(this.chkDelete);
            this.grCSV.Controls.Add(this.txtSep);
            this.grCSV.Controls.Add(this.label6);
            this.grCSV.Controls.Add(this.txtParameter);
            this.grCSV.Controls.Add(this.label4);
            this.grCSV.Controls.Add(this.txtFolderAfter);
            this.grCSV.Controls.Add(this.rdoMove);
            this.grCSV.Controls.Add(this.rdoDelete);
            this.grCSV.Controls.Add(this.label3);
            this.grCSV.Controls.Add(this.txtFileName);
            this.grCSV.Controls.Add(this.chkCSVQuest);
            this.grCSV.Controls.Add(this.label1);
            this.grCSV.Controls.Add(this.chkCSVWait);
            this.grCSV.Controls.Add(this.txtFolderSearch);
            this.grCSV.Controls.Add(this.label2);
            this.grCSV.Controls.Add(this.btnCSVTest);
            this.grCSV.Controls.Add(this.chkCSVHide);
            this.grCSV.Controls.Add(this.label5);
            this.grCSV.Controls.Add(this.btnCSVSearch);
            this.grCSV.Controls.Add(this.txtCSVCommand);
            this.grCSV.Location = new System.Drawing.Point(17, 24);
            this.grCSV.Name = "grCSV";
            this.grCSV.Size = new System.Drawing.Size(451, 480);
            this.grCSV.TabIndex = 49;
            this.grCSV.TabStop = false;
            // 
            // txtChar
            // 
            this.txtChar.Location = new System.Drawing.Point(18, 249);
            this.txtChar.Name = "txtChar";
            this.txtChar.Size = new System.Drawing.Size(154, 20);
            this.txtChar.TabIndex = 82;
            // 
            // chkDelete
            // 
            this.chkDelete.AutoSize = true;
            this.chkDelete.Checked = true;
            this.chkDelete.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDelete.Location = new System.Drawing.Point(178, 251);
            this.chkDelete.Name = "chkDelete";
            this.chkDelete.Size = new System.Drawing.Size(256, 17);
            this.chkDelete.TabIndex = 81;
            this.chkDelete.Text = "למחוק את התווים הבאים מהתוכן של כל שדה";
            this.chkDelete.UseVisualStyleBackColor = true;
            this.chkDelete.CheckedChanged += new System.EventHandler(this.chkDelete_CheckedChanged);
            // 
            // txtSep
            // 
            this.txtSep.Location = new System.Drawing.Point(18, 219);
            this.txtSep.Name = "txtSep";
            this.txtSep.Size = new System.Drawing.Size(154, 20);
            this.txtSep.TabIndex = 80;
            // 
            // label6
            // 
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(306, 222);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(129, 13);
            this.label6.TabIndex = 79;
            this.label6.Text = "תו מפריד בין שדות:";
            // 
            // txtParameter
            // 
            this.txtParameter.Location = new System.Drawing.Point(18, 189);
            this.txtParameter.Name = "txtParameter";
            this.txtParameter.Size = new System.Drawing.Size(154, 20);
            this.txtParameter.TabIndex = 78;
            // 
            // label4
            // 
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(232, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(203, 13);
            this.label4.TabIndex = 77;
            this.label4.Text = "מספר פרמטר שישמש ככמות עותקים:";
            // 
            // txtFolderAfter
            // 
            this.txtFolderAfter.Location = new System.Drawing.Point(18, 158);
            this.txtFolderAfter.Name = "txtFolderAfter";
            this.txtFolderAfter.Size = new System.Drawing.Size(272, 20);
            this.txtFolderAfter.TabIndex = 76;
            // 
            // rdoMove
            // 
            this.rdoMove.AutoSize = true;
            this.rdoMove.Location = new System.Drawing.Point(111, 124);
            this.rdoMove.Name = "rdoMove";
            this.rdoMove.Size = new System.Drawing.Size(179, 17);
            this.rdoMove.TabIndex = 75;
            this.rdoMove.TabStop = true;
            this.rdoMove.Text = "העבר את הקובץ לתיקיה אחרת";
            this.rdoMove.UseVisualStyleBackColor = true;
            this.rdoMove.CheckedChanged += new System.EventHandler(this.rdoMove_CheckedChanged);
            // 
            // rdoDelete
            // 
            this.rdoDelete.AutoSize = true;
            this.rdoDelete.Location = new System.Drawing.Point(189, 101);
            this.rdoDelete.Name = "rdoDelete";
            this.rdoDelete.Size = new System.Drawing.Size(101, 17);
            this.rdoDelete.TabIndex = 74;
            this.rdoDelete.TabStop = true;
            this.rdoDelete.Text = "מחק את הקובץ";
            this.rdoDelete.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(297, 84);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(138, 23);
            this.label3.TabIndex = 73;
            this.label3.Text = "לאחר עיבוד הקובץ:";
            // 
            // txtFileName
            // 
            this.txtFileName.Location = new System.Drawing.Point(18, 53);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(272, 20);
            this.txtFileName.TabIndex = 72;
            // 
            // chkCSVQuest
            // 
            this.chkCSVQuest.AutoSize = true;
            this.chkCSVQuest.Location = new System.Drawing.Point(232, 457);
            this.chkCSVQuest.Name = "chkCSVQuest";
            this.chkCSVQuest.Size = new System.Drawing.Size(203, 17);
            this.chkCSVQuest.TabIndex = 71;
            this.chkCSVQuest.Text = "שאל לפני כל מדבקה האם להדפיס ";
            this.chkCSVQuest.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(306, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 13);
            this.label1.TabIndex = 70;
            this.label1.Text = "תבנית שם הקובץ:";
            // 
            // chkCSVWait
            // 
            this.chkCSVWait.AutoSize = true;
            this.chkCSVWait.Location = new System.Drawing.Point(190, 434);
            this.chkCSVWait.Name = "chkCSVWait";
            this.chkCSVWait.Size = new System.Drawing.Size(245, 17);
            this.chkCSVWait.TabIndex = 68;
            this.chkCSVWait.Text = "המתן לסיום העבודה של התוכנית החיצונית";
            this.chkCSVWait.UseVisualStyleBackColor = true;
            // 
            // txtFolderSearch
            // 
            this.txtFolderSearch.Location = new System.Drawing.Point(18, 23);
            this.txtFolderSearch.Name = "txtFolderSearch";
            this.txtFolderSearch.Size = new System.Drawing.Size(272, 20);
            this.txtFolderSearch.TabIndex = 66;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(296, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(139, 13);
            this.label2.TabIndex = 67;
            this.label2.Text = "שם תיקיה לחיפוש קבצים:";
            // 
            // btnCSVTest
            // 
            this.btnCSVTest.Location = new System.Drawing.Point(18, 408);
            this.btnCSVTest.Name = "btnCSVTest";
            this.btnCSVTest.Size = new System.Drawing.Size(75, 23);
            this.btnCSVTest.TabIndex = 17;
            this.btnCSVTest.Text = "ניסוי";
            this.btnCSVTest.UseVisualStyleBackColor = true;
            this.btnCSVTest.Click += new System.EventHandler(this.btnCSVTest_Click);
            // 
            // chkCSVHide
            // 
            this.chkCSVHide.AutoSize = true;
            this.chkCSVHide.Location = new System.Drawing.Point(297, 411);
            this.chkCSVHide.Name = "chkCSVHide";
            this.chkCSVHide.Size = new System.Drawing.Size(138, 17);
            this.chkCSVHide.TabIndex = 16;
            this.chkCSVHide.Text = "הסתרת תוכנה חיצונית";
            this.chkCSVHide.UseVisualStyleBackColor = true;
            this.chkCSVHide.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(314, 362);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(121, 13);
            this.label5.TabIndex = 31;
            this.label5.Text = "שורת פקודה להפעלה :";
            // 
            // btnCSVSearch
            // 
            this.btnCSVSearch.Location = new System.Drawing.Point(18, 378);
            this.btnCSVSearch.Name = "btnCSVSearch";
            this.btnCSVSearch.Size = new System.Drawing.Size(28, 23);
            this.btnCSVSearch.TabIndex = 14;
            this.btnCSVSearch.Text = "...";
            this.btnCSVSearch.UseVisualStyleBackColor = true;
            this.btnCSVSearch.Click += new System.EventHandler(this.btnCSVSearch_Click);
            // 
            // txtCSVCommand
            // 
            this.txtCSVCommand.Location = new System.Drawing.Point(55, 380);
            this.txtCSVCommand.Name = "txtCSVCommand";
            this.txtCSVCommand.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCSVCommand.Size = new System.Drawing.Size(380, 20);
            this.txtCSVCommand.TabIndex = 15;
            // 
            // tabPage8
            // 
            this.tabPage8.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage8.Controls.Add(this.btnExport);
            this.tabPage8.Controls.Add(this.btnImport);
            this.tabPage8.Controls.Add(this.groupBox1);
            this.tabPage8.Controls.Add(this.lstQuerys);
            this.tabPage8.Controls.Add(this.btnEditQuery);
            this.tabPage8.Controls.Add(this.btnRemQuery);
            this.tabPage8.Controls.Add(this.btnAddQuery);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(485, 516);
            this.tabPage8.TabIndex = 7;
            this.tabPage8.Text = "שאילתת שיחזור";
            this.tabPage8.Click += new System.EventHandler(this.tabPage8_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(370, 103);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(98, 23);
            this.btnExport.TabIndex = 23;
            this.btnExport.Text = "יצוא שאילתא";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(370, 132);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(98, 23);
            this.btnImport.TabIndex = 22;
            this.btnImport.Text = "יבוא שאילתא";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblQueryRecover);
            this.groupBox1.Controls.Add(this.lblQueryNum);
            this.groupBox1.Controls.Add(this.lblQueryName);
            this.groupBox1.Controls.Add(this.txtQueryName);
            this.groupBox1.Controls.Add(this.txtQueryRecover);
            this.groupBox1.Controls.Add(this.txtQueryNum);
            this.groupBox1.Location = new System.Drawing.Point(14, 164);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(454, 260);
            this.groupBox1.TabIndex = 21;
            this.groupBox1.TabStop = false;
            // 
            // lblQueryRecover
            // 
            this.lblQueryRecover.AutoSize = true;
            this.lblQueryRecover.Location = new System.Drawing.Point(272, 72);
            this.lblQueryRecover.Name = "lblQueryRecover";
            this.lblQueryRecover.Size = new System.Drawing.Size(54, 13);
            this.lblQueryRecover.TabIndex = 23;
            this.lblQueryRecover.Text = "שאילתא:";
            // 
            // lblQueryNum
            // 
            this.lblQueryNum.AutoSize = true;
            this.lblQueryNum.Location = new System.Drawing.Point(247, 48);
            this.lblQueryNum.Name = "lblQueryNum";
            this.lblQueryNum.Size = new System.Drawing.Size(79, 13);
            this.lblQueryNum.TabIndex = 22;
            this.lblQueryNum.Text = "כמות משתנים:";
            // 
            // lblQueryName
            // 
            this.lblQueryName.AutoSize = true;
            this.lblQueryName.Location = new System.Drawing.Point(253, 22);
            this.lblQueryName.Name = "lblQueryName";
            this.lblQueryName.Size = new System.Drawing.Size(73, 13);
            this.lblQueryName.TabIndex = 21;
            this.lblQueryName.Text = "שם שאילתא:";
            // 
            // txtQueryName
            // 
            this.txtQueryName.Location = new System.Drawing.Point(17, 19);
            this.txtQueryName.Name = "txtQueryName";
            this.txtQueryName.ReadOnly = true;
            this.txtQueryName.Size = new System.Drawing.Size(180, 20);
            this.txtQueryName.TabIndex = 18;
            // 
            // txtQueryRecover
            // 
            this.txtQueryRecover.Location = new System.Drawing.Point(17, 97);
            this.txtQueryRecover.Multiline = true;
            this.txtQueryRecover.Name = "txtQueryRecover";
            this.txtQueryRecover.ReadOnly = true;
            this.txtQueryRecover.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtQueryRecover.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQueryRecover.Size = new System.Drawing.Size(306, 146);
            this.txtQueryRecover.TabIndex = 20;
            // 
            // txtQueryNum
            // 
            this.txtQueryNum.Location = new System.Drawing.Point(17, 45);
            this.txtQueryNum.Name = "txtQueryNum";
            this.txtQueryNum.ReadOnly = true;
            this.txtQueryNum.Size = new System.Drawing.Size(180, 20);
            this.txtQueryNum.TabIndex = 19;
            // 
            // lstQuerys
            // 
            this.lstQuerys.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9});
            this.lstQuerys.FullRowSelect = true;
            this.lstQuerys.GridLines = true;
            this.lstQuerys.Location = new System.Drawing.Point(14, 16);
            this.lstQuerys.MultiSelect = false;
            this.lstQuerys.Name = "lstQuerys";
            this.lstQuerys.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lstQuerys.RightToLeftLayout = true;
            this.lstQuerys.Size = new System.Drawing.Size(340, 139);
            this.lstQuerys.TabIndex = 17;
            this.lstQuerys.UseCompatibleStateImageBehavior = false;
            this.lstQuerys.View = System.Windows.Forms.View.Details;
            this.lstQuerys.SelectedIndexChanged += new System.EventHandler(this.lstQuerys_SelectedIndexChanged);
            this.lstQuerys.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstQuerys_MouseDoubleClick);
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "שם שאילתא";
            this.columnHeader9.Width = 326;
            // 
            // btnEditQuery
            // 
            this.btnEditQuery.Location = new System.Drawing.Point(370, 45);
            this.btnEditQuery.Name = "btnEditQuery";
            this.btnEditQuery.Size = new System.Drawing.Size(98, 23);
            this.btnEditQuery.TabIndex = 16;
            this.btnEditQuery.Text = "ערוך שאילתא";
            this.btnEditQuery.UseVisualStyleBackColor = true;
            this.btnEditQuery.Click += new System.EventHandler(this.btnEditQuery_Click);
            // 
            // btnRemQuery
            // 
            this.btnRemQuery.Location = new System.Drawing.Point(370, 74);
            this.btnRemQuery.Name = "btnRemQuery";
            this.btnRemQuery.Size = new System.Drawing.Size(98, 23);
            this.btnRemQuery.TabIndex = 15;
            this.btnRemQuery.Text = "מחק שאילתא";
            this.btnRemQuery.UseVisualStyleBackColor = true;
            this.btnRemQuery.Click += new System.EventHandler(this.btnRemQuery_Click);
            // 
            // btnAddQuery
            // 
            this.btnAddQuery.Location = new System.Drawing.Point(370, 16);
            this.btnAddQuery.Name = "btnAddQuery";
            this.btnAddQuery.Size = new System.Drawing.Size(98, 23);
            this.btnAddQuery.TabIndex = 14;
            this.btnAddQuery.Text = "הוסף שאילתא";
            this.btnAddQuery.UseVisualStyleBackColor = true;
            this.btnAddQuery.Click += new System.EventHandler(this.btnAddQuery_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(12, 560);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(75, 23);
            this.btnAbout.TabIndex = 50;
            this.btnAbout.Text = "אודות";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 593);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigForm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "הגדרות";
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.grDB.ResumeLayout(false);
            this.grDB.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.grA.ResumeLayout(false);
            this.grA.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.grB.ResumeLayout(false);
            this.grB.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage6.PerformLayout();
            this.grC.ResumeLayout(false);
            this.grC.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            this.grCSV.ResumeLayout(false);
            this.grCSV.PerformLayout();
            this.tabPage8.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.CheckBox chkStartup;
        private System.Windows.Forms.GroupBox grDB;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.ComboBox cmbAuth;
        private System.Windows.Forms.TextBox txtPass;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.TextBox txtInstance;
        private System.Windows.Forms.TextBox txtDB;
        private System.Windows.Forms.TextBox txtServer;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblAuth;
        private System.Windows.Forms.Label lblInstance;
        private System.Windows.Forms.Label lblDB;
        private System.Windows.Forms.Label lblServer;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TextBox txtSearchQuery;
        private System.Windows.Forms.CheckBox chkHideProg;
        private System.Windows.Forms.Label lblProg;
        private System.Windows.Forms.TextBox txtProg;
        private System.Windows.Forms.Button btnTestSearch;
        private System.Windows.Forms.TabControl TabDataQuery;
        private System.Windows.Forms.Label lblSearchQuery;
        private System.Windows.Forms.Label lblDataQuery;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox grB;
        private System.Windows.Forms.TextBox txtSearchQueryB;
        private System.Windows.Forms.CheckBox chkHideProgB;
        private System.Windows.Forms.Label lblProgB;
        private System.Windows.Forms.TextBox txtProgB;
        private System.Windows.Forms.Button btnTextSearchB;
        private System.Windows.Forms.Button btnSearchB;
        private System.Windows.Forms.TabControl TabDataQueryB;
        private System.Windows.Forms.Label lblSearchQueryB;
        private System.Windows.Forms.Label lblDataQueryB;
        private System.Windows.Forms.CheckBox chkUseB;
        private System.Windows.Forms.Button btnTestCmd;
        private System.Windows.Forms.Button btnTestCmdB;
        private System.Windows.Forms.GroupBox grA;
        private System.Windows.Forms.CheckBox chkLog;
        private System.Windows.Forms.TextBox txtNameA;
        private System.Windows.Forms.Label lblNameA;
        private System.Windows.Forms.TextBox txtNameB;
        private System.Windows.Forms.Label lblNameB;
        private System.Windows.Forms.CheckBox chkWaitA;
        private System.Windows.Forms.CheckBox chkWaitB;
        private System.Windows.Forms.CheckBox chkUseA;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblDBNameA;
        private System.Windows.Forms.ComboBox cmbDBNameA;
        private System.Windows.Forms.Label lblDBNameB;
        private System.Windows.Forms.ComboBox cmbDBNameB;
        private System.Windows.Forms.ListView lstCompanies;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.ListView lstUsers;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnEditUser;
        private System.Windows.Forms.Button btnDelUser;
        private System.Windows.Forms.Button btnNewUser;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.CheckBox chkQuestA;
        private System.Windows.Forms.CheckBox chkQuestB;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.GroupBox grC;
        private System.Windows.Forms.CheckBox chkQuestC;
        private System.Windows.Forms.Label lblDBNameC;
        private System.Windows.Forms.ComboBox cmbDBNameC;
        private System.Windows.Forms.CheckBox chkWaitC;
        private System.Windows.Forms.TextBox txtNameC;
        private System.Windows.Forms.Label lblNameC;
        private System.Windows.Forms.Button btnTestCmdC;
        private System.Windows.Forms.TextBox txtSearchQueryC;
        private System.Windows.Forms.CheckBox chkHideProgC;
        private System.Windows.Forms.Label lblProgC;
        private System.Windows.Forms.TextBox txtProgC;
        private System.Windows.Forms.Button btnTextSearchC;
        private System.Windows.Forms.Button btnSearchC;
        private System.Windows.Forms.TabControl TabDataQueryC;
        private System.Windows.Forms.Label lblSearchQueryC;
        private System.Windows.Forms.Label lblDataQueryC;
        private System.Windows.Forms.CheckBox chkUseC;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.CheckBox chkCSVSearch;
        private System.Windows.Forms.GroupBox grCSV;
        private System.Windows.Forms.TextBox txtChar;
        private System.Windows.Forms.CheckBox chkDelete;
        private System.Windows.Forms.TextBox txtSep;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtParameter;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtFolderAfter;
        private System.Windows.Forms.RadioButton rdoMove;
        private System.Windows.Forms.RadioButton rdoDelete;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.CheckBox chkCSVQuest;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkCSVWait;
        private System.Windows.Forms.TextBox txtFolderSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCSVTest;
        private System.Windows.Forms.CheckBox chkCSVHide;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCSVSearch;
        private System.Windows.Forms.TextBox txtCSVCommand;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label lblCurUser;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblQueryRecover;
        private System.Windows.Forms.Label lblQueryNum;
        private System.Windows.Forms.Label lblQueryName;
        private System.Windows.Forms.TextBox txtQueryName;
        private System.Windows.Forms.TextBox txtQueryRecover;
        private System.Windows.Forms.TextBox txtQueryNum;
        private System.Windows.Forms.ListView lstQuerys;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Button btnEditQuery;
        private System.Windows.Forms.Button btnRemQuery;
        private System.Windows.Forms.Button btnAddQuery;
        private System.Windows.Forms.Button btnTestResults;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.TextBox txtConStr;
        private System.Windows.Forms.RadioButton rdoConStr;
        private System.Windows.Forms.RadioButton rdoSettings;
    }
}

/*
 * A dialog for adding or editing a company's name, code and three last-ID values. A non-empty
 * company name passed to the constructor selects edit mode, and Load then pre-fills the text
 * boxes; otherwise they start empty. OK checks the input, copies the boxes into the sNew fields
 * that the getters return, and closes with DialogResult.OK. Auto-search picks a default user from
 * the INI user list, lets the user change it, runs three configured queries and puts the highest
 * number each returns into the matching box.
 */
namespace LabelCreator
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using Common;

  public class frmCompany : Form
  {
    /// <summary>
    /// Kept beside the executable and shared by every instance; config reads the user list and the
    /// three search queries from it.
    /// </summary>
    private static string sIniPath = Application.StartupPath + "\\LabelCreator.ini";

    private bool bEdit;
    /// <summary>
    /// The sNew fields stay empty until OK passes validation, so callers should read them only
    /// after DialogResult.OK.
    /// </summary>
    private string sNewName = "";
    private string sNewCode = "";
    private string sNewLastIdA = "";
    private string sNewLastIdB = "";
    private string sNewLastIdC = "";
    private string sCompany = "";
    private string sCode = "";
    private string sLastIdA = "";
    private string sLastIdB = "";
    private string sLastIdC = "";
    private Configure config = new Configure(sIniPath);

    private IContainer components;
    private TextBox txtCode;
    private Label label2;
    private Button btnCancel;
    private Button btnOK;
    private TextBox txtName;
    private Label label1;
    private TextBox txtLastIDB;
    private Label label3;
    private TextBox txtLastIDA;
    private Label label4;
    private Button btnAutoSearch;
    private TextBox txtLastIDC;
    private Label label5;

    public frmCompany(string sCurCompany, string sCurCode, string sIdA, string sIdB, string sIdC)
    {
      // A null sCurCompany throws here; an empty one keeps add mode even if the other values are
      // filled.
      if (sCurCompany.Length > 0)
        this.bEdit = true;
      this.sCompany = sCurCompany;
      this.sCode = sCurCode;
      this.sLastIdA = sIdA;
      this.sLastIdB = sIdB;
      this.sLastIdC = sIdC;
      this.InitializeComponent();
    }

    public frmCompany()
    {
      this.bEdit = false;
      this.sCompany = "";
      this.sCode = "";
      this.sLastIdA = "";
      this.sLastIdB = "";
      this.sLastIdC = "";
      this.InitializeComponent();
    }

    private void frmCompany_Load(object sender, EventArgs e)
    {
      if (this.bEdit)
      {
        this.Text = "ערוך חברה";
        this.txtName.Text = this.sCompany;
        this.txtCode.Text = this.sCode;
        this.txtLastIDA.Text = this.sLastIdA;
        this.txtLastIDB.Text = this.sLastIdB;
        this.txtLastIDC.Text = this.sLastIdC;
      }
      else
      {
        this.Text = "חברה חדשה";
        this.txtName.Text = "";
        this.txtCode.Text = "";
        this.txtLastIDA.Text = "";
        this.txtLastIDB.Text = "";
        this.txtLastIDC.Text = "";
        this.txtName.Focus();
      }
      // Starts with no result, so only the OK or Cancel buttons set what the caller sees.
      this.DialogResult = DialogResult.None;
    }

    public string getNewName()
    {
      return this.sNewName;
    }

    public string getNewCode()
    {
      return this.sNewCode;
    }

    public string getNewLastIdA()
    {
      return this.sNewLastIdA;
    }

    public string getNewLastIdB()
    {
      return this.sNewLastIdB;
    }

    public string getNewLastIdC()
    {
      return this.sNewLastIdC;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      // An empty name with an empty code is accepted; only a name without a code is rejected, and
      // focus moves to the code box.
      if (this.txtName.Text.Length > 0 && this.txtCode.Text.Length == 0)
      {
        MessageBox.Show("Missing Company Code");
        this.txtCode.Focus();
        return;
      }
      this.sNewName = this.txtName.Text;
      this.sNewCode = this.txtCode.Text;
      this.sNewLastIdA = this.txtLastIDA.Text;
      this.sNewLastIdB = this.txtLastIDB.Text;
      this.sNewLastIdC = this.txtLastIDC.Text;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    /// <summary>
    /// Parses each entry with Convert.ToInt32 and keeps the largest, starting from 0;
    /// ["12","7","30"] gives "30", and an empty list or all-negative values give "0". A non-numeric
    /// entry throws FormatException.
    /// </summary>
    private string getMaxLastId(List<string> lst)
    {
      int nMaxId = 0;
      foreach (string sId in lst)
      {
        int nId = Convert.ToInt32(sId);
        if (nMaxId < nId)
          nMaxId = nId;
      }
      return nMaxId.ToString();
    }

    /// <summary>
    /// Users holds '|'-separated "name;value" entries, matched case-insensitively against the
    /// Windows user name; for USER1 with "USER1;17|USER2" the result is "17", and an entry with no
    /// ';' part, or no match, gives "".
    /// </summary>
    private string GetErpUserByWinName()
    {
      string sWinUser = Environment.UserName;
      foreach (string curUser in this.config._Users.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
      {
        string[] sUserDef = curUser.Split(';');
        if (sUserDef[0].ToUpper() == sWinUser.ToUpper())
          return sUserDef.Length <= 1 ? "" : sUserDef[1];
      }
      return "";
    }

    private void btnAutoSearch_Click(object sender, EventArgs e)
    {
      string sError = "";
      // The found value only pre-fills the prompt, so the user can search for someone else.
      string sErpUser = this.GetErpUserByWinName();
      // If the prompt is cancelled nothing is searched.
      if (Global.InputBox("חפש מזהה באופן אוטומטי", "עבור איזה משתמש לחפש מזהה אחרון:", ref sErpUser) != DialogResult.OK)
        return;
      // A query that fails leaves its last ID as it was; sError is cleared before the next one.
      List<string> lstA = DBUtility.RunSearchQuery("0", this.config._SearchQuery, ref sError, this.txtName.Text, sErpUser);
      if (sError.Length == 0)
        this.txtLastIDA.Text = this.getMaxLastId(lstA);
      sError = "";

      // B and C use the same name and user as A; only the configured query text differs.
      List<string> lstB = DBUtility.RunSearchQuery("0", this.config._SearchQueryB, ref sError, this.txtName.Text, sErpUser);
      if (sError.Length == 0)
        this.txtLastIDB.Text = this.getMaxLastId(lstB);
      sError = "";
      List<string> lstC = DBUtility.RunSearchQuery("0", this.config._SearchQueryC, ref sError, this.txtName.Text, sErpUser);
      if (sError.Length == 0)
        this.txtLastIDC.Text = this.getMaxLastId(lstC);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// The form is right-to-left and fixed-size, and Escape triggers btnCancel through
    /// CancelButton.
    /// </summary>
    private void InitializeComponent()
    {
      this.txtCode = new TextBox();
      this.label2 = new Label();
      this.btnCancel = new Button();
      this.btnOK = new Button();
      this.txtName = new TextBox();
      this.label1 = new Label();
      this.txtLastIDB = new TextBox();
      this.label3 = new Label();
      this.txtLastIDA = new TextBox();
      this.label4 = new Label();
      this.btnAutoSearch = new Button();
      this.txtLastIDC = new TextBox();
      this.label5 = new Label();
      this.SuspendLayout();
      this.txtCode.Location = new Point(110, 41);
      this.txtCode.Name = "txtCode";
      this.txtCode.Size = new Size(182, 20);
      this.txtCode.TabIndex = 2;
      this.label2.AutoSize = true;
      this.label2.Location = new Point(12, 44);
      this.label2.Name = "label2";
      this.label2.Size = new Size(48, 13);
      this.label2.TabIndex = 14;
      this.label2.Text = "קידומת:";
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(215, 180);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 8;
      this.btnCancel.Text = "בטל";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.btnOK.Location = new Point(134, 180);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 7;
      this.btnOK.Text = "אשר";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.txtName.Location = new Point(110, 15);
      this.txtName.Name = "txtName";
      this.txtName.Size = new Size(182, 20);
      this.txtName.TabIndex = 1;
      this.label1.AutoSize = true;
      this.label1.Location = new Point(12, 18);
      this.label1.Name = "label1";
      this.label1.Size = new Size(92, 13);
      this.label1.TabIndex = 7;
      this.label1.Text = "שם בסיס נתונים:";
      this.txtLastIDB.Location = new Point(110, 93);
      this.txtLastIDB.Name = "txtLastIDB";
      this.txtLastIDB.Size = new Size(182, 20);
      this.txtLastIDB.TabIndex = 4;
      this.label3.AutoSize = true;
      this.label3.Location = new Point(12, 96);
      this.label3.Name = "label3";
      this.label3.Size = new Size(87, 13);
      this.label3.TabIndex = 18;
      this.label3.Text = "מזהה האחרון ב:";
      this.txtLastIDA.Location = new Point(110, 67);
      this.txtLastIDA.Name = "txtLastIDA";
      this.txtLastIDA.Size = new Size(182, 20);
      this.txtLastIDA.TabIndex = 3;
      this.label4.AutoSize = true;
      this.label4.Location = new Point(12, 70);
      this.label4.Name = "label4";
      this.label4.Size = new Size(88, 13);
      this.label4.TabIndex = 17;
      this.label4.Text = "מזהה האחרון א:";
      this.btnAutoSearch.Location = new Point(134, 149);
      this.btnAutoSearch.Name = "btnAutoSearch";
      this.btnAutoSearch.Size = new Size(158, 23);
      this.btnAutoSearch.TabIndex = 6;
      this.btnAutoSearch.Text = "חפש מזהה באופן אוטומטי";
      this.btnAutoSearch.UseVisualStyleBackColor = true;
      this.btnAutoSearch.Click += new EventHandler(this.btnAutoSearch_Click);
      this.txtLastIDC.Location = new Point(110, 121);
      this.txtLastIDC.Name = "txtLastIDC";
      this.txtLastIDC.Size = new Size(182, 20);
      this.txtLastIDC.TabIndex = 5;
      this.label5.AutoSize = true;
      this.label5.Location = new Point(12, 124);
      this.label5.Name = "label5";
      this.label5.Size = new Size(86, 13);
      this.label5.TabIndex = 21;
      this.label5.Text = "מזהה האחרון ג:";
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(309, 211);
      this.Controls.Add(this.txtLastIDC);
      this.Controls.Add(this.label5);
      this.Controls.Add(this.btnAutoSearch);
      this.Controls.Add(this.txtLastIDB);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.txtLastIDA);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.txtCode);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.txtName);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmCompany";
      this.RightToLeft = RightToLeft.Yes;
      this.RightToLeftLayout = true;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "הוסף חברה חדשה";
      this.TopMost = true;
      this.Load += new EventHandler(this.frmCompany_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

/*
 * Lets the user enter or edit one row made of a Windows user, an ERP user and a printer. The
 * three-argument constructor stores the current values and sets edit mode. frmUser_Load then
 * either fills the three boxes and titles the dialog for editing, or clears them and focuses the
 * Windows user box. OK copies the boxes into the sNew fields and closes with DialogResult.OK, and
 * the caller reads those fields through the getNew methods once the dialog has closed.
 */
namespace LabelCreator
{
  using System;
  using System.Drawing;
  using System.Windows.Forms;

  public class frmUser : Form
  {
    private bool bEdit;
    /// <summary>
    /// These stay empty strings until OK is pressed, so after Cancel, or after closing the window,
    /// the getters give "".
    /// </summary>
    private string sNewWinUser = "";
    private string sNewErpUser = "";
    private string sNewPrinter = "";
    private string sWinUser = "";
    private string sErpUser = "";
    private string sPrinter = "";

    private TextBox txtErpUser;
    private Label label2;
    private Button btnCancel;
    private Button btnOK;
    private TextBox txtWinUser;
    private Label label1;
    private TextBox txtPrinter;
    private Label label3;

    /// <summary>
    /// A null sCurWinUser throws on Length; an empty one gives a new-user dialog that ignores the
    /// other two values.
    /// </summary>
    public frmUser(string sCurWinUser, string sCurErpUser, string sCurPrinter)
    {
      // As in frmCompany, edit mode depends only on a non-empty Windows user name.
      if (sCurWinUser.Length > 0)
        this.bEdit = true;
      this.sWinUser = sCurWinUser;
      this.sErpUser = sCurErpUser;
      this.sPrinter = sCurPrinter;
      this.InitializeComponent();
    }

    public frmUser()
    {
      this.bEdit = false;
      this.InitializeComponent();
    }

    private void frmUser_Load(object sender, EventArgs e)
    {
      if (this.bEdit)
      {
        this.Text = "ערוך משתמש";
        this.txtWinUser.Text = this.sWinUser;
        this.txtErpUser.Text = this.sErpUser;
        this.txtPrinter.Text = this.sPrinter;
      }
      else
      {
        this.Text = "משתמש חדש";
        this.txtWinUser.Text = "";
        this.txtErpUser.Text = "";
        this.txtPrinter.Text = "";
        this.txtWinUser.Focus();
      }
      this.DialogResult = DialogResult.None;
    }

    public string getNewWinUser()
    {
      return this.sNewWinUser;
    }

    public string getNewErpUser()
    {
      return this.sNewErpUser;
    }

    public string getNewPrinter()
    {
      return this.sNewPrinter;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      this.sNewWinUser = this.txtWinUser.Text;
      this.sNewErpUser = this.txtErpUser.Text;
      this.sNewPrinter = this.txtPrinter.Text;
      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.DialogResult = DialogResult.Cancel;
      this.Close();
    }

    private void InitializeComponent()
    {
      this.txtErpUser = new TextBox();
      this.label2 = new Label();
      this.btnCancel = new Button();
      this.btnOK = new Button();
      this.txtWinUser = new TextBox();
      this.label1 = new Label();
      this.txtPrinter = new TextBox();
      this.label3 = new Label();
      this.SuspendLayout();
      this.txtErpUser.Location = new Point(110, 41);
      this.txtErpUser.Name = "txtErpUser";
      this.txtErpUser.Size = new Size(182, 20);
      this.txtErpUser.TabIndex = 2;
      this.label2.AutoSize = true;
      this.label2.Location = new Point(12, 44);
      this.label2.Name = "label2";
      this.label2.Size = new Size(60, 13);
      this.label2.TabIndex = 14;
      this.label2.Text = "משתמש ERP:";
      this.btnCancel.DialogResult = DialogResult.Cancel;
      this.btnCancel.Location = new Point(215, 102);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new Size(75, 23);
      this.btnCancel.TabIndex = 5;
      this.btnCancel.Text = "בטל";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
      this.btnOK.Location = new Point(134, 102);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new Size(75, 23);
      this.btnOK.TabIndex = 4;
      this.btnOK.Text = "אשר";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new EventHandler(this.btnOK_Click);
      this.txtWinUser.Location = new Point(110, 15);
      this.txtWinUser.Name = "txtWinUser";
      this.txtWinUser.Size = new Size(182, 20);
      this.txtWinUser.TabIndex = 1;
      this.label1.AutoSize = true;
      this.label1.Location = new Point(12, 18);
      this.label1.Name = "label1";
      this.label1.Size = new Size(80, 13);
      this.label1.TabIndex = 7;
      this.label1.Text = "משתמש Windows:";
      this.txtPrinter.Location = new Point(110, 67);
      this.txtPrinter.Name = "txtPrinter";
      this.txtPrinter.Size = new Size(182, 20);
      this.txtPrinter.TabIndex = 3;
      this.label3.AutoSize = true;
      this.label3.Location = new Point(12, 70);
      this.label3.Name = "label3";
      this.label3.Size = new Size(40, 13);
      this.label3.TabIndex = 17;
      this.label3.Text = "מדפסת:";
      this.AutoScaleDimensions = new SizeF(6f, 13f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new Size(309, 133);
      this.Controls.Add(this.txtPrinter);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.txtErpUser);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.txtWinUser);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmUser";
      this.RightToLeft = RightToLeft.Yes;
      this.RightToLeftLayout = true;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "הוסף משתמש חדש";
      this.TopMost = true;
      this.Load += new EventHandler(this.frmUser_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}

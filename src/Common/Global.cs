using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Common
{
    public static class Global
    {
        /// <summary>
        /// Asks for one line of text. sValue is shown at first and changes only on OK.
        /// </summary>
        public static DialogResult InputBox(string sTitle, string sPrompt, ref string sValue)
        {
            Form frm = new Form();
            Label lblPrompt = new Label();
            TextBox txtValue = new TextBox();
            Button btnOK = new Button();
            Button btnCancel = new Button();

            lblPrompt.AutoSize = true;
            lblPrompt.Location = new Point(12, 12);
            lblPrompt.Text = sPrompt;
            txtValue.Location = new Point(12, 32);
            txtValue.Size = new Size(372, 20);
            txtValue.Text = sValue;
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(228, 64);
            btnOK.Size = new Size(75, 23);
            btnOK.Text = "אשר";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(309, 64);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = "בטל";
            frm.AcceptButton = btnOK;
            frm.CancelButton = btnCancel;
            frm.ClientSize = new Size(396, 99);
            frm.Controls.AddRange(new Control[] { lblPrompt, txtValue, btnOK, btnCancel });
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.RightToLeft = RightToLeft.Yes;
            frm.RightToLeftLayout = true;
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.Text = sTitle;
            frm.TopMost = true;

            DialogResult res = frm.ShowDialog();
            if (res == DialogResult.OK)
                sValue = txtValue.Text;
            frm.Dispose();
            return res;
        }

        /// <summary>
        /// Splits a command line by the Windows rules: spaces and tabs part the arguments outside
        /// double quotes; 2n backslashes before a quote stand for n backslashes and the quote opens
        /// or closes a quoted part, 2n+1 for n backslashes and a literal quote; other backslashes
        /// are literal. For example, "C:\dir\\" "a\"b" c gives C:\dir\, a"b and c.
        /// </summary>
        public static string[] CommandLineToArgs(string sCommandLine)
        {
            List<string> args = new List<string>();
            StringBuilder sb = new StringBuilder();
            bool bInQuotes = false;
            bool bInArg = false;
            int nBackslashes = 0;
            foreach (char c in sCommandLine)
            {
                if (c == '\\')
                {
                    nBackslashes++;
                    bInArg = true;
                    continue;
                }
                if (c == '"')
                {
                    sb.Append('\\', nBackslashes / 2);
                    if (nBackslashes % 2 == 1)
                        sb.Append('"');
                    else
                        bInQuotes = !bInQuotes;
                    nBackslashes = 0;
                    bInArg = true;
                    continue;
                }
                sb.Append('\\', nBackslashes);
                nBackslashes = 0;
                if ((c == ' ' || c == '\t') && !bInQuotes)
                {
                    if (bInArg)
                        args.Add(sb.ToString());
                    sb.Length = 0;
                    bInArg = false;
                    continue;
                }
                sb.Append(c);
                bInArg = true;
            }
            sb.Append('\\', nBackslashes);
            if (bInArg)
                args.Add(sb.ToString());
            return args.ToArray();
        }
    }
}

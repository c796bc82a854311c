/*
 * Wraps a QueryFormPage in a tab page by moving its panel and title text onto the tab.
 */
using System.Windows.Forms;

namespace LabelCreator
{
    public class QueryTabPage : TabPage
    {
        public Form frm;
        public QueryTabPage(QueryFormPage frmPage)
        {
            frm = frmPage;
            this.Controls.Add(frmPage.pnl);
            this.Text = frmPage.Text;
        }
    }

}

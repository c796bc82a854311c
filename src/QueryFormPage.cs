using System.Windows.Forms;

namespace LabelCreator
{
    /// <summary>
    /// A form whose controls stand on the panel pnl, so that a QueryTabPage can show them on a
    /// tab; the form's Text is the tab's caption.
    /// </summary>
    public class QueryFormPage : Form
    {
        public Panel pnl;
    }
}

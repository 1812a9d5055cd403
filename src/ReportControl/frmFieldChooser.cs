using System;
using System.Windows.Forms;

namespace SyneRen.ReportControl
{
    /// <summary>
    /// Tool window for the report's field chooser: the report control attaches
    /// wndFieldChooser's object to the report once this form is shown.
    /// </summary>
    public partial class frmFieldChooser : Form
    {
        public frmFieldChooser()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.Windows.Forms;

namespace SyneRen.ReportControl
{
    public partial class frmFilterRows : Form
    {
        public frmFilterRows()
        {
            InitializeComponent();
        }

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The report control hands itself over in Tag before showing this form; its rows
                // are rebuilt from the records that contain the text typed so far.
                BELMEVELReportControl aReportControl = (BELMEVELReportControl)this.Tag;
                aReportControl.wndReportControl.FilterText = this.txtFilter.Text;
                aReportControl.wndReportControl.Populate();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}

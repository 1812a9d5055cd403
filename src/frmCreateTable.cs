using System;
using System.Windows.Forms;

namespace SyneRen
{
    /// <summary>
    /// Asks for the size and border of the table that Insert Table pastes into the document.
    /// </summary>
    public partial class frmCreateTable : Form
    {
        public frmCreateTable()
        {
            InitializeComponent();
        }

        public Int32 NumberRows
        {
            get { return (Int32)this.nudRows.Value; }
        }

        public Int32 NumberColumns
        {
            get { return (Int32)this.nudColumns.Value; }
        }

        public Int32 Border
        {
            get { return (Int32)this.nudBorder.Value; }
        }
    }
}

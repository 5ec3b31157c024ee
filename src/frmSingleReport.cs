using System.Windows.Forms;

namespace OBVIZA
{
    /// <summary>
    /// Shows the single point report (SinglePointReport.rdlc) the caller loads into reportViewer1
    /// </summary>
    public partial class frmSingleReport : Form
    {
        public frmSingleReport()
        {
            InitializeComponent();
        }
    }
}

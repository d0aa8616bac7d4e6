/*
 * Modal text-input dialog whose controls and layout InitializeComponent builds.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Common.Utils
{
    public partial class QueryInputDialog : Form
    {
        public QueryInputDialog()
        {
            InitializeComponent();
        }
    }
}

/*
 * Modal yes/no form that exposes its prompt text and apply-to-all check box as properties; its Yes
 * and No buttons set the DialogResult, and Enter and Esc map to them.
 */
using System.Windows.Forms;

namespace VALRELIO.Studio.Common.Utils
{
    public partial class ConfirmDialog : Form
    {
        public ConfirmDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hidden from the designer's property grid; reads and writes the label text directly.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string Prompt
        {
            get { return lblPrompt.Text; }
            set { lblPrompt.Text = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public bool SameOperation
        {
            get { return cbSameOperation.Checked; }
            set { cbSameOperation.Checked = value; }
        }
    }
}

/*
 * Shows validation messages in a dialog's label and gates its finish button. An error shows the
 * text and disables the button, and a warning shows the text and enables the button. Info changes
 * only the text, and ClearAll empties the label and enables the button. Either control may be null
 * and is then skipped.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VALRELIO.Studio.Common.Validation;

namespace VALRELIO.Studio.Common.Validators
{
    public class DialogMessageCaller : IMessageCaller
    {
        private Label _errorLabel;
        public Label ErrorLabel
        {
            get { return this._errorLabel; }
            set
            {
                this._errorLabel = value;
                // Assigning a label also turns its text red, for every message level.
                if (this._errorLabel != null)
                {
                    this._errorLabel.ForeColor = Color.Red;
				    this._errorLabel.Disposed += this.ErrorLabelDisposed;
                }
            }
        }

        private void ErrorLabelDisposed(object sender, EventArgs e)
        {
        }

        public Button BtnFinish { get; set; }

        public void Error(string message)
        {
		    if (this._errorLabel != null)
		    {
			    this._errorLabel.Text = message;
		    }
            if (this.BtnFinish != null)
            {
                this.BtnFinish.Enabled = false;
            }
	    }

        public void Warn(string message)
        {
		    if (this._errorLabel != null)
		    {
			    this._errorLabel.Text = message;
		    }
            if (this.BtnFinish != null)
            {
                this.BtnFinish.Enabled = true;
            }
	    }

        /// <summary>
        /// Leaves the button state unchanged, so an earlier Error keeps it disabled.
        /// </summary>
        public void Info(string message)
        {
		    if (this._errorLabel != null)
		    {
			    this._errorLabel.Text = message;
		    }
        }

        public void ClearAll()
        {
		    if (this._errorLabel != null)
		    {
			    this._errorLabel.Text = "";
		    }
            if (this.BtnFinish != null)
            {
                this.BtnFinish.Enabled = true;
            }
	    }
    }
}

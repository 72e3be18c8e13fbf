using System.Drawing;
using System.Windows.Forms;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    /// <summary>Base form of the dialogs that ask for the scope of saved or loaded settings: a text, a panel for the choices, OK and Cancel.</summary>
    public class FSaveLoadSettings : Form
    {
        /// <summary>Text that explains the dialog.</summary>
        protected RichTextBox rtbDisp;
        /// <summary>Panel that holds the choices.</summary>
        protected Panel panRadio;
        /// <summary>Button that accepts the choice.</summary>
        protected Button bOK;
        /// <summary>Button that cancels the dialog.</summary>
        protected Button bCancel;

        /// <summary>Standard constructor.</summary>
        public FSaveLoadSettings()
        {
            this.rtbDisp = new RichTextBox();
            this.rtbDisp.ReadOnly = true;
            this.rtbDisp.BorderStyle = BorderStyle.None;
            this.rtbDisp.BackColor = Color.White;
            this.rtbDisp.Location = new Point(8, 8);
            this.rtbDisp.Size = new Size(331, 150);

            // Fixed pixel layout: text spans y 8 to 158, this panel 166 to 214, and the buttons
            // sit at 226. A subclass must size its client area to fit, e.g. 347 wide = 8 + 331 +
            // 8.
            this.panRadio = new Panel();
            this.panRadio.Location = new Point(8, 166);
            this.panRadio.Size = new Size(331, 48);

            this.bOK = new Button();
            this.bOK.Text = "OK";
            // A button with a DialogResult closes a modal ShowDialog with that result, so no Click
            // handler is needed to close.
            this.bOK.DialogResult = DialogResult.OK;
            this.bOK.Location = new Point(183, 226);

            this.bCancel = new Button();
            this.bCancel.Text = "Cancel";
            this.bCancel.DialogResult = DialogResult.Cancel;
            this.bCancel.Location = new Point(264, 226);

            // Enter and Escape trigger these buttons, closing the dialog as OK or Cancel.
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Controls.AddRange(new Control[] { this.rtbDisp, this.panRadio, this.bOK, this.bCancel });
        }
    }
}

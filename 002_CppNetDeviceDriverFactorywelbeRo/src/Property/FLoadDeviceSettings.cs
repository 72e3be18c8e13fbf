using System;
using System.Drawing;
using System.Windows.Forms;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    /// <summary>Dialog to ask user if uploading should be system wide or only user specific.</summary>
    public class FLoadDeviceSettings : FSaveLoadSettings
    {
        #region private members
        #region private content members

        /// <summary>Radio button for user specific settings.</summary>
        private RadioButton rbUserSpace;
        /// <summary>Radio button for system wide settings.</summary>
        private RadioButton rbSystemSpace;
        #endregion //: private content members
        #endregion //: private members

        /// <summary>Set user or system specific setting for upload.</summary>
        public TScope SettingsScope = TScope.sUser;

        #region constructor

        /// <summary>Standard constructor to open and close form (standard constructor for just visible form).</summary>
        public FLoadDeviceSettings()
        {
            this.InitializeComponent();
        }

        #endregion //: constructor

        #region private methods

        /// <summary>Initializes the form and adds the scope radio buttons.</summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(347, 260);
            this.Name = "FLoadDeviceSettings";
            this.ResumeLayout(false);

            this.rtbDisp.Text = Resources.rtbLoad;

            // user specific scope
            this.rbUserSpace = new RadioButton();
            this.rbUserSpace.Checked = true;
            this.rbUserSpace.Text = "user specific (default)";
            this.rbUserSpace.Location = new System.Drawing.Point(4, 0);
            this.rbUserSpace.CheckedChanged += new EventHandler(rbUserSpace_CheckedChanged);

            // system wide scope
            this.rbSystemSpace = new RadioButton();
            this.rbSystemSpace.Checked = false;
            this.rbSystemSpace.Text = "system wide";
            this.rbSystemSpace.Location = new System.Drawing.Point(4, 18);

            this.panRadio.Controls.Add(this.rbUserSpace);
            this.panRadio.Controls.Add(this.rbSystemSpace);
        }

        private void bOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only this handler is wired. Both buttons sit in panRadio, so choosing system wide
        /// unchecks user specific and fires this event too. The sUser default matches the initially
        /// checked button.
        /// </summary>
        private void rbUserSpace_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbUserSpace.Checked)
            {
                this.SettingsScope = TScope.sUser;
                return;
            }
            // Unchecked user space means the system wide button was chosen.
            this.SettingsScope = TScope.sGlobal;
        }
        #endregion //: private methods
    }
}

/*
 * Hosts one PropertyGridEx, docked to fill the form, for viewing the settings of one acquire
 * device. SetDevice hands the device to the grid and puts its serial and family into the title, so
 * it belongs between construction and ShowDialog. While closing, the form closes and disposes the
 * grid and waits for it; once closed, the form disposes itself.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SD = System.Drawing;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    /// <summary>
    /// FDevicePropertyGrid
    /// </summary>
    public class FDevicePropertyGrid : Form
    {
        #region constructor

        /// <summary>Standard constructor to open and close form (standard constructor for just visible form).</summary>
        public FDevicePropertyGrid()
        {
            this.InitializeComponent();
        }

        #endregion //: constructor

        /// <summary>Sets device for property grid.</summary>
        /// <param name="device">Reference to current device.</param>
        public void SetDevice(ref ellevo.impact.acquire.Device device)
        {
            // The device goes to the grid first; the title then becomes "Properties [" + serial +
            // " (" + family + ")]".
            this.propertyGridEx.SetDevice(ref device);
            this.Text = "Properties [" + device.serial.readS() + " (" + device.family.readS() + ")]";
        }

        #region private methods

        /// <summary>
        /// Runs before FormClosed; the DoEvents loop keeps window messages flowing until the grid
        /// reports IsDisposed, so the grid is gone before the form itself is torn down.
        /// </summary>
        private void FDevicePropertyGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            propertyGridEx.Close();
            propertyGridEx.Dispose();

            // wait for property grid
            while (!propertyGridEx.IsDisposed) { Application.DoEvents(); }
        }

        private void FDevicePropertyGrid_FormClosed(object sender, FormClosedEventArgs e)
        {
            // ShowDevicePropertyDialog does not touch the form after ShowDialog returns, so
            // disposing it here ends its lifetime.
            this.Dispose();
        }
        #endregion // private methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>Required method for Designer support.</summary>
        private void InitializeComponent()
        {
            this.propertyGridEx = new ellevo.impact.acquire.NeuroCheck6.Property.PropertyGridEx();
            this.SuspendLayout();
            // 
            // propertyGridEx
            // 
            this.propertyGridEx.BackColor = SD.Color.White;
            this.propertyGridEx.Dock = DockStyle.Fill;
            this.propertyGridEx.Location = new System.Drawing.Point(0, 0);
            this.propertyGridEx.Name = "propertyGridEx";
            this.propertyGridEx.Size = new System.Drawing.Size(783, 450);
            this.propertyGridEx.TabIndex = 0;
            // 
            // FDevicePropertyGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 450);
            this.Controls.Add(propertyGridEx);
            this.Name = "FDevicePropertyGrid";
            this.ShowIcon = false;
            this.Text = "Properties";
            this.FormClosing += new FormClosingEventHandler(FDevicePropertyGrid_FormClosing);
            this.FormClosed += new FormClosedEventHandler(FDevicePropertyGrid_FormClosed);
            this.ResumeLayout(false);

        }

        #endregion //: Component Designer generated code

        private ellevo.impact.acquire.NeuroCheck6.Property.PropertyGridEx propertyGridEx;
        #endregion //: Windows Form Designer generated code
    }
}

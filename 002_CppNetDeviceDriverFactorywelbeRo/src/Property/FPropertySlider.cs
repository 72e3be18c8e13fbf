/*
 * Shows one PropertySlider in a small fixed tool window with a Close button below it. The slider
 * is a public field, so callers can set it up before showing the form. StartPosition is Manual, so
 * the caller places the window. Close carries DialogResult.OK, which ends a modal ShowDialog
 * without any click handler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    public class FPropertySlider : Form
    {
        #region public members

        /// <summary>Reference to property slider.</summary>
        public PropertySlider propSlider;
        #endregion //: public members

        #region constructor

        /// <summary>Standard constructor to open and close form (standard constructor for just visible form).</summary>
        public FPropertySlider()
        {
            this.InitializeComponent();
        }

        #endregion //: constructor

        //= Windows Form Designer generated code ==============================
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

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flpSliders = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.bClose = new System.Windows.Forms.Button();
            this.propSlider = new ellevo.impact.acquire.NeuroCheck6.Property.PropertySlider();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.flpSliders.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flpSliders);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel1);
            this.splitContainer1.Size = new System.Drawing.Size(111, 251);
            this.splitContainer1.SplitterDistance = 218;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // flpSliders
            // 
            this.flpSliders.Controls.Add(this.propSlider);
            this.flpSliders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpSliders.Location = new System.Drawing.Point(0, 0);
            this.flpSliders.Name = "flpSliders";
            this.flpSliders.Size = new System.Drawing.Size(111, 218);
            this.flpSliders.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Controls.Add(this.bClose);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(111, 32);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // bClose
            // 
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bClose.Location = new System.Drawing.Point(3, 3);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(75, 23);
            this.bClose.TabIndex = 0;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            // 
            // propSlider
            // 
            this.propSlider.BackColor = System.Drawing.Color.White;
            this.propSlider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.propSlider.Location = new System.Drawing.Point(3, 3);
            this.propSlider.MaximumSize = new System.Drawing.Size(102, 198);
            this.propSlider.MinimumSize = new System.Drawing.Size(102, 198);
            this.propSlider.Name = "propSlider";
            this.propSlider.Size = new System.Drawing.Size(102, 198);
            this.propSlider.TabIndex = 0;
            // 
            // FPropertySlider
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(111, 251);
            this.ControlBox = false;
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FPropertySlider";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Property Slider";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.flpSliders.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion //: Component Designer generated code

        /// <summary>
        /// Horizontal split: the upper panel is 218 pixels high for the slider, the splitter is 1
        /// pixel, and the fixed lower panel is 32 for the button. Together they add up to the
        /// 251-pixel client height.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.FlowLayoutPanel flpSliders;
        #endregion
    }
}

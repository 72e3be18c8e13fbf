/*
 * Hosts a device's property grid beside a live image preview, with menus to save and load device
 * settings and to start or stop capture. SetDevice must run first: it creates the function object,
 * hands the device to the grid, and builds the preview panel and display that Run draws into. The
 * Acquire item toggles a worker thread running Run, which queues the configured number of image
 * requests, then waits for, displays and re-queues each finished one until b_Terminated is set.
 * The fit-to-screen flag is read by that thread on every good frame to choose panel docking and
 * display mode.
 */
using ellevo.impact.acquire.display;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
/* Adding .NET namespaces */
using System.Windows.Forms;


namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    using Device = ellevo.impact.acquire.Device;

    public class PropertyGridEx : System.Windows.Forms.UserControl
    {
        private Device m_device = null;
        DisplayImage m_displayImage = null;
        /// <summary>
        /// Worker thread running Run; it is set when the Acquire toggle starts capture and nulled
        /// when that toggle stops it.
        /// </summary>
        private System.Threading.Thread m_threadCtrl = null;
        /// <summary>
        /// Stop flag polled by Run's loop; it is true while idle and cleared just before a new
        /// thread starts.
        /// </summary>
        private Boolean b_Terminated = true;
        /// <summary>
        /// Created by whichever of SetDevice or Run comes first, then shared by the menu handlers
        /// and the capture thread.
        /// </summary>
        private FunctionInterface m_functionInterface = null;
        /// <summary>
        /// Created on the first Run and reused by later capture sessions; it supplies the number of
        /// requests to pre-queue.
        /// </summary>
        private SystemSettings m_systemSettings = null;
        private ellevo.impact.acquire.display.ImageDisplay m_display = null;
        /// <summary>
        /// Toggled on the UI thread and read by the capture thread for each frame.
        /// </summary>
        private bool isFitToScreen = false;

        public PropertyGridEx()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The function object is created only on the first call, but every call adds another
        /// DisplayImage to panDisplay and a new ImageDisplay bound to it.
        /// </summary>
        public void SetDevice(ref Device device)
        {
            m_device = device;
            if (m_functionInterface == null)
            {
                /* create function object for given device. */
                m_functionInterface = new FunctionInterface(m_device);
            }
            /* set device to propertygrid for creating property list */
            propertyGrid1.SetDevice(ref m_device);

            m_displayImage = new DisplayImage();
            panDisplay.Controls.Add(m_displayImage);
            // Reading Handle forces the panel's native window to exist, so the display has a
            // window to draw into.
            m_display = new ImageDisplay(m_displayImage.panPreview.Handle);
        }

        /// <summary>
        /// Stops capture before closing the grid, then retries propertyGrid1.Close until it reports
        /// true. Join(0) polls without blocking, and DoEvents keeps the message loop running, so
        /// Invoke calls made by Run can still complete. A blocking Join here could wait forever on
        /// a thread that is itself waiting on the UI.
        /// </summary>
        public void Close()
        {
            if (m_threadCtrl != null)
            {
                b_Terminated = true;
                while (!m_threadCtrl.Join(0))
                {
                    Application.DoEvents();
                }
            }
            while (!propertyGrid1.Close())
            {
                Application.DoEvents();
            }
            propertyGrid1 = null;
        }
        #region InterfaceImpl
        /// <summary>
        /// Acts as a toggle. If capture looks active (flag cleared or thread still present), it
        /// sets the stop flag, waits for Run to leave its loop and reset its requests, and unchecks
        /// the item. Otherwise it clears the flag, starts a new thread on Run and checks the item.
        /// </summary>
        private void acquireToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (b_Terminated == false || m_threadCtrl != null)
            {
                b_Terminated = true;

                if (m_threadCtrl != null)
                {
                    while (!m_threadCtrl.Join(0))
                    {
                        Application.DoEvents();
                    }
                    m_threadCtrl = null;
                }
                acquireToolStripMenuItem.Checked = false;
            }
            else
            {
                b_Terminated = false;
                m_threadCtrl = new System.Threading.Thread(new System.Threading.ThreadStart(Run));
                m_threadCtrl.Start();
                acquireToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Only flips the flag and the check mark; the capture thread applies the change on its
        /// next successfully completed frame.
        /// </summary>
        private void fitToScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isFitToScreen == false)
            {
                isFitToScreen = true;
                fitToScreenToolStripMenuItem.Checked = true;
            }
            else
            {
                isFitToScreen = false;
                fitToScreenToolStripMenuItem.Checked = false;
            }
        }

        private void activeDeviceSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FSaveDeviceSettings fsaveDeviceSettings = new FSaveDeviceSettings();
            if (fsaveDeviceSettings.ShowDialog() == DialogResult.OK)
            {
                // Saves to the default location for the scope picked in the dialog; cancelling
                // saves nothing.
                m_functionInterface.saveSettingToDefault(fsaveDeviceSettings.SettingsScope);
            }
        }

        private void activeDeviceSettingsToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDlg = new SaveFileDialog();
            saveFileDlg.Filter = "mv-settings File (*.xml) | *.xml";
            saveFileDlg.Title = "Select a filename";

            if (saveFileDlg.ShowDialog() == DialogResult.OK)
            {
                // A failed save is reported in an error box, so the control keeps running.
                try
                {
                    m_functionInterface.saveSetting(saveFileDlg.FileName, TStorageFlag.sfFile);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void activeDeviceSettingsFromFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog loadFileDlg = new OpenFileDialog();
            loadFileDlg.Filter = "mv-settings File (*.xml) | *.xml";
            loadFileDlg.Title = "Select a filename";
            // Only an existing file can be confirmed in the dialog.
            loadFileDlg.CheckFileExists = true;

            if (loadFileDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    m_functionInterface.loadSetting(loadFileDlg.FileName, TStorageFlag.sfFile);
                    // Refreshes the grid so it shows the values just loaded into the device; this
                    // is skipped if loading throws.
                    propertyGrid1.UpdateProperties();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void activeDeviceSettingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            FLoadDeviceSettings fLoadDeviceSettings = new FLoadDeviceSettings();
            if (fLoadDeviceSettings.ShowDialog() == DialogResult.OK)
            {
                m_functionInterface.loadSettingFromDefault(fLoadDeviceSettings.SettingsScope);
                // The grid is refreshed only after a confirmed load, to show the loaded values.
                propertyGrid1.UpdateProperties();
            }
        }

        /// <summary>
        /// Runs on the capture thread. The function and system objects are created if they are
        /// missing. Each loop pass waits up to 5000 for a finished request and draws it if its
        /// result is rrOK. It then unlocks the request and queues one replacement, so the number in
        /// flight stays at the starting count. When the stop flag is seen, the queue is reset
        /// before the thread ends.
        /// </summary>
        private void Run()
        {
            if (m_functionInterface == null)
            {
                /* create function object for given device. */
                m_functionInterface = new FunctionInterface(m_device);
            }
            if (m_systemSettings == null)
            {
                /* create system object for given device and thus interface c++ function. */
                m_systemSettings = new SystemSettings(m_device);
            }

            /* Request image data from device. */
            int requested_buffers = m_systemSettings.requestCount.read();
            // Post-decrement: with a count of 3 the test sees 3, 2 and 1, then stops at 0, so
            // three requests are queued; a count of 0 queues none.
            while (requested_buffers-- != 0)
            {
                m_functionInterface.imageRequestSingle();
            }

            while (!b_Terminated)
            {
                /* Wait for image data to be requested before proceeding. */
                int requestNr = m_functionInterface.imageRequestWaitFor(5000);
                // A negative number means no request came back; the loop then rechecks
                // b_Terminated, so a stop can take up to the 5000 wait to be noticed.
                if (requestNr >= 0)
                {
                    /* Get image data to display. */
                    Request req = m_functionInterface.getRequest(requestNr);
                    // Only successful requests are drawn, but every returned request is still
                    // unlocked and replaced below.
                    if (req.requestResult.read() == TRequestResult.rrOK)
                    {
                        // Check if image matches the display image dimensions
                        if (isFitToScreen == false)
                        {
                            // Control properties must be changed on the UI thread, so from the
                            // worker the change goes through Invoke, which blocks until the UI
                            // thread has run it.
                            if (m_displayImage.panPreview.InvokeRequired)
                            {
                                m_displayImage.panPreview.Invoke((MethodInvoker)(() =>
                                {
                                    m_displayImage.panPreview.Dock = DockStyle.None;
                                    m_displayImage.panPreview.Size = new Size(req.imageWidth.read(), req.imageHeight.read());
                                }));
                            }
                            else
                            {
                                m_displayImage.panPreview.Dock = DockStyle.None;
                                m_displayImage.panPreview.Size = new Size(req.imageWidth.read(), req.imageHeight.read());
                            }
                        }
                        else
                        {
                            if (m_displayImage.panPreview.InvokeRequired)
                            {
                                // Checking Dock first avoids an Invoke round trip on every frame
                                // once the panel already fills its parent.
                                if (m_displayImage.panPreview.Dock != DockStyle.Fill && isFitToScreen == true)
                                {
                                    m_displayImage.panPreview.Invoke((MethodInvoker)(() =>
                                    {
                                        m_displayImage.panPreview.Dock = DockStyle.Fill;
                                    }));
                                }
                            }
                            else
                            {
                                if (m_displayImage.panPreview.Dock != DockStyle.Fill && isFitToScreen == true)
                                {
                                    m_displayImage.panPreview.Dock = DockStyle.Fill;
                                }
                            }
                        }

                        // Display mode : fit to screen || original image size
                        if (isFitToScreen == true)
                        {
                            // Fit mode scales the whole image into the panel's current size.
                            m_display.displayMode = TDisplayMode.dmFitToWindow;
                            m_display.SetDisplayRectangle(0, 0, m_displayImage.panPreview.Width, m_displayImage.panPreview.Height);
                        }
                        else
                        {
                            // Direct mode draws at 1:1 in a rectangle the size of the image, so a
                            // 1280x1024 image gets a 1280x1024 display rectangle.
                            m_display.displayMode = TDisplayMode.dmDirect;
                            m_display.SetDisplayRectangle(0, 0, req.imageWidth.read(), req.imageHeight.read());
                        }

                        // The source rectangle always covers the whole image.
                        m_display.SetBitmapRectangle(0, 0, req.imageWidth.read(), req.imageHeight.read());
                        m_display.SetImage(req);
                        m_display.Update();
                    }
                    // Unlock image buffer so it can be reused
                    req.unlock();
                    m_functionInterface.imageRequestSingle();
                }
            }
            // Runs once the loop ends, so requests still queued are reset before the thread exits
            // and a later session starts afresh.
            m_functionInterface.imageRequestReset(0);
        }
        #endregion

        #region "Component Designer generated code"
        //PropertyGridEx overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Scrollable container that fills panDisplay and holds a single preview panel at the
        /// origin. Run resizes or docks that panel, and the ImageDisplay draws into its handle.
        /// </summary>
        class DisplayImage : UserControl
        {
            public bool isFitToScreen = false;
            public Panel panPreview;

            public DisplayImage()
            {
                this.panPreview = new System.Windows.Forms.Panel();
                this.SuspendLayout();
                //
                //panPreview
                //
                this.panPreview.BackColor = System.Drawing.Color.Transparent;
                this.panPreview.Dock = System.Windows.Forms.DockStyle.None;
                this.panPreview.Location = new System.Drawing.Point(0, 0);
                this.panPreview.Name = "panPreview";
                this.panPreview.TabIndex = 0;
                //
                //DisplayImage
                //
                this.BackColor = System.Drawing.Color.Transparent;
                this.Controls.Add(this.panPreview);
                this.Name = "DisplayImage";
                this.Dock = System.Windows.Forms.DockStyle.Fill;
                this.AutoScroll = true;
                this.ResumeLayout(false);
            }
        }
        private System.Windows.Forms.ToolStripContainer tscMain;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.SplitContainer scMain;
        /// <summary>
        /// Not System.Windows.Forms.PropertyGrid: this grid offers SetDevice, UpdateProperties and
        /// a Close that can report false.
        /// </summary>
        private PropertyGrid propertyGrid1;
        public System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.Panel panDisplay;
        private System.Windows.Forms.ToolStripMenuItem activeDeviceSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activeDeviceSettingsToFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton tbCapture;
        private System.Windows.Forms.ToolStripMenuItem acquireToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fitToScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activeDeviceSettingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem activeDeviceSettingsFromFileToolStripMenuItem;
        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer  
        //Do not modify it using the code editor.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyGridEx));
            this.tscMain = new System.Windows.Forms.ToolStripContainer();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.panDisplay = new System.Windows.Forms.Panel();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.propertyGrid1 = new PropertyGrid();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeDeviceSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeDeviceSettingsToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activeDeviceSettingsToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.activeDeviceSettingsFromFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbCapture = new System.Windows.Forms.ToolStripDropDownButton();
            this.acquireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fitToScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tscMain.BottomToolStripPanel.SuspendLayout();
            this.tscMain.ContentPanel.SuspendLayout();
            this.tscMain.TopToolStripPanel.SuspendLayout();
            this.tscMain.SuspendLayout();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tscMain
            // 
            // tscMain.BottomToolStripPanel
            //
            this.tscMain.BottomToolStripPanel.Controls.Add(this.statusStrip1);
            // tscMain.ContentPanel
            //
            this.tscMain.ContentPanel.Controls.Add(this.scMain);
            this.tscMain.ContentPanel.Size = new System.Drawing.Size(853, 440);
            this.tscMain.Dock = DockStyle.Fill;
            this.tscMain.Location = new System.Drawing.Point(0, 0);
            this.tscMain.Name = "tscMain";
            this.tscMain.Size = new System.Drawing.Size(853, 487);
            this.tscMain.TabIndex = 0;
            this.tscMain.Text = "toolStripContainer1";
            this.tscMain.TopToolStripPanel.Controls.Add(this.toolStrip);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Dock = DockStyle.None;
            this.statusStrip1.Location = new System.Drawing.Point(0, 0);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(853, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 0;
            // 
            // scMain
            // 
            this.scMain.Dock = DockStyle.Fill;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            // scMain.Panel1
            //
            this.scMain.Panel1.Controls.Add(this.propertyGrid1);
            // scMain.Panel2
            //
            this.scMain.Panel2.Controls.Add(this.panDisplay);

            this.scMain.Size = new System.Drawing.Size(853, 440);
            this.scMain.SplitterDistance = 332;
            this.scMain.SplitterWidth = 2;
            this.scMain.TabIndex = 0;
            //
            //panDisplay
            //
            this.panDisplay.BackColor = System.Drawing.Color.SteelBlue;
            this.panDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panDisplay.Location = new System.Drawing.Point(0, 0);
            this.panDisplay.Name = "panDisplay";
            this.panDisplay.Size = new System.Drawing.Size(519, 440);
            this.panDisplay.TabIndex = 0;
            // 
            // toolStrip
            // 
            this.toolStrip.Dock = DockStyle.None;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripDropDownButton1, this.tbCapture });
            this.toolStrip.Location = new System.Drawing.Point(3, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(167, 25);
            this.toolStrip.TabIndex = 0;
            //
            //propertyGrid1
            //
            this.propertyGrid1.BackBorderColor = System.Drawing.Color.LightGray;
            this.propertyGrid1.BackColor = System.Drawing.Color.White;
            this.propertyGrid1.BackColorList = System.Drawing.Color.Gainsboro;
            this.propertyGrid1.BackColorPropertyItem = System.Drawing.Color.White;
            this.propertyGrid1.DefaultPropertyValue = System.Drawing.Color.SteelBlue;
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.NonDefaultPropertyValue = System.Drawing.Color.Black;
            this.propertyGrid1.Size = new System.Drawing.Size(332, 440);
            this.propertyGrid1.TabIndex = 0;
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.saveToolStripMenuItem, this.loadToolStripMenuItem });
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(62, 22);
            this.toolStripDropDownButton1.Text = "Settings";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.activeDeviceSettingsToolStripMenuItem, this.activeDeviceSettingsToFileToolStripMenuItem });
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveToolStripMenuItem.Text = "Save";
            // 
            // activeDeviceSettingsToolStripMenuItem
            // 
            this.activeDeviceSettingsToolStripMenuItem.Name = "activeDeviceSettingsToolStripMenuItem";
            this.activeDeviceSettingsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.activeDeviceSettingsToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.activeDeviceSettingsToolStripMenuItem.Text = "Active Device Settings";
            this.activeDeviceSettingsToolStripMenuItem.Click += new System.EventHandler(this.activeDeviceSettingsToolStripMenuItem_Click);
            // 
            // activeDeviceSettingsToFileToolStripMenuItem
            // 
            this.activeDeviceSettingsToFileToolStripMenuItem.Name = "activeDeviceSettingsToFileToolStripMenuItem";
            this.activeDeviceSettingsToFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.S)));
            this.activeDeviceSettingsToFileToolStripMenuItem.Size = new System.Drawing.Size(293, 22);
            this.activeDeviceSettingsToFileToolStripMenuItem.Text = "Active Device Settings To File";
            this.activeDeviceSettingsToFileToolStripMenuItem.Click += new System.EventHandler(this.activeDeviceSettingsToFileToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.activeDeviceSettingsToolStripMenuItem1, this.activeDeviceSettingsFromFileToolStripMenuItem });
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.loadToolStripMenuItem.Text = "Load";
            // 
            // activeDeviceSettingsToolStripMenuItem1
            // 
            this.activeDeviceSettingsToolStripMenuItem1.Name = "activeDeviceSettingsToolStripMenuItem1";
            this.activeDeviceSettingsToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.activeDeviceSettingsToolStripMenuItem1.Size = new System.Drawing.Size(310, 22);
            this.activeDeviceSettingsToolStripMenuItem1.Text = "Active Device Settings";
            this.activeDeviceSettingsToolStripMenuItem1.Click += new System.EventHandler(this.activeDeviceSettingsToolStripMenuItem1_Click);
            // 
            // activeDeviceSettingsFromFileToolStripMenuItem
            // 
            this.activeDeviceSettingsFromFileToolStripMenuItem.Name = "activeDeviceSettingsFromFileToolStripMenuItem";
            this.activeDeviceSettingsFromFileToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.O)));
            this.activeDeviceSettingsFromFileToolStripMenuItem.Size = new System.Drawing.Size(310, 22);
            this.activeDeviceSettingsFromFileToolStripMenuItem.Text = "Active Device Settings From File";
            this.activeDeviceSettingsFromFileToolStripMenuItem.Click += new System.EventHandler(this.activeDeviceSettingsFromFileToolStripMenuItem_Click);
            // 
            // tbCapture
            // 
            this.tbCapture.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tbCapture.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.acquireToolStripMenuItem, this.fitToScreenToolStripMenuItem });
            this.tbCapture.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbCapture.Name = "tbCapture";
            this.tbCapture.Size = new System.Drawing.Size(62, 22);
            this.tbCapture.Text = "Capture";
            // 
            // acquireToolStripMenuItem
            // 
            this.acquireToolStripMenuItem.Name = "acquireToolStripMenuItem";
            this.acquireToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt)
                        | System.Windows.Forms.Keys.C)));
            this.acquireToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.acquireToolStripMenuItem.Text = "Acquire";
            this.acquireToolStripMenuItem.Click += new System.EventHandler(this.acquireToolStripMenuItem_Click);
            //
            // fitToScreenToolStripMenuItem
            //
            this.fitToScreenToolStripMenuItem.Name = "fitToScreenToolStripMenuItem";
            this.fitToScreenToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.fitToScreenToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.fitToScreenToolStripMenuItem.Text = "Fit To Screen";
            this.fitToScreenToolStripMenuItem.Click += new System.EventHandler(this.fitToScreenToolStripMenuItem_Click);
            // 
            // PropertyGridEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tscMain);
            this.Name = "PropertyGridEx";
            this.Size = new System.Drawing.Size(853, 487);
            this.tscMain.BottomToolStripPanel.ResumeLayout(false);
            this.tscMain.BottomToolStripPanel.PerformLayout();
            this.tscMain.ContentPanel.ResumeLayout(false);
            this.tscMain.TopToolStripPanel.ResumeLayout(false);
            this.tscMain.TopToolStripPanel.PerformLayout();
            this.tscMain.ResumeLayout(false);
            this.tscMain.PerformLayout();
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}

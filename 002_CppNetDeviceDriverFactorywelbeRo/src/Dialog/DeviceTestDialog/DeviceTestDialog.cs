/*
 * A Windows Forms dialog that exercises an acquisition device, with a live image preview, a
 * colour-marked text log, Yes/No buttons for the operator's verdict and a property grid. SetDevice
 * hands the device to a DeviceTest object that drives the preview and the grid and is disposed
 * when the form closes. Run opens the device, logs its identity and runs two capture steps. Each
 * step goes through CaptureTest and then UserInput, which waits on the Yes/No buttons. LastState
 * and LastErrorCode are shared between these methods and the click handlers, and the final log
 * line and ReturnErrorCode read them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Drawing.Imaging;
using ellevo.impact.acquire;
using ellevo.impact.acquire.display;

namespace welbeRo.acquire.NcDialog
{
    public class DeviceTestDialog : Form
    {
        #region variables
        /// <summary>
        /// Checked before each pixel-format step and in the UserInput wait loop; when true the
        /// remaining steps are skipped and the wait ends.
        /// </summary>
        bool bTerminated;                   // is the test dialog is terminated

        // mv.impact.acquire variables
        Device pDev;                        // device variable
        /// <summary>
        /// These three are created lazily by the first CaptureTest call and then reused, so every
        /// later step writes its pixel format into the same ImageDestination.
        /// </summary>
        FunctionInterface funcInterface;    // functioninterface variable
        SystemSettings sysSettings;         // systemSettings variable
        ImageDestination imageDestination;  // imageDestination variable
        ellevo.impact.acquire.display.ImageDisplay pDisplay;  // image display variable

        // test state variables
        TTestState LastState;               // used for testing in what state the function is
        /// <summary>
        /// Holds the result of the most recent step only, because each CaptureTest call overwrites
        /// it through its out parameter.
        /// </summary>
        TErrorCode LastErrorCode;           // used for saving an error code
        /// <summary>
        /// Static, so all instances share one palette and each constructor rebuilds it; entry i is
        /// the gray (i, i, i), e.g. entry 128 is (128, 128, 128).
        /// </summary>
        static System.Drawing.Imaging.ColorPalette grayPalette;

        // own class variable
        ellevo.impact.acquire.NeuroCheck6.DeviceTest m_deviceTest;
        #endregion

        #region form controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panPreview;
        private System.Windows.Forms.RichTextBox rtbInfo;
        private System.Windows.Forms.Button bClose;
        private System.Windows.Forms.Button bNo;
        private System.Windows.Forms.Button bYes;
        #endregion

        #region Form Control Constructor and Destructor
        /// <summary>
        /// The display is bound to the preview panel's window handle, so the panel must exist
        /// (after InitializeComponent) before the display is created.
        /// </summary>
        public DeviceTestDialog()
        {
            // init form components
            InitializeComponent();

            // init Display
            pDisplay = new ellevo.impact.acquire.display.ImageDisplay(panPreview.Handle);

            // grayscale pallete
            grayPalette = new Bitmap(1, 1, PixelFormat.Format8bppIndexed).Palette;
            // Bitmap.Palette returns a copy, and that copy is what the field keeps, so editing its
            // 256 entries fills the stored palette.
            for (int i = 0; i < 256; i++)
            {
                grayPalette.Entries[i] = Color.FromArgb(i, i, i);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Class functions

        /// <summary>
        /// On a non-null device this builds and starts a DeviceTest on the preview panel and shows
        /// it in the property grid, returning true. On null it only clears pDev and returns false.
        /// </summary>
        public bool SetDevice(ref Device device)
        {
            pDev = device;

            if (pDev != null)
            {
                m_deviceTest = new ellevo.impact.acquire.NeuroCheck6.DeviceTest(ref pDev, panPreview.Handle, ref propGrid);
                propGrid.SelectedObject = m_deviceTest;

                m_deviceTest.Start();
                return true;
            }

            else
                return false;
        }

        /// <summary>
        /// Reports whatever Run or CaptureTest last stored, so after two steps it reflects the
        /// second step unless the run ended earlier.
        /// </summary>
        public TErrorCode ReturnErrorCode()
        {
            return LastErrorCode;
        }

        /// <summary>
        /// Runs the device test.
        /// </summary>
        private void Run()
        {
            CheckForIllegalCrossThreadCalls = false;

            rtbInfo.AppendText("Will now start the device test ...\n");
            // Half a second pause so the start message can be read before the log is cleared
            // below.
            Thread.Sleep(500);

            // cls txt info
            rtbInfo.Clear();
            // Reset so a repeated run starts from a clean result rather than the previous run's
            // state.
            LastErrorCode = TErrorCode.No_Error;
            LastState = TTestState.Idle;


            // initialize device
            rtbInfo.AppendText("Initializing device(" + pDev.serial.readS() + ") ... ");
            // Refresh repaints the box immediately, since Run works on the calling thread and the
            // message would otherwise appear only later.
            rtbInfo.Refresh();

            // An already open device is reused as is. An open failure records Error_DeviceInit and
            // rethrows, so the caller gets the exception and no test runs.
            try
            {
                if (pDev.isOpen == false)
                    pDev.open();
                else
                {
                    rtbInfo.AppendText(" device already open ... ");
                    rtbInfo.Refresh();
                }
            }
            catch (Exception)
            {
                LastErrorCode = TErrorCode.Error_DeviceInit;
                throw;
            }

            rtbInfo.AppendText("ok.\n");
            rtbInfo.Refresh();
            // ----------------------------------------------------------------

            // try and get the camera properies


            rtbInfo.AppendText("Getting device information ... \n");
            try
            {

                rtbInfo.AppendText("Serialnumber: " + pDev.serial.readS() + "\n");
                rtbInfo.AppendText("Product: " + pDev.product.readS() + "\n");
                rtbInfo.AppendText("Family: " + pDev.family.readS() + "\n");
                rtbInfo.AppendText("Inteface: " + pDev.interfaceLayout.readS() + "\n");
                rtbInfo.Refresh();
                // Exact, case-sensitive comparison; only devices of this family get the AOI
                // details below.
                if (pDev.family.readS() == "mvBlueFOX")
                {
                    CameraSettingsBlueFOX CamSet = new CameraSettingsBlueFOX(pDev);
                    if (CamSet.aoiWidth.isValid == true)
                    {
                        // The label treats readS(-1) as the maximum and readS(-2) as the minimum,
                        // followed by the current value from readS().
                        rtbInfo.AppendText("AOI Width(Max/Min/Cur): " + CamSet.aoiWidth.readS(-1) + " | " + CamSet.aoiWidth.readS(-2) + " | " + CamSet.aoiWidth.readS() + "\n");
                        rtbInfo.Refresh();
                    }
                    else
                    {
                        rtbInfo.AppendText("aoiWidth property not valid!" + "\n");
                    }
                    if (CamSet.aoiHeight.isValid == true)
                    {
                        rtbInfo.AppendText("AOI Height(Max/Min/Cur): " + CamSet.aoiHeight.readS(-1) + " | " + CamSet.aoiHeight.readS(-2) + " | " + CamSet.aoiHeight.readS() + "\n");
                        rtbInfo.Refresh();
                    }
                    else
                    {
                        rtbInfo.AppendText("aoiHeight property not valid!" + "\n");
                    }

                }

            }
            catch (Exception)
            {
                // Any failure while reading identity or AOI data is recorded as Error_DeviceInfo
                // and rethrown, ending the run.
                LastErrorCode = TErrorCode.Error_DeviceInfo;
                throw;
            }
            rtbInfo.AppendText("\n---------------------------------------------------------\n");
            rtbInfo.AppendText("Will now start the pixelformat test's.\n");
            rtbInfo.AppendText("The resulting image will maybe be streched.\n");
            rtbInfo.AppendText("---------------------------------------------------------\n\n");

            /// ------------------------------ Pixel format tests ------------------------------ 
            if (bTerminated == false)
            {
                // Mono8 runs first, then RGBx888Planar. The operator is asked for a verdict only
                // when the capture succeeded; otherwise the step's result is just logged.
                LastState = CaptureTest(TTestStep.Mono08, out LastErrorCode);

                if (LastState != TTestState.Failed)
                {
                    AddStatusText("Now receiving first user input Mono08.", TStatusText.Debug);

                    UserInput(TTestStep.Mono08);
                }
                else
                {
                    AddStatusText("Test(" + TTestStep.Mono08.ToString() + ") " + LastState.ToString() + ".", TStatusText.Info);
                }
            }
            if (bTerminated == false)
            {
                LastState = CaptureTest(TTestStep.RGBx888Planar, out LastErrorCode);

                if (LastState != TTestState.Failed)
                {
                    UserInput(TTestStep.RGBx888Planar);
                }
                else
                {
                    AddStatusText("Test(" + TTestStep.RGBx888Planar.ToString() + ") " + LastState.ToString() + ".", TStatusText.Info);
                }
            }
            /// -------------------------------------------------------------------------------- 

            if (LastErrorCode != TErrorCode.No_Error || LastState != TTestState.Successful)
            {
                // Reached when the last executed step left an error code or did not end
                // Successful, e.g. after the operator pressed No on the RGB step even if Mono8
                // passed.
                rtbInfo.AppendText("[End] Failed, error state: " + LastErrorCode.ToString() + "\n\n");
                rtbInfo.Refresh();
            }
            else
            {
                rtbInfo.AppendText("[End] Successful!\n\n");
                rtbInfo.Refresh();
            }
        }

        /// <summary>
        /// Capture function, one test capture + display
        /// </summary>
        /// <param name="step">At wich pixelformat the test shall be.</param>
        /// <param name="errorCode">Which error occured when returned failed.</param>
        /// <returns>The output state of the test.</returns>
        private TTestState CaptureTest(TTestStep step, out TErrorCode errorCode)
        {
            // The returned state is what Run stores; resetting it here only matters while this
            // method runs.
            LastState = TTestState.Idle;

            // Creating these objects once keeps the same device interfaces across both steps.
            if (funcInterface == null)
            {
                funcInterface = new FunctionInterface(pDev);
            }

            if (sysSettings == null)
            {
                this.sysSettings = new SystemSettings(pDev);
            }

            if (imageDestination == null)
            {
                this.imageDestination = new ImageDestination(pDev);
            }


            int requestNr;
            ellevo.impact.acquire.Request pRequest;

            // images destination
            switch (step)
            {
                // A rejected pixel format write ends the step as Failed with Error_InvalidProperty
                // before any image is requested.
                case TTestStep.Mono08:
                    {
                        try
                        {
                            this.imageDestination.pixelFormat.write(TImageDestinationPixelFormat.idpfMono8);
                        }

                        catch (Exception ex)
                        {
                            errorCode = TErrorCode.Error_InvalidProperty;

                            AddStatusText(errorCode.ToString() + ". Exit with message:\n" + ex.Message + ".", TStatusText.Error);

                            return TTestState.Failed;
                        }
                    }
                    break;

                case TTestStep.RGBx888Planar:
                    {
                        try
                        {
                            this.imageDestination.pixelFormat.write(TImageDestinationPixelFormat.idpfRGBx888Planar);
                        }
                        catch (Exception ex)
                        {
                            errorCode = TErrorCode.Error_InvalidProperty;
                            AddStatusText(errorCode.ToString() + ". Exit with message:\n" + ex.Message + ".", TStatusText.Error);

                            return TTestState.Failed;
                        }
                    }
                    break;

                default:
                    // Not caught here, so an unknown step propagates out of Run as an exception.
                    throw (new System.NotSupportedException(step.ToString() + " is not suported."));
            }


            // capture and display
            requestNr = -1;
            try
            {
                // Queues one image request and then waits up to 5000 for it; an invalid request
                // number is logged as a timeout and the step ends Failed.
                funcInterface.imageRequestSingle();

                requestNr = funcInterface.imageRequestWaitFor(5000);

                if (funcInterface.isRequestNrValid(requestNr) == true)
                {
                    pRequest = funcInterface.getRequest(requestNr);

                    if (pRequest != null)
                    {
                        // Nearest-neighbour keeps pixels unblended when the image is stretched to
                        // the panel size.
                        pDisplay.interpolationMode = ellevo.impact.acquire.display.TInterpolationMode.imNearestNeighbour;
                        pDisplay.SetImage(pRequest);
                        pDisplay.Update();
                        AddStatusText("Request is displayed.", TStatusText.Debug);
                    }
                    else
                    {
                        AddStatusText("Request: " + requestNr.ToString() + " is not valid.", TStatusText.Warning);
                    }

                    // Releases the request once it has been shown, before the step is reported as
                    // successful.
                    pRequest.unlock();
                    AddStatusText("Request unlocked.", TStatusText.Debug);

                    errorCode = TErrorCode.No_Error;
                    return TTestState.Successful;
                }
                else
                {
                    AddStatusText("Request; " + requestNr.ToString() + " timed out.", TStatusText.Warning);
                }


            }
            catch (Exception ex)
            {
                errorCode = TErrorCode.Error_Unknown;
                AddStatusText(errorCode.ToString() + ".\n" + ex.Message, TStatusText.Error);
            }
            // Both the timeout path and the exception path end here, so each gets Error_Unknown
            // and Failed.
            errorCode = TErrorCode.Error_Unknown;
            return TTestState.Failed;
        }

        /// <summary>
        /// Add status txt info.
        /// </summary>
        /// <param name="text">Text to add.</param>
        /// <param name="status">What status the text has with it.</param>
        private void AddStatusText(string text, TStatusText status)
        {
            // Off suppresses the line; otherwise the status name is bracketed in front, e.g.
            // "[Debug] Request is displayed.\n".
            if (status != TStatusText.Off)
                rtbInfo.AppendText("[" + status.ToString() + "] " + text + '\n');
        }

        /// <summary>
        /// User input executed at the pixelformat testing.
        /// </summary>
        private void UserInput(TTestStep step)
        {
            // A successful capture enables Yes/No and sets Idle so the loop below waits for the
            // operator; any other state skips the wait and counts as failed.
            if (LastState == TTestState.Successful)
            {
                AddStatusText("Changing buttons to enabled.", TStatusText.Debug);
                bYes.Enabled = true;
                bNo.Enabled = true;

                LastState = TTestState.Idle;
            }
            else
            {
                AddStatusText("Test: " + step.ToString() + " failed.\nMoving on with the next test.", TStatusText.Warning);

                LastState = TTestState.Failed;
            }

            // DoEvents keeps the form responsive so bYes_Click or bNo_Click can run and set
            // LastState to Successful or Failed, which ends this loop.
            while (LastState == TTestState.Idle && !bTerminated)
            {
                Application.DoEvents();
            }

            // Buttons stay disabled between steps so a click can only answer the capture currently
            // shown.
            bYes.Enabled = false;
            bNo.Enabled = false;

            if (LastState == TTestState.Failed)
                rtbInfo.AppendText("Test: " + step.ToString() + " failed.\n");
            else
                rtbInfo.AppendText("Test: " + step.ToString() + " successful.\n");

        }

        #endregion




        #region Form callbaks

        /// <summary>
        /// Marks ok, error and such codes with color.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtbInfo_TextChanged(object sender, EventArgs e)
        {
            // mark ok
            String[] arrOk = { "ok", "successful", "Successful" };
            // IndexOf here is case-sensitive, which is why capitalised variants are listed
            // separately.
            String[] arrError = { "error", "invalid", "false", "failed", "Failed" };
            char[] arrDelim = { ' ', ',', '.', '!', '\n' };
            int i = 0;
            // Each word marks only its first occurrence in the whole text; the full text is
            // searched again on every change.
            foreach (String str in arrOk)
            {
                if (i == -1)
                {
                    i = 0;
                }
                i = rtbInfo.Text.IndexOf(str);
                if (i != -1)
                {
                    // rtb contains ok, stop if not at the beginning of a word
                    if (rtbInfo.Text[i - 1] != ' ' && rtbInfo.Text[i - 1] != '\n')
                    {
                        // This break leaves the whole word loop, e.g. if the first "ok" sits
                        // inside "book", the preceding 'o' stops the loop and "successful" is not
                        // marked on this pass.
                        break;
                    }
                    // checke folowing delimiter
                    for (int j = 0; j < arrDelim.Length; j++)
                    {
                        if (rtbInfo.Text[i + 1] != arrDelim[j])
                        {
                            break;
                        }
                    }
                    // color it blue
                    rtbInfo.SelectionStart = i;
                    rtbInfo.SelectionLength = str.Length;
                    rtbInfo.SelectionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
                    rtbInfo.SelectionColor = Color.Blue;
                }
            }
            // Same search and stop rule as above for failure words, marked in red instead; i is
            // reassigned on each word.
            foreach (String str in arrError)
            {
                if (i == -1)
                {
                    i = 0;
                }
                i = rtbInfo.Text.IndexOf(str);
                if (i != -1)
                {
                    // rtb contains error word, stop if not at the beginning of a word
                    if (rtbInfo.Text[i - 1] != ' ' && rtbInfo.Text[i - 1] != '\n')
                    {
                        break;
                    }
                    // checke folowing delimiter
                    for (int j = 0; j < arrDelim.Length; j++)
                    {
                        if (rtbInfo.Text[i + 1] != arrDelim[j])
                        {
                            break;
                        }
                    }
                    // color it red
                    rtbInfo.SelectionStart = i;
                    rtbInfo.SelectionLength = str.Length;
                    rtbInfo.SelectionFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
                    rtbInfo.SelectionColor = Color.Red;
                }
            }
        }

        /// <summary>
        /// Disposes the device test when closing form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceTestDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // m_deviceTest exists only if SetDevice received a device, hence the null check.
            if(m_deviceTest != null)
                m_deviceTest.Dispose();
        }

        /// <summary>
        /// YES new input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bYes_Click(object sender, EventArgs e)
        {
            // Sets the state that the UserInput wait loop polls, ending the wait with a pass.
            AddStatusText("bYes clicked.", TStatusText.Debug);
            LastState = TTestState.Successful;
        }

        /// <summary>
        /// NO new input
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bNo_Click(object sender, EventArgs e)
        {
            // Ends the UserInput wait with a fail; the step is then logged as failed.
            AddStatusText("bNo clicked.", TStatusText.Debug);
            LastState = TTestState.Failed;
        }

        /// <summary>
        /// Closes the dialog.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which disposes the DeviceTest.
            Close();
        }

        #endregion

        #region components

        private SplitContainer scMain;
        private SplitContainer scOutput;
        private SplitContainer scOver;
        private Label lTestDialog;
        private SplitContainer scFormSplit;
        private SplitContainer scTestProperties;
        private Label lTestProperties;
        private Panel panProperties;
        private PropertyGrid propGrid;

        /// <summary>
        /// Redraws the grid after an edit so its rows show the DeviceTest object's current values.
        /// </summary>
        private void propGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            propGrid.Refresh();
        }
        #endregion

        #region Form Windows Designer generated code
        /// <summary>
        /// Lays out a bottom strip with Close, No and Yes (Yes/No start disabled). Above it, the
        /// left side holds a title, the preview panel and the log, and the right side holds the
        /// property grid over its label. It also wires the click, text-changed, property-changed
        /// and closing handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panPreview = new System.Windows.Forms.Panel();
            this.rtbInfo = new System.Windows.Forms.RichTextBox();
            this.bClose = new System.Windows.Forms.Button();
            this.bNo = new System.Windows.Forms.Button();
            this.bYes = new System.Windows.Forms.Button();
            this.scMain = new System.Windows.Forms.SplitContainer();
            this.scOutput = new System.Windows.Forms.SplitContainer();
            this.scOver = new System.Windows.Forms.SplitContainer();
            this.lTestDialog = new System.Windows.Forms.Label();
            this.scFormSplit = new System.Windows.Forms.SplitContainer();
            this.scTestProperties = new System.Windows.Forms.SplitContainer();
            this.lTestProperties = new System.Windows.Forms.Label();
            this.panProperties = new System.Windows.Forms.Panel();
            this.propGrid = new System.Windows.Forms.PropertyGrid();
            this.scMain.Panel1.SuspendLayout();
            this.scMain.Panel2.SuspendLayout();
            this.scMain.SuspendLayout();
            this.scOutput.Panel1.SuspendLayout();
            this.scOutput.Panel2.SuspendLayout();
            this.scOutput.SuspendLayout();
            this.scOver.Panel1.SuspendLayout();
            this.scOver.Panel2.SuspendLayout();
            this.scOver.SuspendLayout();
            this.scFormSplit.Panel1.SuspendLayout();
            this.scFormSplit.Panel2.SuspendLayout();
            this.scFormSplit.SuspendLayout();
            this.scTestProperties.Panel1.SuspendLayout();
            this.scTestProperties.Panel2.SuspendLayout();
            this.scTestProperties.SuspendLayout();
            this.panProperties.SuspendLayout();
            this.SuspendLayout();
            // 
            // panPreview
            // 
            this.panPreview.BackColor = System.Drawing.Color.White;
            this.panPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPreview.Location = new System.Drawing.Point(0, 0);
            this.panPreview.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panPreview.Name = "panPreview";
            this.panPreview.Padding = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panPreview.Size = new System.Drawing.Size(294, 243);
            this.panPreview.TabIndex = 0;
            // 
            // rtbInfo
            // 
            this.rtbInfo.AcceptsTab = true;
            this.rtbInfo.AutoWordSelection = true;
            this.rtbInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbInfo.DetectUrls = false;
            this.rtbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbInfo.Location = new System.Drawing.Point(0, 0);
            this.rtbInfo.Name = "rtbInfo";
            this.rtbInfo.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.rtbInfo.Size = new System.Drawing.Size(294, 204);
            this.rtbInfo.TabIndex = 1;
            this.rtbInfo.Text = "";
            this.rtbInfo.TextChanged += new System.EventHandler(this.rtbInfo_TextChanged);
            // 
            // bClose
            // 
            this.bClose.Location = new System.Drawing.Point(12, 32);
            this.bClose.MaximumSize = new System.Drawing.Size(120, 22);
            this.bClose.MinimumSize = new System.Drawing.Size(120, 22);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(120, 22);
            this.bClose.TabIndex = 2;
            this.bClose.Text = "Close";
            this.bClose.UseVisualStyleBackColor = true;
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // bNo
            // 
            this.bNo.Enabled = false;
            this.bNo.Location = new System.Drawing.Point(12, 3);
            this.bNo.Name = "bNo";
            this.bNo.Size = new System.Drawing.Size(75, 23);
            this.bNo.TabIndex = 3;
            this.bNo.Text = "No";
            this.bNo.UseVisualStyleBackColor = true;
            this.bNo.Click += new System.EventHandler(this.bNo_Click);
            // 
            // bYes
            // 
            this.bYes.Enabled = false;
            this.bYes.Location = new System.Drawing.Point(93, 3);
            this.bYes.Name = "bYes";
            this.bYes.Size = new System.Drawing.Size(75, 23);
            this.bYes.TabIndex = 3;
            this.bYes.Text = "Yes";
            this.bYes.UseVisualStyleBackColor = true;
            this.bYes.Click += new System.EventHandler(this.bYes_Click);
            // 
            // scMain
            // 
            this.scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scMain.IsSplitterFixed = true;
            this.scMain.Location = new System.Drawing.Point(0, 0);
            this.scMain.Name = "scMain";
            this.scMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scMain.Panel1
            // 
            this.scMain.Panel1.Controls.Add(this.scFormSplit);
            // 
            // scMain.Panel2
            // 
            this.scMain.Panel2.Controls.Add(this.bNo);
            this.scMain.Panel2.Controls.Add(this.bClose);
            this.scMain.Panel2.Controls.Add(this.bYes);
            this.scMain.Size = new System.Drawing.Size(604, 552);
            this.scMain.SplitterDistance = 487;
            this.scMain.TabIndex = 4;
            // 
            // scOutput
            // 
            this.scOutput.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scOutput.Location = new System.Drawing.Point(0, 0);
            this.scOutput.Name = "scOutput";
            this.scOutput.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scOutput.Panel1
            // 
            this.scOutput.Panel1.Controls.Add(this.scOver);
            // 
            // scOutput.Panel2
            // 
            this.scOutput.Panel2.Controls.Add(this.rtbInfo);
            this.scOutput.Size = new System.Drawing.Size(294, 487);
            this.scOutput.SplitterDistance = 279;
            this.scOutput.TabIndex = 1;
            // 
            // scOver
            // 
            this.scOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scOver.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.scOver.IsSplitterFixed = true;
            this.scOver.Location = new System.Drawing.Point(0, 0);
            this.scOver.Name = "scOver";
            this.scOver.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scOver.Panel1
            // 
            this.scOver.Panel1.Controls.Add(this.lTestDialog);
            // 
            // scOver.Panel2
            // 
            this.scOver.Panel2.Controls.Add(this.panPreview);
            this.scOver.Size = new System.Drawing.Size(294, 279);
            this.scOver.SplitterDistance = 32;
            this.scOver.TabIndex = 1;
            // 
            // lTestDialog
            // 
            this.lTestDialog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.lTestDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lTestDialog.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTestDialog.ForeColor = System.Drawing.Color.White;
            this.lTestDialog.Location = new System.Drawing.Point(0, 0);
            this.lTestDialog.Name = "lTestDialog";
            this.lTestDialog.Size = new System.Drawing.Size(294, 32);
            this.lTestDialog.TabIndex = 0;
            this.lTestDialog.Text = "Test Dialog";
            this.lTestDialog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // scFormSplit
            // 
            this.scFormSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scFormSplit.Location = new System.Drawing.Point(0, 0);
            this.scFormSplit.Name = "scFormSplit";
            // 
            // scFormSplit.Panel1
            // 
            this.scFormSplit.Panel1.Controls.Add(this.scOutput);
            // 
            // scFormSplit.Panel2
            // 
            this.scFormSplit.Panel2.Controls.Add(this.scTestProperties);
            this.scFormSplit.Size = new System.Drawing.Size(604, 487);
            this.scFormSplit.SplitterDistance = 294;
            this.scFormSplit.TabIndex = 2;
            // 
            // scTestProperties
            // 
            this.scTestProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scTestProperties.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.scTestProperties.IsSplitterFixed = true;
            this.scTestProperties.Location = new System.Drawing.Point(0, 0);
            this.scTestProperties.Name = "scTestProperties";
            this.scTestProperties.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // scTestProperties.Panel1
            // 
            this.scTestProperties.Panel1.Controls.Add(this.panProperties);
            // 
            // scTestProperties.Panel2
            // 
            this.scTestProperties.Panel2.Controls.Add(this.lTestProperties);
            this.scTestProperties.Size = new System.Drawing.Size(306, 487);
            this.scTestProperties.SplitterDistance = 449;
            this.scTestProperties.TabIndex = 0;
            // 
            // lTestProperties
            // 
            this.lTestProperties.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(46)))), ((int)(((byte)(46)))));
            this.lTestProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lTestProperties.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lTestProperties.ForeColor = System.Drawing.Color.White;
            this.lTestProperties.Location = new System.Drawing.Point(0, 0);
            this.lTestProperties.Name = "lTestProperties";
            this.lTestProperties.Size = new System.Drawing.Size(306, 34);
            this.lTestProperties.TabIndex = 0;
            this.lTestProperties.Text = "Device Test Properties";
            this.lTestProperties.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panProperties
            // 
            this.panProperties.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panProperties.Controls.Add(this.propGrid);
            this.panProperties.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panProperties.Location = new System.Drawing.Point(0, 0);
            this.panProperties.Name = "panProperties";
            this.panProperties.Size = new System.Drawing.Size(306, 449);
            this.panProperties.TabIndex = 0;
            // 
            // propGrid
            // 
            this.propGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propGrid.Location = new System.Drawing.Point(0, 0);
            this.propGrid.Name = "propGrid";
            this.propGrid.Size = new System.Drawing.Size(304, 447);
            this.propGrid.TabIndex = 0;
            this.propGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propGrid_PropertyValueChanged);
            // 
            // DeviceTestDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 552);
            this.Controls.Add(this.scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "DeviceTestDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Impact Acquire device test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeviceTestDialog_FormClosing);
            this.scMain.Panel1.ResumeLayout(false);
            this.scMain.Panel2.ResumeLayout(false);
            this.scMain.ResumeLayout(false);
            this.scOutput.Panel1.ResumeLayout(false);
            this.scOutput.Panel2.ResumeLayout(false);
            this.scOutput.ResumeLayout(false);
            this.scOver.Panel1.ResumeLayout(false);
            this.scOver.Panel2.ResumeLayout(false);
            this.scOver.ResumeLayout(false);
            this.scFormSplit.Panel1.ResumeLayout(false);
            this.scFormSplit.Panel2.ResumeLayout(false);
            this.scFormSplit.ResumeLayout(false);
            this.scTestProperties.Panel1.ResumeLayout(false);
            this.scTestProperties.Panel2.ResumeLayout(false);
            this.scTestProperties.ResumeLayout(false);
            this.panProperties.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}

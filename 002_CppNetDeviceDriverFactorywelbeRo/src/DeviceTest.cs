/*
 * Drives a live camera test for a dialog. The constructor reads the device's buffer layout and
 * remembers the starting pixel format, then starts a 5-second timer. In automatic mode each tick
 * stops the worker, advances the step counter and restarts. Each started step picks a destination
 * pixel format and runs a worker thread that keeps the request queue filled and draws every good
 * image, while the property grid shows device data and frame rate. Stopping is cooperative through
 * terminate_ or autoBreak_, and the worker restores the starting format when it exits.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using ellevo.impact.acquire;
using ellevo.impact.acquire.display;

namespace ellevo.impact.acquire.NeuroCheck6
{
	public class DeviceTest
	{
		private System.Windows.Forms.Timer autoTimer_;
		/// <summary>
		/// Step index read by Start's switch; the timer advances it, and ChangeTestStep sets it in
		/// manual mode.
		/// </summary>
		private uint autoCnt_;
		private Thread threadCtrl_ = null;
		/// <summary>
		/// Set by the timer so the worker loop ends before a step change, then cleared again.
		/// </summary>
		private bool autoBreak_;

		private double frameRate_ = -1;
		private bool automaticMode_ = true;
		private string nameOfTestStep_ = string.Empty;
		private TImageDestinationPixelFormat startPixelFormat_;
		private System.Windows.Forms.PropertyGrid pPropGrid_;
		private FunctionInterface functionInterface_;
		private ImageRequestControl imageRequestControl_;
		private SystemSettings systemSettings_;
		private ImageDestination imageDestination_;
		private Statistics statistics_;
		private ImageDisplay pDisplay_;

		private string product_;
		private string serial_;
		private int aoiWidth_; 
		private int aoiHeight_; 
		private int imageChannelCount_;

		/// <summary>
		/// Index of the last TTestStep value, that is, the count minus one.
		/// </summary>
		private uint numberOfTestSteps_;
		private uint indexOfCurrentTestStep_;
		private bool terminate_;

		// Test Infos ///////////////////////////////////////////////////////////////

		[CategoryAttribute("Device information")]
		public string Product { // read-only
			get { return product_; }
		}

		[CategoryAttribute("Device information")]
		public string Serial { // read-only
			get { return serial_; }
		}

		[CategoryAttribute("Device information")]
		public int AoiWidth { // read-only
			get { return aoiWidth_; }
		}

		[CategoryAttribute("Device information")]
		public int AoiHeight { // read-only
			get { return aoiHeight_; }
		}

		[CategoryAttribute("Device information")]
		public int ImageChannelCount { // read-only
			get { return imageChannelCount_; }
		}

		public double FrameRate { // read-only
			get { return frameRate_; }
		}

		[CategoryAttribute("Setting")]
		public bool AutomaticMode
		{
			get { return automaticMode_; }
			set { automaticMode_ = value; }
		}

		[CategoryAttribute("Setting")]
		public uint NumberOfTestSteps // read-only
		{
			// With three enum values, 2 is stored and 3 is reported.
			get { return numberOfTestSteps_ + 1; }
		}
		[CategoryAttribute("Setting")]
		public string NameOfTestStep // read-only
		{
			get { return nameOfTestStep_; }
		}
		[CategoryAttribute("Setting")]
		public uint IndexOfCurrentTestStep
		{
			get { return indexOfCurrentTestStep_; }
			set
			{
				if (!automaticMode_)
				{
					indexOfCurrentTestStep_ = value;
					ChangeTestStep(indexOfCurrentTestStep_);
				}
			}
		}
		[CategoryAttribute("Setting")]
		public bool Terminate
		{
			get { return terminate_; }
			set
			{
				terminate_ = value;
			}
		}

		// Class ////////////////////////////////////////////////////////////////////

		public DeviceTest(ref ellevo.impact.acquire.Device device, IntPtr controlHandle, ref System.Windows.Forms.PropertyGrid propGrid)
		{
			pPropGrid_ = propGrid;

            numberOfTestSteps_ = (uint)(Enum.GetValues(typeof(TTestStep)).Length - 1);
            
			if( device.product.isValid ) {
				product_ = device.product.readS();
			}
			if( device.serial.isValid ) {
				serial_ = device.serial.readS();
			}
			functionInterface_ = new FunctionInterface(device);
			imageRequestControl_ = new ImageRequestControl(device);
			systemSettings_ = new SystemSettings(device);
			imageDestination_ = new ImageDestination(device);
			statistics_ = new Statistics(device);
			startPixelFormat_ = imageDestination_.pixelFormat.read();
            pDisplay_ = new ImageDisplay(controlHandle);

            // Reads the layout before any step changes the pixel format; the timer starts last.
            AcquireDummyRequest(); 
            ChangeTestStep(0);

            autoTimer_ = new System.Windows.Forms.Timer();
            autoTimer_.Interval = 5000;
            autoTimer_.Tick += new System.EventHandler(this.m_autoTimer_Tick);
            autoTimer_.Start();
		}

		/// <summary>
		/// In manual mode, an index in range names the step and restarts on it, while a larger
		/// index is clamped to the last step and only renamed, without starting. In automatic mode
		/// nothing happens.
		/// </summary>
		private void ChangeTestStep(uint index) {
			Array testSteps = Enum.GetValues(typeof(TTestStep));

			if (!automaticMode_)
			{
				if (index <= (testSteps.Length - 1))
				{
					nameOfTestStep_ = testSteps.GetValue( (int)index ).ToString();;
					autoCnt_ = index;
					Start();
				}
				else
				{
					indexOfCurrentTestStep_ = (uint)(testSteps.Length - 1);
					nameOfTestStep_ = testSteps.GetValue((int)indexOfCurrentTestStep_).ToString();
				}
			}
		}

		private void AcquireDummyRequest() {
			Request pRequest;
			int requestResultNr;
			functionInterface_.getCurrentCaptureBufferLayout( imageRequestControl_, out pRequest, out requestResultNr );
			aoiWidth_ = pRequest.imageWidth.read();
			aoiHeight_ = pRequest.imageHeight.read();
			imageChannelCount_ = pRequest.imageChannelCount.read();
		}

		/// <summary>
		/// In manual mode a running worker is stopped first. Steps 0 and 1 select Mono8 and
		/// RGBx888Planar; other step values keep the current format. A new worker starts only when
		/// none is running.
		/// </summary>
		public void Start()
		{
			if (!automaticMode_ && threadCtrl_ != null)
			{
				terminate_ = true;
				// Join(0) polls without blocking, so DoEvents keeps handling window messages while
				// waiting.
				while (!threadCtrl_.Join(0))
				{
					Application.DoEvents();
				}
				terminate_ = false;
				threadCtrl_ = null;
			}

			switch (autoCnt_)
			{
				case 0:
					if (threadCtrl_ == null)
					{
						imageDestination_.pixelFormat.write(TImageDestinationPixelFormat.idpfMono8);
						Array testSteps = Enum.GetValues(typeof(TTestStep));
						nameOfTestStep_ = testSteps.GetValue( (int)autoCnt_ ).ToString();;
					}
					break;
				case 1:
					if (threadCtrl_ == null)
					{
						imageDestination_.pixelFormat.write(TImageDestinationPixelFormat.idpfRGBx888Planar);
						Array testSteps = Enum.GetValues(typeof(TTestStep));
						nameOfTestStep_ = testSteps.GetValue( (int)autoCnt_ ).ToString();;
					}
					break;
			}
			
			if (threadCtrl_ == null) {
				threadCtrl_ = new Thread(new ThreadStart(this.Run));
				threadCtrl_.Start();
			}

			// Reads the rate once for the grid; Run keeps updating it.
			frameRate_ = statistics_.framesPerSecond.read();
			pPropGrid_.Refresh();
		}

		public void Dispose()
		{
			terminate_ = true;
			autoTimer_.Stop();
		}

		/// <summary>
		/// Queues as many requests as the system settings allow, then loops: wait up to 5 s, show
		/// an OK image or print a failed result, unlock it and queue one more, so the queue depth
		/// stays the same. A timeout just loops again.
		/// </summary>
		private void Run()
		{
			Control.CheckForIllegalCrossThreadCalls = false;
			pDisplay_.interpolationMode = TInterpolationMode.imNearestNeighbour;

			int cnt = systemSettings_.requestCount.read();
			while (cnt-- != 0)
			{
				functionInterface_.imageRequestSingle();
			}

			while (!terminate_ && !autoBreak_)
			{
				int requestResultNr = functionInterface_.imageRequestWaitFor(5000);
				if (requestResultNr >= 0)
				{
					Request pRequest = functionInterface_.getRequest(requestResultNr);
					if (pRequest.requestResult.read() == TRequestResult.rrOK)
					{
						pDisplay_.SetImage(pRequest);
						pDisplay_.Update();

						frameRate_ = statistics_.framesPerSecond.read();
						imageChannelCount_ = pRequest.imageChannelCount.read();
					}
					else
					{
						System.Console.WriteLine(pRequest.requestResult.read().ToString());
					}
					pRequest.unlock();
					functionInterface_.imageRequestSingle();
				}
			}

			// Drops the queued requests and restores the starting format after the loop ends.
			functionInterface_.imageRequestReset(0);
			imageDestination_.pixelFormat.write(startPixelFormat_);
		}

		/// <summary>
		/// With two enum values, numberOfTestSteps_ is 1: the first tick moves the counter from 0
		/// to 1 and starts step 1, and the second finds 1 &gt; 0, resets the counter to 0 and stops
		/// the timer. No restart happens once terminate_ is set.
		/// </summary>
		private void m_autoTimer_Tick(object sender, EventArgs e)
		{
			if (autoCnt_ > numberOfTestSteps_ - 1)
			{
				autoCnt_ = 0;
				autoTimer_.Stop();
				return;
			}
			autoBreak_ = true;
			if (threadCtrl_ != null)
			{
				while (!threadCtrl_.Join(0))
				{
					Application.DoEvents();
				}
				threadCtrl_ = null;
			}
			autoCnt_++;
			autoBreak_ = false;
			if (!terminate_)
			{
				Start();
			}
		}
	}
}

/*
 * Wraps one acquisition-library device behind the host's camera driver interface: it opens and
 * checks the device, picks a destination pixel format, caches the capture buffer layout and bus
 * information, then supports single-image capture. Capture works either synchronously through
 * DigitizeSynchronous or by polling through Begin, ReturnAsyn… and Complete, and both paths leave
 * one locked request in tmpRequest_ for GetImageFrame to copy from. The function objects are
 * created only by InitializeDevice, so Open must succeed before any capture call.
 * lastErrorMessage_ and the log sink carry status text across all these methods.
 */
using System;
using ellevo.impact.acquire;

namespace ellevo.impact.acquire.NeuroCheck6
{
	public class Device
	{
		#region Fields

		/// <summary>
		/// Filled by GetRequestInfo from the capture buffer layout; GetPixelDataType accepts only 1
		/// or 3 and throws for anything else, including 0 before initialization.
		/// </summary>
		private int bytesPerPixel_;
		/// <summary>
		/// Buffer pixel format from the layout; GetColorType maps it and throws for any format it
		/// does not list.
		/// </summary>
		private ellevo.impact.acquire.TImageBufferPixelFormat imageBufferPixelFormat_;
		private int imageWidth_;
		private int imageHeight_;
		private int channelCount_;

		/// <summary>
		/// Scan type, bus type and communication identifier are set by GetDeviceInfo at the end of
		/// InitializeDevice and keep default values until then.
		/// </summary>
		private NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceScanTypeInfo scanTypeInfo_;
		private NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceBusTypeInfo busType_;
		/// <summary>
		/// Open, Reset and GetImageFrame clear this before they run; ClosedError and the open paths
		/// set it.
		/// </summary>
		private string	lastErrorMessage_	= String.Empty;

		/// <summary>
		/// Calls made through WriteLog skip logging when this is null.
		/// </summary>
		private NeuroCheck.BaseTypes.DeviceDriver.INcDeviceEventLogAccess eventLogAccess_;

		/// <summary>
		/// Moves from acquiring to finished once ReturnAsynAcquisitionState sees a request, and to
		/// stopped on Complete or Abort.
		/// </summary>
		private NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceDigitizeAsynchronousStateInfo cameraAcquisitionState_;

		private string communicationIdentifier_;
		private ellevo.impact.acquire.NeuroCheck6.Property.PropertyProviderBase propProviderBase_;

		/// <summary>
		/// Created only in InitializeDevice after a successful open.
		/// </summary>
		private FunctionInterface functionInterface_;
		private ImageRequestControl imageRequestControl_;
		private SystemSettings systemSettings_;
		private Statistics statistics_;

		/// <summary>
		/// Request number and locked request from the last capture, shared by DigitizeSynchronous
		/// or CompleteAsynchronousAcquisition with GetImageFrame; -1 means no request number.
		/// </summary>
		private int tmpRequestNr_ = -1;
		private Request tmpRequest_;
		/// <summary>
		/// Byte count from GetImageSize for the held request, or -1 when it is unknown.
		/// </summary>
		private int tmpImageSize_ = -1;

		/// <summary>
		/// Timeout for the synchronous wait: 50 seconds.
		/// </summary>
		private	const	int	maxWaitTime_ms		= 50000;

		#endregion

		#region Properties

		public string Alias
		{
			get { return alias_; }
		}

		public int TempDeviceId
		{
			get { return tempDeviceId_; }
		}

		public ellevo.impact.acquire.Device mvDevice
		{
			get { return device_; }
		}

		public NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceDigitizeAsynchronousStateInfo CameraAcquisitionState
		{
			get {
				return cameraAcquisitionState_;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Only stores the arguments; the device is not opened here.
		/// </summary>
		public Device( 
			ref NeuroCheck.BaseTypes.DeviceDriver.INcDeviceEventLogAccess pEventLogAccess,
			string alias,
			int		tempDeviceId,
			ref ellevo.impact.acquire.Device pMvDevice )
		{
			this.eventLogAccess_ = pEventLogAccess;
			this.alias_ = alias;
			this.tempDeviceId_ = tempDeviceId;
			this.device_ = pMvDevice;
		}

		/// <summary>
		/// If the device is already open, logs an information message and returns true without
		/// initializing again; a null device returns false through ClosedError; otherwise
		/// InitializeDevice decides the result.
		/// </summary>
		public bool Open()
		{		
			this.lastErrorMessage_ = String.Empty;
			if( device_ == null ){
				return this.ClosedError( "Open()" );
			}
			if( device_.isOpen ){
				this.lastErrorMessage_ = GetType().Name + " Open() | Device(" + device_.serial.readS() + ", " + device_.product.readS() + ") already open.";
				if( this.eventLogAccess_ != null ) {
					this.eventLogAccess_.AddInformation( this, this.lastErrorMessage_ );
				}
				return true;
			}
			return this.InitializeDevice();
		}
		
		/// <summary>
		/// Returns false when there is no device or it is not open; after closing, the reference is
		/// dropped, so later Open or Reset calls report the device as closed.
		/// </summary>
		public bool Close()
		{
			if( this.device_ == null || !this.device_.isOpen )
				return false;

			this.device_.close();
			this.device_ = null;
			return true;
		}

		/// <summary>
		/// Closes an open device, pauses half a second, then reopens it; an exception from open is
		/// stored and rethrown rather than turned into false. InitializeDevice is not run, so the
		/// cached layout and function objects keep their earlier values.
		/// </summary>
		public bool Reset()
		{	
			this.lastErrorMessage_ = String.Empty;
			if( this.device_ == null ) {
				return this.ClosedError( "Reset()" );
			}
			if( this.device_.isOpen ) {
				this.device_.close();
				System.Threading.Thread.Sleep( 500 );
			}

			if( !this.device_.isOpen ){
				try {
					this.device_.open();
				}
				catch( Exception e ){
					this.lastErrorMessage_ = e.Message;
					throw;
				} 
			}

			if( this.device_.isOpen ){
				this.lastErrorMessage_ = GetType().Name + " | Device(" + this.device_.serial.readS() + ", " + this.device_.product.readS() + ") successul opened.";
				if( this.eventLogAccess_ != null ) {
					this.eventLogAccess_.AddInformation( this, this.lastErrorMessage_ );
				}
				return true;
			}
			else
			{
				// Appends to any message already stored instead of replacing it.
				this.lastErrorMessage_ = this.lastErrorMessage_ + GetType().Name + " | Device could not be opened after reset.";
				if( this.eventLogAccess_ != null ) {
					this.eventLogAccess_.AddError( this, this.lastErrorMessage_ );
				}
				return false;

			}
		}

		/// <summary>
		/// Both 1 and 3 bytes per pixel report the byte data type; every other count throws
		/// NotSupportedException.
		/// </summary>
		public NeuroCheck.BaseTypes.DeviceDriver.NcCameraDevicePixelDataTypeInfo GetPixelDataType()
		{
			switch( this.bytesPerPixel_ ) {
				case 1:
					return NeuroCheck.BaseTypes.DeviceDriver.NcCameraDevicePixelDataTypeInfo.pdtByte;
				case 3:
					return NeuroCheck.BaseTypes.DeviceDriver.NcCameraDevicePixelDataTypeInfo.pdtByte;
				default:
					throw new System.NotSupportedException( "The bytes per pixel '" + this.bytesPerPixel_.ToString() + "' is not supported." );
			}
		}

		/// <summary>
		/// The four listed RGB or BGR layouts give RGB, YUV422 packed gives YUV, and Mono8 gives
		/// mono; any other format throws.
		/// </summary>
		public NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceColorTypeInfo GetColorType()
		{
			switch( this.imageBufferPixelFormat_ ) {
		
				case TImageBufferPixelFormat.ibpfRGB888Packed:
				case TImageBufferPixelFormat.ibpfRGBx888Packed:
				case TImageBufferPixelFormat.ibpfRGBx888Planar:
				case TImageBufferPixelFormat.ibpfBGR888Packed:
					return NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceColorTypeInfo.ctRGB;
				case TImageBufferPixelFormat.ibpfYUV422Packed:
					return NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceColorTypeInfo.ctYUV;
				case TImageBufferPixelFormat.ibpfMono8:
					return NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceColorTypeInfo.ctMono;
				default:
					throw new System.NotSupportedException("The pixel format '" + this.imageBufferPixelFormat_.ToString() + "' is not supported.");
			}
		}
		
		public int FrameSizeX()
		{
			return this.imageWidth_;
		}

		public int FrameSizeY()
		{
			return this.imageHeight_;
		}

		public NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceScanTypeInfo GetScanType()
		{
			return this.scanTypeInfo_;
		} 

		public NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceBusTypeInfo GetBusType()
		{
			return this.busType_;
		}

		public string GetCommunicationIdentifier()
		{
			return this.communicationIdentifier_;
		}

		/// <summary>
		/// Unlocks the previous request, queues one request and blocks up to maxWaitTime_ms. A
		/// negative result is a library error code, logged by casting it to the error enum. On
		/// success the request stays locked in tmpRequest_ for GetImageFrame, and the return value
		/// is whatever GetImageSize returns.
		/// </summary>
		public bool DigitizeSynchronous()
		{
			if( this.tmpRequest_ != null )
			{
				this.tmpRequest_.unlock();
				this.tmpRequest_ = null;
			}

			functionInterface_.imageRequestSingle();
			this.tmpRequestNr_ = functionInterface_.imageRequestWaitFor( maxWaitTime_ms );
			if( this.tmpRequestNr_ < 0 )
			{
				this.WriteLog( TStatusText.Error, "DigitizeSynchronous() [" + device_.product.readS() + "] No image within " + maxWaitTime_ms.ToString() + " ms: " + ((TDMR_ERROR)this.tmpRequestNr_).ToString() + "." );
				return false;
			}

			this.tmpRequest_ = this.functionInterface_.getRequest( this.tmpRequestNr_ );
			return GetImageSize( ref this.tmpRequest_, out this.tmpImageSize_ );			
		}

        /// <summary>
        /// The caller's object must be a byte array. The copy length is that array's length, not
        /// the computed image size, so the caller sets the size. Returns false when no request is
        /// held or its result is not OK.
        /// </summary>
        public bool GetImageFrame(ref object objImageFrame)
        {
			this.lastErrorMessage_ = String.Empty;
            if (this.tmpRequest_ != null && this.tmpRequest_.requestResult.read() == TRequestResult.rrOK)
            {
                this.WriteLog(TStatusText.Debug, "GetImageFrame() [" + device_.product.readS() + "] Tmp. RequestNr: " + this.tmpRequest_.number.ToString());
                System.Runtime.InteropServices.Marshal.Copy(this.tmpRequest_.imageData.read(), (byte[])objImageFrame, 0, ((byte[])objImageFrame).Length);
                return true;
            }

            if (this.tmpRequest_ == null)
            {
                this.WriteLog(TStatusText.Error, "GetImageFrame() [" + device_.product.readS() + "] Request [" + this.tmpRequestNr_.ToString() + "] empty.");
                return false;
            }

            if (this.tmpRequest_.requestResult.read() != TRequestResult.rrOK)
            {
                this.WriteLog(TStatusText.Warning, "GetImageFrame() [" + device_.product.readS() + "] Request [" + this.tmpRequestNr_.ToString() + "] corrupted.");
                return false;
            }

            return false;
        }

		/// <summary>
		/// Shows a test dialog bound to the wrapped device and returns true.
		/// </summary>
		public bool GetTestDialog()
		{ 
			welbeRo.acquire.NcDialog.DeviceTestDialog testDialog = new welbeRo.acquire.NcDialog.DeviceTestDialog();
			testDialog.SetDevice( ref this.device_ );
			testDialog.Show(); 
			return true; 
		}
		
		/// <summary>
		/// Queues one request and marks the state as acquiring; ReturnAsynAcquisitionState then
		/// polls for it.
		/// </summary>
		public void BeginAsynchronousAcquisition()
		{
			this.functionInterface_.imageRequestSingle();
			this.cameraAcquisitionState_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasAcquiring;
		}

		/// <summary>
		/// While acquiring, each call waits at most 1 ms. A non-negative request number switches
		/// the state to finished. Every poll overwrites tmpRequestNr_, so a poll that times out
		/// leaves it negative.
		/// </summary>
		public NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceDigitizeAsynchronousStateInfo ReturnAsynAcquisitionState()
		{
			if( this.cameraAcquisitionState_ == NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasAcquiring ) 
			{
				this.tmpRequestNr_ = this.functionInterface_.imageRequestWaitFor(1);
				if( this.tmpRequestNr_ > -1 )
				{
					this.cameraAcquisitionState_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasFinished;
				}
			}
			return this.cameraAcquisitionState_;
		}

		/// <summary>
		/// Unlocks any held request and takes the finished one, if there is one, for GetImageFrame;
		/// unlike DigitizeSynchronous, it does not recompute the image size.
		/// </summary>
		public void CompleteAsynchronousAcquisition()
		{
			if( this.tmpRequest_ != null )
			{
				this.tmpRequest_.unlock();
				this.tmpRequest_ = null;
			}
			// no request number when no image arrived before the acquisition was completed
			this.tmpRequest_ = this.tmpRequestNr_ > -1 ? this.functionInterface_.getRequest( this.tmpRequestNr_ ) : null;
			this.cameraAcquisitionState_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasStopped;
		}

		
		/// <summary>
		/// Resets the library's request queue and marks the state stopped; tmpRequest_ is not
		/// touched.
		/// </summary>
		public void AbortAsynchronousAcquisition()
		{
			this.functionInterface_.imageRequestReset(0);
			this.cameraAcquisitionState_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasStopped;
		}

		/// <summary>
		/// Closes the device if it is open and drops the reference; exceptions from close reach the
		/// caller.
		/// </summary>
		public void Dispose()
		{
			try
			{
				if( this.device_ != null && this.device_.isOpen )
				{
					this.device_.close();
				}

				this.device_ = null;
			}
			catch( System.Exception )
			{
				throw;
			}
		}

		#endregion

		#region Private

		/// <summary>
		/// Steps, in order: reject unknown manufacturers, refuse a device that is already open,
		/// switch to the GenICam layout when possible, open, choose a destination pixel format,
		/// create the function objects, then cache the buffer layout and bus info. GetRequestInfo
		/// needs the function objects created just before it.
		/// </summary>
		private bool InitializeDevice()
		{
			if( device_.manufacturer.isValid )
			{
				string manufacturerName = this.device_.manufacturer.read();
				manufacturerName = manufacturerName.ToLower();

				// The name was lowered first, so the check ignores case; if the manufacturer
				// property is not valid, this check is skipped.
				if( !manufacturerName.Contains( "valrolix" ) && !manufacturerName.Contains( "elnovex" ) )
				{
					lastErrorMessage_ = String.Format( "{0} Open() | Only VALROLIX and Elnovex devices are supported by this interface. Contact the device vendor({1}) for NeuroCheck support for device '{2}({3})'",  this.GetType().Name,
						device_.manufacturer.read(),
						device_.product.read(),
						device_.serial.read()
						);
					if( this.eventLogAccess_ != null ) {
						this.eventLogAccess_.AddError( this, lastErrorMessage_ );
					}
					return false;
				}

			}

			if( device_.isOpen ) 
			{
				this.eventLogAccess_.AddWarning( this, this.GetType().Name + " | [" + device_.serial.readS() + "] " + device_.product.read() + " already open, therefore should be already initilized." );
				return false;
			}

			if( device_.interfaceLayout.isValid ) 
			{
				System.Collections.Generic.List<TDeviceInterfaceLayout> interfaceLayoutList = new System.Collections.Generic.List<TDeviceInterfaceLayout>();
				device_.interfaceLayout.getTranslationDictValues(interfaceLayoutList);
				// Switches to GenICam only when the device offers it and the property is writable;
				// otherwise the current layout stays.
				if(interfaceLayoutList.Contains(TDeviceInterfaceLayout.dilGenICam) && device_.interfaceLayout.isWriteable)
				{
					this.device_.interfaceLayout.write(TDeviceInterfaceLayout.dilGenICam);
				}
			}
			try {
				this.device_.open();
			}
			catch( Exception e ) 
			{
				this.lastErrorMessage_ = GetType().Name + " Open() | " + e.Message;
				if( this.eventLogAccess_ != null ) {
					this.eventLogAccess_.AddError( this, this.lastErrorMessage_ );
				}
				return false;
			}

			this.propProviderBase_ = new ellevo.impact.acquire.NeuroCheck6.Property.PropertyProviderBase( ref device_ );

			// we want mono and color data in the capture buffer (as in former times)
			try {
				ImageDestination imageDestination = new ImageDestination(device_);
				// Mono8, Mono16, RGBx888Planar and Raw are kept as they are. With a non-empty
				// dictionary, any other format becomes RGBx888Planar if that is offered and
				// writable, or else Mono8.
				if (imageDestination.pixelFormat.read() != TImageDestinationPixelFormat.idpfMono8
					&& imageDestination.pixelFormat.read() != TImageDestinationPixelFormat.idpfMono16
					&& imageDestination.pixelFormat.read() != TImageDestinationPixelFormat.idpfRGBx888Planar
					&& imageDestination.pixelFormat.read() != TImageDestinationPixelFormat.idpfRaw
					&& imageDestination.pixelFormat.dictSize != 0)
				{
					for( int index = 0; index < imageDestination.pixelFormat.dictSize; index++ )
					{
						if (imageDestination.pixelFormat.getTranslationDictString(index) == "RGBx888Planar" && imageDestination.pixelFormat.isWriteable)
						{
							imageDestination.pixelFormat.write(TImageDestinationPixelFormat.idpfRGBx888Planar);
						}
					}
					// Reached only when RGBx888Planar could not be set.
					if (imageDestination.pixelFormat.read() != TImageDestinationPixelFormat.idpfRGBx888Planar)
					{
						for( int index = 0; index < imageDestination.pixelFormat.dictSize; index++ )
						{
							if (imageDestination.pixelFormat.getTranslationDictString(index) == "Mono8" && imageDestination.pixelFormat.isWriteable)
							{
								imageDestination.pixelFormat.write(TImageDestinationPixelFormat.idpfMono8);
							}
						}
					}
				}
			}
			catch
			{ 
                // If the destination settings throw, looks up PixelFormat under ImageDestination
                // by name instead. Only integer and 64-bit integer property types let
                // initialization go on; others log an error and return false.
                Component comp;
				if( !propProviderBase_.GetPropertyFromName( "PixelFormat","ImageDestination", out comp ))
				{
					eventLogAccess_.AddError( this, GetType().Name + " | InitializeDevice() \nCould not find ImageDestination -> PixelFormat.\nMethod aborted." );
					return false;
				}

				switch( comp.type )
				{
					case TComponentType.ctPropInt:
						PropertyI pp =(PropertyI)comp;
						int val =  pp.read();
						break;

					case TComponentType.ctPropInt64:
						PropertyI64 p = (PropertyI64)comp;
						int set = (int)p.read();
						break;

					default:
						this.eventLogAccess_.AddError( this, this.GetType().Name + " | InitializeDevice() " + comp.type.ToString() + " not supported." );
						return false; 
				}
			}

			// These objects are bound to the device that is now open.
			functionInterface_ = new FunctionInterface(device_);
			imageRequestControl_ = new ImageRequestControl(device_);
			systemSettings_ = new SystemSettings(device_);
			statistics_ = new Statistics(device_);

			this.GetRequestInfo();
			this.GetDeviceInfo();

			return true;
		}

		/// <summary>
		/// Reads the current capture buffer layout without acquiring an image and caches bytes per
		/// pixel, pixel format, size and channel count for the getters.
		/// </summary>
		public void GetRequestInfo()
		{
			Request pRequest;
			int requestResultNr;
			functionInterface_.getCurrentCaptureBufferLayout( imageRequestControl_, out pRequest, out requestResultNr );
			
			this.bytesPerPixel_ = pRequest.imageBytesPerPixel.read();
			this.imageBufferPixelFormat_ = pRequest.imagePixelFormat.read();
			this.imageWidth_ = pRequest.imageWidth.read();
			this.imageHeight_ = pRequest.imageHeight.read();
			this.channelCount_ = pRequest.imageChannelCount.read();

		}

		/// <summary>
		/// Returns the last ';'-separated token, so 'a;b;c' gives 'c'; returns an empty string when
		/// the property is not valid or is empty.
		/// </summary>
		private static string getLastManufacturerSpecificInformationToken(ellevo.impact.acquire.Device pDev)
		{
			if (pDev.manufacturerSpecificInformation.isValid)
			{
				string msi = pDev.manufacturerSpecificInformation.read();
				if( msi.Length > 0 )
				{
					string[] tokens = msi.Split(new char[] { ';' } );
					return tokens[tokens.Length - 1];
				}
			}
			return "";
		}

		/// <summary>
		/// True only for exactly four '-'-separated parts of lengths 3, 6, 6 and 4. For example,
		/// 'ABC-123456-654321-WXYZ' passes, while a fifth part or a two-character first part fails.
		/// </summary>
		protected static bool manufacturerStringUsesMVFormat(string manufacturerSpecificInformation)
		{
			string[] modelProductAndSerial = manufacturerSpecificInformation.Split(new char[] { '-' } );
			if (modelProductAndSerial.Length == 4 &&
				modelProductAndSerial[0].Length == 3 &&
				modelProductAndSerial[1].Length == 2 * 3 &&
				modelProductAndSerial[2].Length == 2 * 3 &&
				modelProductAndSerial[3].Length == 4
				)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same shape test as manufacturerStringUsesMVFormat, plus the last part must start with
		/// typeSuffix; the suffix 'XAS' matches a last part of 'XAS1'.
		/// </summary>
		protected static bool isSpecificType(string manufacturerSpecificInformation, string typeSuffix)
		{
			string[] modelProductAndSerial = manufacturerSpecificInformation.Split(new char[] { '-' });
			if( modelProductAndSerial.Length == 4 &&
				modelProductAndSerial[0].Length == 3 &&
				modelProductAndSerial[1].Length == 2 * 3 &&
				modelProductAndSerial[2].Length == 2 * 3 &&
				modelProductAndSerial[3].Length == 4 &&
				modelProductAndSerial[3].StartsWith(typeSuffix))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Matches a token that starts with 'X' and contains '9XAS1', or a well-formed token of
		/// type 'XAS' whose first part starts with 'GX'.
		/// </summary>
		private static bool isBlueCOUGAR_X_XAS(ellevo.impact.acquire.Device pDev)
		{
			string msi = getLastManufacturerSpecificInformationToken(pDev);
			if (msi.StartsWith("X") &&
					msi.Contains("9XAS1"))
			{
				return true;
			}
			else if (isSpecificType(msi, "XAS"))
			{
				string tmp = getFirstStringInProductID(msi);
				return tmp.StartsWith("GX");
			}
			return false;
		}

		/// <summary>
		/// Any well-formed 'XAS' token matches here with no first-part test, so GX tokens would
		/// match too; GetDeviceInfo therefore runs isBlueCOUGAR_X_XAS first.
		/// </summary>
		private static bool isBlueFOX3_XAS(ellevo.impact.acquire.Device pDev)
		{
			string msi = getLastManufacturerSpecificInformationToken(pDev);
			if (msi.StartsWith("2") &&
				msi.Contains("9XAS1"))
			{
				return true;
			}
			else if (isSpecificType(msi, "XAS"))
			{
				return true;
			}
			return false;
		}



		/// <summary>
		/// The two token checks come first and return early on a match. Otherwise, a well-formed
		/// token whose first part starts with 'GX' sets Ethernet info, but the family switch still
		/// runs afterwards and can overwrite it. Unknown families get 'Not Supported'.
		/// </summary>
		private void GetDeviceInfo()
		{
			if (isBlueCOUGAR_X_XAS(this.device_))
			{
				this.GetDeviceInfoGEV();
				return;
			}
			else if (isBlueFOX3_XAS(this.device_))
			{
				this.GetDeviceInfoUSB();
				return;
			}
			string tmp = getLastManufacturerSpecificInformationToken(this.device_);
			if (manufacturerStringUsesMVFormat(tmp))
			{
				string deviceID = getFirstStringInProductID(tmp);
				if (deviceID.StartsWith("GX"))
				{
					this.GetDeviceInfoGEV();
				}
			}
			switch (this.device_.family.read())
			{
				case "mvBlueFOX":
				case "mvBlueFOX3":
					this.GetDeviceInfoUSB();
					break;
				case "mvBlueCOUGAR":
					this.GetDeviceInfoGEV();
					break;
				case "mvVirtualDevice":
					this.scanTypeInfo_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceScanTypeInfo.stNotAvailable;
					this.busType_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceBusTypeInfo.btUnknown;
					this.communicationIdentifier_ = "Virtual";
					break;
				default:
					this.scanTypeInfo_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceScanTypeInfo.stNotAvailable;
					this.busType_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceBusTypeInfo.btUnknown;
					this.communicationIdentifier_ = "Not Supported";
					break;
			}
		}

		/// <summary>
		/// USB devices get no communication identifier.
		/// </summary>
		private void GetDeviceInfoUSB()
		{
			this.scanTypeInfo_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceScanTypeInfo.stNotAvailable;
			this.busType_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceBusTypeInfo.btUSB;
			this.communicationIdentifier_ = "Not Supported";
		}

		/// <summary>
		/// Binds the GevCurrentIPAddress setting; when it is valid its string form becomes the
		/// identifier, otherwise the interface layout is reported.
		/// </summary>
		private void GetDeviceInfoGEV()
		{
			this.scanTypeInfo_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceScanTypeInfo.stNotAvailable;
			this.busType_ = NeuroCheck.BaseTypes.DeviceDriver.NcCameraDeviceBusTypeInfo.btEthernet;
			
			DeviceComponentLocator locator = new DeviceComponentLocator( this.device_, TDeviceListType.dltSetting );
			PropertyI64 ip = new PropertyI64();
			
			locator.bindComponent( ip, "GevCurrentIPAddress" );
			
			if( ip.isValid ) {
				this.communicationIdentifier_ = ip.readS();
			} else {
				this.communicationIdentifier_ = "Not Supported: Interface = " + this.device_.interfaceLayout.readS();
			}
		}

		/// <summary>
		/// Returns the first part when there are exactly four parts and the first has three
		/// characters, so 'GX1-...' gives 'GX1'; otherwise it returns an empty string, which fails
		/// every StartsWith check used here.
		/// </summary>
		protected static string getFirstStringInProductID( string manufacturerSpecificInformation )
		{
			string[] modelProductAndSerial = manufacturerSpecificInformation.Split( new char[] { '-' } );
			if( modelProductAndSerial.Length == 4 &&
				modelProductAndSerial[0].Length == 3 )
			{
				return modelProductAndSerial[0];
			}
			return "";
		}

		/// <summary>
		/// Size is height times width times channel count; Mono8 at 640 by 480 with one channel
		/// gives 307200. Only Mono8 and RGBx888Planar are accepted. Any exception is logged under
		/// the DigitizeSynchronous name and yields false with imageSize set to -1.
		/// </summary>
		private bool GetImageSize(ref Request req, out int imageSize) 
		{
			try
			{
				switch (req.imagePixelFormat.read())
				{
					case TImageBufferPixelFormat.ibpfMono8:
						imageSize = req.imageHeight.read() * req.imageWidth.read() * req.imageChannelCount.read();
						break;
					case TImageBufferPixelFormat.ibpfRGBx888Planar:
						imageSize = req.imageHeight.read() * req.imageWidth.read() * req.imageChannelCount.read();
						break;

					default:
						throw new System.NotSupportedException(string.Format("The pixel format \"{0}\" of request {1} is not supported(Request result: {2}).", req.imagePixelFormat.readS(), req.number, req.requestResult.readS()));
				}
			}
			catch (Exception e)
			{
				if (this.eventLogAccess_ != null)
				{
					this.eventLogAccess_.AddError(this, GetType().Name + " DigitizeSynchronous() | " + e.Message);
				}
				imageSize = -1;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets and logs the message as an error and returns false, so callers can return its
		/// result directly.
		/// </summary>
		private bool ClosedError( string method )
		{
			this.lastErrorMessage_ = GetType().Name + " " + method + " | Device(" + this.alias_ + ") already closed.";
			this.WriteLog( TStatusText.Error, this.lastErrorMessage_ );
			return false;
		}

		/// <summary>
		/// Silent and Debug write nothing, and nothing is written without a log sink.
		/// </summary>
		private void WriteLog( TStatusText status, string text )
		{
			if( this.eventLogAccess_ != null )
			{
				if( status != TStatusText.Silent )
				{
					switch( status )
					{
						case TStatusText.Error:
							this.eventLogAccess_.AddError( this, text );
							break;

						case TStatusText.Info:
							this.eventLogAccess_.AddInformation( this, text );
							break;
						
						case TStatusText.Warning:
							this.eventLogAccess_.AddWarning( this, text );
							break;
					
						case TStatusText.Debug:
							break;
					}
				}
			}
		}

		/// <summary>
		/// alias_ and tempDeviceId_ are set only in the constructor; Close and Dispose set device_
		/// to null.
		/// </summary>
		private String	alias_;
		private int tempDeviceId_;
		private ellevo.impact.acquire.Device device_;
		#endregion

	}
}

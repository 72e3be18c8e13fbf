using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Text;

namespace ellevo.impact.acquire {
    //-----------------------------------------------------------------------------
    // begin of file - header/interface section
    //-----------------------------------------------------------------------------
    /// <summary>
    /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span>
    /// Brief description not available... - <font color="#CCFFCC"><span class="OpenAPIGeneratorBriefHighLightText">future extension or internal use only</span></font>
    /// </p>
    /// <p>Class that encapsulates several <a href="CameraSettingsBlueFOX.html#3.7.0.0">CameraSettingsBlueFOX</a> functions in a separate object</p>
    /// <p>Class that encapsulates several <a href="CameraSettingsBlueFOX.html#3.7.0.0">CameraSettingsBlueFOX</a> functions in a separate object and is class that encapsulates the device specific HDR settings.</p>
    /// </summary>
    public sealed class CameraSettingsBlueFOX : CameraSettingsBlueDevice
    {
        // generic properties
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Selects an offset auto calibration mode.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TAutoOffsetCalibration> offsetAutoCalibration = new EnumPropertyI<TAutoOffsetCalibration>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Offset black level in percent.</font></p>
        /// </summary>
        public readonly PropertyI offsetBlackLevel_pc = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Offset correction in percent.</font></p>
        /// </summary>
        public readonly PropertyF offsetCorrection_pc = new PropertyF();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">(Read-Only) Offset black level in percent.</font></p>
        /// </summary>
        public readonly PropertyI offsetAutoBlackLevel = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Selects an auto offset black level mode with different speed.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TBlueFOXOffsetAutoBlackSpeed> offsetAutoBlackSpeed = new EnumPropertyI<TBlueFOXOffsetAutoBlackSpeed>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Blind zone between two consecutive lines.</font></p>
        /// </summary>
        public readonly PropertyI lineDelay_clk = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Device specific advanced options.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TDeviceAdvancedOptions> advancedOptions = new EnumPropertyI<TDeviceAdvancedOptions>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Delay from the end of the expose process to the start of the flash output.</font></p>
        /// </summary>
        public readonly PropertyI flashToExposeDelay_us = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Start of integration, when flash begins to glow.</font></p>
        /// </summary>
        public readonly PropertyI exposeToFlashDelay_us = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Set the input or output signal and its trigger edge to define how your component controls flash.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraFlashMode> flashMode = new EnumPropertyI<TCameraFlashMode>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Flash mode.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraFlashType> flashType = new EnumPropertyI<TCameraFlashType>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Selects the shutter mode of the camera.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraShutterMode> shutterMode = new EnumPropertyI<TCameraShutterMode>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Defines the working mode of the camera's input.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraTriggerSource> triggerSource = new EnumPropertyI<TCameraTriggerSource>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Defines the sensor timing mode of the camera.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TBlueFOXSensorTiming> sensorTimingMode = new EnumPropertyI<TBlueFOXSensorTiming>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Invert the image horizontally by mirroring the pixels.</font></p>
        /// </summary>
        public readonly PropertyIBoolean reverseX = new PropertyIBoolean();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Invert the image vertically by mirroring the pixels.</font></p>
        /// </summary>
        public readonly PropertyIBoolean reverseY = new PropertyIBoolean();

        public CameraSettingsBlueFOX(Device device) : this(device, "Base")
        {
        }

        public CameraSettingsBlueFOX(Device device, String settingName) : base(device, settingName)
        {
            ComponentLocator locator = new ComponentLocator(hObj_);
            // common properties
            locator.bindComponent(this.offsetAutoCalibration, "OffsetAutoCalibration");
            locator.bindComponent(this.offsetBlackLevel_pc, "OffsetBlackLevel_pc");
            locator.bindComponent(this.offsetCorrection_pc, "OffsetCorrection_pc");
            locator.bindComponent(this.offsetAutoBlackLevel, "OffsetAutoBlackLevel");
            locator.bindComponent(this.offsetAutoBlackSpeed, "OffsetAutoBlackSpeed");
            locator.bindComponent(this.lineDelay_clk, "LineDelay_clk");
            locator.bindComponent(this.advancedOptions, "AdvancedOptions");
            locator.bindComponent(this.flashToExposeDelay_us, "FlashToExposeDelay_us");
            locator.bindComponent(this.exposeToFlashDelay_us, "ExposeToFlashDelay_us");
            locator.bindComponent(this.flashMode, "FlashMode");
            locator.bindComponent(this.flashType, "FlashType");
            locator.bindComponent(this.shutterMode, "ShutterMode");
            locator.bindComponent(this.triggerSource, "TriggerSource");
            locator.bindComponent(this.sensorTimingMode, "SensorTimingMode");
            locator.bindComponent(this.reverseX, "ReverseX");
            locator.bindComponent(this.reverseY, "ReverseY");

            HDRControl_ = new HDRControl(hObj_);
        }

        /// <summary>
        /// <p class="DriverAPIBrief"><span class='DriverAPIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Provides access to device specific HDR settings in an object that facilitates handling.</p>
        /// <p>This function can be used to optain control over device specific HDR settings in an object that facilitates the handling of these settings. For further information and code examples, please
        /// see the &quot;HDR_UserData&quot; example.</p>
        /// </summary>
        /// <returns>
        /// <p>An object, which lets you control device specific HDR settings for the selected device.</p>
        /// </returns>
        /// <since>
        /// <p class="versionlabel"><span class="version">introduced with: </span><span class="version-content">welbeRo Acquire 2.16.1</span></p>
        /// </since>
        public HDRControl getHDRControl()
        {
            return HDRControl_;
        }

        private readonly HDRControl HDRControl_;
    }

    /// <summary>
    /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span>
    /// Brief description not available...
    /// - <font color="#FFCCCC"><span class="OpenAPIGeneratorBriefHighLightText">WARNING: This class is obsolete</span></font>
    /// </p>
    /// </summary>
    [Obsolete("This class is obsolete! Frame grabber boards will soon not be supported by this SDK anymore!", false)]
    public sealed class CameraSettingsFrameGrabber : CameraSettingsBase
    {
        // generic properties
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">The type of the camera.</font></p>
        /// </summary>
        public readonly PropertyI type = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Mode affecting the size of the captured image.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraAoiMode> aoiMode = new EnumPropertyI<TCameraAoiMode>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Gain to adjust the output of the camera.</font></p>
        /// </summary>
        public readonly PropertyF gain_dB = new PropertyF();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Black level to adjust the output of the camera.</font></p>
        /// </summary>
        public readonly PropertyI offset_mV = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Controls the scan clock for analog input boards.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TScanClock> scanClock = new EnumPropertyI<TScanClock>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Mode affecting the behavior how images are triggered.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TDeviceTriggerMode> triggerMode = new EnumPropertyI<TDeviceTriggerMode>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Period of the software trigger in [ms].</font></p>
        /// </summary>
        public readonly PropertyI softwareTriggerPeriod_ms = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Specifies the baudrate of the serial port of the camera.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraSerialPortBaudRate> serialPortBaudrate = new EnumPropertyI<TCameraSerialPortBaudRate>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Specifies the interlacing behaviour of a camera.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TInterlacedMode> interlacedMode = new EnumPropertyI<TInterlacedMode>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">This property retrieves/sets the acquisition field.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TAcquisitionField> acquisitionField = new EnumPropertyI<TAcquisitionField>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Mode to set load parameters from EEPROM.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TDeviceScanRateMode> scanRateMode = new EnumPropertyI<TDeviceScanRateMode>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Scan rate in [kHz].</font></p>
        /// </summary>
        public readonly PropertyI scanRate_kHz = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Luminance in percent.</font></p>
        /// </summary>
        public readonly PropertyI luminance_pc = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Saturation in percent.</font></p>
        /// </summary>
        public readonly PropertyI saturation_pc = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Hue in percent.</font></p>
        /// </summary>
        public readonly PropertyI hue_pc = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Contrast in percent.</font></p>
        /// </summary>
        public readonly PropertyI contrast_pc = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Controls which LineId is send. With every acquired image the LineId counts up by one till its limit, then it wraps around. LineId is sent as metadata as LineCnt field for grabber boards.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TLineCounter> lineCounter = new EnumPropertyI<TLineCounter>();

        public CameraSettingsFrameGrabber(Device device) : this(device, "Base")
        {
        }

        public CameraSettingsFrameGrabber(Device device, String settingName) : base(device, settingName)
        {
            ComponentLocator locator = new ComponentLocator(hObj_);
            // generic properties
            locator.bindComponent(this.type, "Type");
            locator.bindComponent(this.aoiMode, "AoiMode");
            locator.bindComponent(this.gain_dB, "Gain_dB");
            locator.bindComponent(this.offset_mV, "Offset_mV");
            locator.bindComponent(this.scanClock, "ScanClock");
            locator.bindComponent(this.triggerMode, "TriggerMode");
            locator.bindComponent(this.softwareTriggerPeriod_ms, "SoftwareTriggerPeriod_ms");
            locator.bindComponent(this.serialPortBaudrate, "SerialPortBaudRate");
            locator.bindComponent(this.interlacedMode, "InterlacedMode");
            locator.bindComponent(this.acquisitionField, "AcquisitionField");
            locator.bindComponent(this.scanRateMode, "ScanRateMode");
            locator.bindComponent(this.scanRate_kHz, "ScanRate_kHz");
            locator.bindComponent(this.luminance_pc, "Luminance_pc");
            locator.bindComponent(this.saturation_pc, "Saturation_pc");
            locator.bindComponent(this.hue_pc, "Hue_pc");
            locator.bindComponent(this.contrast_pc, "Contrast_pc");
            locator.bindComponent(this.lineCounter, "LineCounter");

            // binding lists
            if (locator.findComponent("TriggerControls") != -1)
            {
                locator.bindSearchBase(locator.searchbase_id, "TriggerControls");
                foreach (int idx in new ComponentList(locator.searchbase_id))
                {
                    triggerControls_.Add(new TriggerControl(idx));
                }
            }
        }

        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p> </summary>
        public TriggerControl triggerControl(int nr)
        {
            return triggerControls_[nr];
        }

        public TriggerControl triggerControl(string name)
        {
            foreach (TriggerControl tc in triggerControls_)
            {
                if (tc.description == name)
                {
                    return tc;
                }
            }
            throw new ArgumentException("No TriggerControl with name '" + name + "'");
        }

        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public int triggerControlCount { get { return triggerControls_.Count; } }

        private readonly List<TriggerControl> triggerControls_ = new List<TriggerControl>();
    }

    /// <summary>
    /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span>
    /// Takes a virtual device setting container object, that controls settings of the virtual generator device.
    /// </p>
    /// </summary>
    public sealed class CameraSettingsVirtualDevice : CameraSettingsBase
    {
        // virtual device specific general properties.
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Number of parts the internal image buffers are split into.</p>
        /// <p>With this property the number of parts the internal image buffers (Raw, Rgb_888_Planar and HalfScale) are split into can be specified.
        /// By default the whole image will be copied into the internal image buffers. Dividing this buffer into several smaller parts is e.g. required
        /// when the main application processing the images accesses both parts of the buffers in parallel, so serialization may be necessary.</p>
        /// </summary>
        public readonly PropertyI bufferPartCount = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Selects the AOI simulation mode of the virtual device.</p>
        /// <p>This property controls the AOI size of the virtual generator device. Defining <i>FullSensor</i> will select the maximum resolution possible, <i>TestSensor</i> will create a test image
        /// covering the whole image even in VGA resolution, etc.</p>
        /// </summary>
        public readonly EnumPropertyI<TCameraAoiMode> aoiMode = new EnumPropertyI<TCameraAoiMode>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Gain to be applied to the virtual device.</p>
        /// <p>Not used in this device!</p>
        /// </summary>
        public readonly PropertyF gain_dB = new PropertyF();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Controls sensor response of the virtual device.</p>
        /// <p>This property controls different ways the virtual device simulates a respective result. Possible values are:</p>
        /// <span class='HighLightText0'>ttmLinearIncrement : </span><p>Every attempt to acquire an image will increment a simTestValue one higher   (default)</p>
        /// <span class='HighLightText0'>ttmLinearDecrement : </span><p>Every attempt to acquire an image will increment a simTestValue one lower.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementLeftRightPattern : </span><p>The test image will be heavily degraded in the left part of the image and undamaged to the right, will increase as the correction counter is increased.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementRightLeftPattern : </span><p>The test image will be heavily degraded in the right part of the image and undamaged to the left, will increase as the correction counter is decreased.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementTopDownPattern : </span><p>The test image will be heavily degraded in the upper part of the image and undamaged to the bottom, will increase as the correction counter is increased.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementBottomUpPattern : </span><p>The test image will be heavily degraded in the lower part of the image and undamaged to the top, will increase as the correction counter is increased.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementWithPartialPartTransferFailure : </span><p>Every attempt to acquire an image will increment a channel test value, but the channel is aborted before it is finished.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementWithExposureTrigger : </span><p>Pictures are acquired at expose time controlled by TriggerSource.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementWithPWMTrigger : </span><p>Pictures are acquired depending on incoming PWM trigger signals. Only relevant for HIGH and LOW TriggerSource.</p>
        /// <span class='HighLightText0'>ttmLinearIncrementWithExposureTriggerAndPWM : </span><p>Pictures are acquired at expose time controlled by TriggerSource and depending on incoming PWM trigger signals. Only relevant for HIGH and LOW TriggerSource.</p>
        /// </summary>
        public readonly EnumPropertyI<TVirtualDeviceTestMode> testMode = new EnumPropertyI<TVirtualDeviceTestMode>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Bit depth of the data that will be created.</p>
        /// <p>This property controls the bit depth of the data that will be created. If set to 0 data in the bit depth of the currently used pixel format will be
        /// generated. Setting this property to other valid values (for example setting it to 10 will generate data in the bit range [0, 1023])
        /// results in some extra processing to reshape the data into this new bit depth. Be aware that for this to work the value of this property
        /// has to be a valid one, i.e. it has to be in [m,M] where m has to be the smallest bit depth supported by TDMR, and M has to be the current bit depth of the currently used pixel format.
        /// Other values will be ignored.</p>
        /// </summary>
        public readonly PropertyI channelBitDepth = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Index of the 'hidden'/'virtual' image that gets transferred, but not 'visible' to external applications.</p>
        /// <p>Imitating a 'real' hardware device this function can be used to simulate the DMA transfer in cases the acquired
        /// image's width is not aligned to a 128 byte boundary. See also function <a href="TDMR_Function.html#2.13.7.0">paddingX</a>.</p>
        /// </summary>
        public readonly PropertyI paddingX = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Defines the type of geometric transformation that will be done by software after the data has been acquired for the X-direction.</p>
        /// <p>Possible values are:</p>
        /// <span class='HighLightText0'>tcxgLinear : </span><p>No further actions</p>
        /// <span class='HighLightText0'>tcxgReorderedCubic : </span><p>Colors of neighboring pixels or Bayer color filters are swapped</p>
        /// <span class='HighLightText0'>tcxgReverseX : </span><p>The picture is reversed along the X-direction (vertical reflection)</p>
        /// <span class='HighLightText0'>tcxgReorderedCubicReverseX : </span><p>Colors of neighboring pixels or Bayer color filters are swapped and the picture is reversed along the X-direction</p>
        /// </summary>
        public readonly EnumPropertyI<TCameraTapsXGeometry> tapsXGeometry = new EnumPropertyI<TCameraTapsXGeometry>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Defines the type of geometric transformation that will be done by software after the data has been acquired for the Y-direction.</p>
        /// <p>Possible values are:</p>
        /// <span class='HighLightText0'>tcygLinear : </span><p>No further actions</p>
        /// <span class='HighLightText0'>tcygReverseY : </span><p>The picture is reversed along the Y-direction (horizontal reflection)</p>
        /// </summary>
        public readonly EnumPropertyI<TCameraTapsYGeometry> tapsYGeometry = new EnumPropertyI<TCameraTapsYGeometry>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Time in [us] the virtual device introduces after an image has been acquired until the images gets delivered to the user application.</p>
        /// <p>This time accounts for the simulated time needed in image capture and transfer to system memory.</p>
        /// </summary>
        public readonly PropertyI frameDelay_us = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Path to the image directory to load the images from, when simulating a virtual camera.</p>
        /// <p>If a path name is found in this property, all images of identical type and dimension will be loaded into memory and will be copied to the image acquisition buffer
        /// when an image is request instead of creating a synthetic image. The images found will stay in memory until the device is reset or closed. In addition to the efficient usage of
        /// memory this also means that changes to the folder will be visible for the first 'acquisition' only. Then the memorized images will be displayed.</p>
        /// </summary>
        public readonly PropertyS imageDirectory = new PropertyS();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Can be used to specify the type of images that get delivered in ttmLinearIncrementFromFile mode.</p>
        /// <p>When this property is left on 'itAll' all images in the folder defined via <a href="welbeRo_CPP_CameraSettingsVirtualDevice_cs__imageDirectory.html">imageDirectory</a> will be memorized (if the corresponding value is
        /// not equal to an empty string) and <a href="welbeRo_CPP_CameraSettingsVirtualDevice_cs__testMode.html">testMode</a> can be switched to ttmLinearIncrementFromFile for image simulation. Please note
        /// that in this case e.g. all RGB, YUV422 and YUV411 images must have identical dimensions to a RGB image, all grayscale images must have identical dimension to a grayscale image etc.</p>
        /// <p>Images will be memorized in the same manner as they're organized on the disk in order to reduce runtime overhead. This property offers an efficient way to
        /// e.g. filter out the images to generate for the user by specifying only one type of image.</p>
        /// </summary>
        public readonly EnumPropertyI<TVirtualDeviceImageType> imageType = new EnumPropertyI<TVirtualDeviceImageType>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Defines the RGB composition of the different colors of the image generated by the virtual generator device or loaded from an external file.</p>
        /// <p>This defines the color of the first picture element of the image.</p>
        /// </summary>
        public readonly EnumPropertyI<TBayerMosaicParity> bayerMosaicParity = new EnumPropertyI<TBayerMosaicParity>();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Defines the width of the color bars in a test image.</p>
        /// <p>In multiple places of welbeRo Acquire a test image, that is drawn in software instead of being grabbed from a sensor, can be requested. This property can be used
        /// to control the width of the colored bars in this test image.</p>
        /// </summary>
        public readonly PropertyI testImageBarWidth = new PropertyI();
        /// <summary>
        /// <p class="APIBrief"><span class='APIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Sets the user data information for the device.</p>
        /// <p>Sets the user data information as 'user' meta data. This data can later be accessed by using the <a href="Method.html">Method</a> <i>Functions.
        /// generalCaptureDescriptor.getStr</i> with the name <i>UserData</i>.
        /// </p>
        /// </summary>
        public readonly PropertyS userData = new PropertyS();

        public CameraSettingsVirtualDevice(Device device) : this(device, "Base")
        {
        }


        public CameraSettingsVirtualDevice(Device device, String settingName) : base(device, settingName)
        {
            ComponentLocator locator = new ComponentLocator(hObj_);
            locator.bindComponent(this.bufferPartCount, "BufferPartCount");
            locator.bindComponent(this.aoiMode, "AoiMode");
            locator.bindComponent(this.gain_dB, "Gain_dB");
            locator.bindComponent(this.testMode, "TestMode");
            locator.bindComponent(this.channelBitDepth, "ChannelBitDepth");
            locator.bindComponent(this.paddingX, "PaddingX");
            locator.bindComponent(this.tapsXGeometry, "TapsXGeometry");
            locator.bindComponent(this.tapsYGeometry, "TapsYGeometry");
            locator.bindComponent(this.frameDelay_us, "FrameDelay_us");
            locator.bindComponent(this.imageDirectory, "ImageDirectory");
            locator.bindComponent(this.imageType, "ImageType");
            locator.bindComponent(this.bayerMosaicParity, "BayerMosaicParity");
            locator.bindComponent(this.testImageBarWidth, "TestImageBarWidth");
            locator.bindComponent(this.userData, "UserData");
        }
    }

    /// <summary>
    /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
    /// <p>
    /// A generic class, that servers as a base for other classes, that model specific
    /// components.
    /// </p>
    /// <p>
    /// <div class="versionRemark">
    /// <p class="versionlabel"><span class="version">introduced with: </span><span class="version-content">3.0.0.0</span></p></div>
    /// </p>
    /// </summary>
    public class Component : ComponentAccess
    {
        // the default size for a string buffer
        internal const int DEFAULT_STRING_SIZE_LIMIT = 8192;
        // the factor used to extend a string buffer that was too small
        internal const int BUFFER_INCREMENT_FACTOR = 6;

        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetNextSibling")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetNextSibling(int hObj, int* pNextSibling);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetFirstSibling")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetFirstSibling(int hObj, int* pFirstSibling);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetLastSibling")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetLastSibling(int hObj, int* pLastSibling);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetFirstChild")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetFirstChild(int hObj, int* pFirstChild);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetParent")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetParent(int hObj, int* pParent);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_CheckHandle")]
        private static extern TPROPHANDLING_ERROR OBJ_CheckHandle(int hObj, THandleCheckMode mode);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetFlags")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetFlags(int hObj, TComponentFlag* pFlags);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetFlagsS")]
        private static extern TPROPHANDLING_ERROR OBJ_GetFlagsS(int hProp, string separator, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetVisibility")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetVisibility(int hObj, TComponentVisibility* pVisibility);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_VisibilityToString")]
        private static extern TPROPHANDLING_ERROR OBJ_VisibilityToString(TComponentVisibility visibility, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetVisibilityS")]
        private static extern TPROPHANDLING_ERROR OBJ_GetVisibilityS(int hProp, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetRepresentation")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetRepresentation(int hObj, TComponentRepresentation* pRepresentation);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_RepresentationToString")]
        private static extern TPROPHANDLING_ERROR OBJ_RepresentationToString(TComponentRepresentation representation, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetRepresentationS")]
        private static extern TPROPHANDLING_ERROR OBJ_GetRepresentationS(int hProp, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetTypeS")]
        private static extern TPROPHANDLING_ERROR OBJ_GetTypeS(int hProp, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_IsDefault")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_IsDefault(int hObj, int* pResult);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_RestoreDefault")]
        private static extern TPROPHANDLING_ERROR OBJ_RestoreDefault(int hObj);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetSelectedFeatures")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetSelectedFeatures(int hObj, int index, int* pFeatures, UIntPtr pFeatureCount);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetSelectingFeatures")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetSelectingFeatures(int hObj, int index, int* pFeatures, UIntPtr pFeatureCount);

        // used to set private properties in derived classes
        internal void setHandle(int hObj)
        {
            hObj_ = hObj;
        }

        // base for iterator 'properties'
        private class IttTarget
        {
            public IttTarget(string n, GetItt f)
            {
                name = n;
                func = f;
            }

            public readonly string name;
            public readonly unsafe GetItt func;

            public unsafe delegate TPROPHANDLING_ERROR GetItt(int hObj, int* pInt);
        }

        private static class target
        {
            public static readonly unsafe IttTarget firstSibling = new IttTarget("FirstSibling", OBJ_GetFirstSibling);
            public static readonly unsafe IttTarget nextSibling = new IttTarget("NextSibling", OBJ_GetNextSibling);
            public static readonly unsafe IttTarget lastSibling = new IttTarget("LastSibling", OBJ_GetLastSibling);
            public static readonly unsafe IttTarget firstChild = new IttTarget("FirstChild", OBJ_GetFirstChild);
            public static readonly unsafe IttTarget parent = new IttTarget("Parent", OBJ_GetParent);
        }

        // goto the appropriate component
        private Component goTo(IttTarget iterator)
        {
            int target;
            unsafe
            {
                TPROPHANDLING_ERROR result = iterator.func(hObj, &target);
            }
            return factory(target);
        }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component(int hObj) : base(hObj)
        {
            // nothing to do
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component() { } // this constructor is for internal use only

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public static Component operator ++ (Component ci)
        {
            return ci.nextSibling;
        }

        // a factory for components.
        public static Component factory(int hObj)
        {
            // check handle
            if (OBJ_CheckHandle(hObj, THandleCheckMode.hcmFull) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                return new Component();

            // create object
            switch (ComponentTypeExtension.getType(hObj))
            {
                case TComponentType.ctList:
                    return new ComponentList(hObj);
                case TComponentType.ctMeth:
                    return new Method(hObj);
                case TComponentType.ctPropInt:
                    return new PropertyI(hObj);
                case TComponentType.ctPropInt64:
                    return new PropertyI64(hObj);
                case TComponentType.ctPropFloat:
                    return new PropertyF(hObj);
                case TComponentType.ctPropString:
                    return new PropertyS(hObj);
                case TComponentType.ctPropPtr:
                    return new PropertyPtr(hObj);
                default:
                    Component temp = new Component(hObj);
                    throw new System.ArgumentException(String.Format("Internal Error: Unhandled component type {0} detected at component {1}", temp.type.ToString(), temp.name));
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p>
        /// Returns the flags as a human readable string
        /// </p>
        /// </summary>
        public string flagsAsString()
        {
            return flagsAsString(" | ");
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p>
        /// Returns the flags as a human readable string and separated them a user defined separator.
        /// </p>
        /// </summary>
        public string flagsAsString(string separator)
        {
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            TPROPHANDLING_ERROR result;
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            while ((result = OBJ_GetFlagsS(hObj_, separator, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
            return str.ToString();
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component restoreDefault()
        {
            TPROPHANDLING_ERROR result;
            if ((result = OBJ_RestoreDefault(hObj_)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
            return this;
        }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p>
        /// There are two different uses:
        ///
        /// 1. An array of accessible properties
        ///
        /// 2. An enumeration of one selected property
        /// </p>
        /// <p>
        /// </p>
        /// <b>Example for an array of accessible properties:</b>
        /// <p>
        /// <pre>
        /// // If a list of component uses a controller component, then this
        /// // list has a list of accessible prperties
        /// List_HWP
        ///   Controller: Controller
        ///
        /// // This is the controller property, which holds an array of
        /// // accessible properties
        /// Controller: List_HWP
        ///   SelectedFeature: 0
        ///   AccessibleFeature[0]: DigitalInput
        ///   AccessibleFeature[1]: Counter
        ///
        /// // Here you can acces the accessible properties with name and index via
        /// // SelectedFeature
        /// </pre>
        /// </p>
        /// <p>
        /// </p>
        /// <b> Example for an selected property:</b>
        /// <p>
        /// <pre>
        /// // This is the list, that represents the enumeration values.
        /// DigitalInput_Polarity
        ///   Controller: DigitalInput
        ///
        /// // This is you enumeration description with value name and value
        /// DigitalInput_Polarity
        ///   SelectFeature: 1
        ///   SelectingFeature[0]: Normal
        ///   SelectingFeature[1]: Inverted
        ///
        /// // Now, the enumeration value is selected by using Component.selectedFeature(int idx)
        ///
        /// // Here you can change the controller property
        /// DigitalInput
        ///   Polarity: Inverted
        ///
        /// // Now the Polarity is expected to be inverted
        /// </pre>
        /// </p>
        /// </summary>
        public Component selectedFeature(int index)
        {
            int feature;
            TPROPHANDLING_ERROR result;
            unsafe
            {
                ulong count = 1;
                UIntPtr size = new UIntPtr(&count);
                if ((result = OBJ_GetSelectedFeatures(hObj, index, &feature, size)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
            }
            return factory(feature);
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p>
        /// There are two different uses:
        ///
        /// 1. An array of accessible properties
        ///
        /// 2. An enumeration of one selected property
        /// </p>
        /// <p>
        /// </p>
        /// <b>Example for an array of accessible properties:</b>
        /// <p>
        /// <pre>
        /// // If a list of component uses a controller component, then this
        /// // list has a list of accessible prperties
        /// List_HWP
        ///   Controller: Controller
        ///
        /// // This is the controller property, which holds an array of
        /// // accessible properties
        /// Controller: List_HWP
        ///   SelectedFeature: 0
        ///   AccessibleFeature[0]: DigitalInput
        ///   AccessibleFeature[1]: Counter
        ///
        /// // Here you can acces the accessible properties with name and index via
        /// // SelectedFeature
        /// </pre>
        /// </p>
        /// <p>
        /// </p>
        /// <b> Example for an selected property:</b>
        /// <p>
        /// <pre>
        /// // This is the list, that represents the enumeration values.
        /// DigitalInput_Polarity
        ///   Controller: DigitalInput
        ///
        /// // This is you enumeration description with value name and value
        /// DigitalInput_Polarity
        ///   SelectFeature: 1
        ///   SelectingFeature[0]: Normal
        ///   SelectingFeature[1]: Inverted
        ///
        /// // Now, the enumeration value is selected by using Component.selectedFeature(int idx)
        ///
        /// // Here you can change the controller property
        /// DigitalInput
        ///   Polarity: Inverted
        ///
        /// // Now the Polarity is expected to be inverted
        /// </pre>
        /// </p>
        /// </summary>
        public Component selectingFeature(int index)
        {
            int feature;
            TPROPHANDLING_ERROR result;
            unsafe
            {
                ulong count = 1;
                UIntPtr size = new UIntPtr(&count);
                if ((result = OBJ_GetSelectingFeatures(hObj, index, &feature, size)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
            }
            return factory(feature);
        }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string visibilityAsString()
        {
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            TPROPHANDLING_ERROR result;
            while ((result = OBJ_GetVisibilityS(hObj, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
            return str.ToString();
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public static string visibilityAsString(TComponentVisibility visibility)
        {
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            TPROPHANDLING_ERROR result;
            while ((result = OBJ_VisibilityToString(visibility, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result);
            return str.ToString();
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string representationAsString()
        {
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            TPROPHANDLING_ERROR result;
            while ((result = OBJ_GetRepresentationS(hObj, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
            return str.ToString();
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public static string representationAsString(TComponentRepresentation representation)
        {
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            TPROPHANDLING_ERROR result;
            while ((result = OBJ_RepresentationToString(representation, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result);
            return str.ToString();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>

        public Component firstSibling { get { return goTo(target.firstSibling); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component lastSibling { get { return goTo(target.lastSibling); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component nextSibling { get { return goTo(target.nextSibling); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component firstChild { get { return goTo(target.firstChild); } }


        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component parent { get { return goTo(target.parent); } }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string docString { get { return StringQueryExtension.getStr(TStringQuery.objDocString, hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public TComponentFlag flags
        {
            get
            {
                TComponentFlag flags;
                TPROPHANDLING_ERROR result;
                unsafe
                {
                    if ((result = OBJ_GetFlags(hObj, &flags)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return flags;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isDefault
        {
            get
            {
                int result;
                TPROPHANDLING_ERROR errorResult;
                unsafe
                {
                    if ((errorResult = OBJ_IsDefault(hObj_, &result)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(errorResult, hObj_);
                }
                return result != 0;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isList { get { return ComponentTypeExtension.check(TComponentType.ctList, hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isMeth { get { return ComponentTypeExtension.check(TComponentType.ctMeth, hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isProp { get { return ComponentTypeExtension.check(TComponentType.ctProp, hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isValid
        {
            get
            {
                return OBJ_CheckHandle(hObj, THandleCheckMode.hcmFull) == TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isVisible { get { return ((flags & TComponentFlag.cfInvisible) == 0); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isWriteable { get { return ((flags & TComponentFlag.cfWriteAccess) != 0); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public TComponentVisibility visibility
        {
            get
            {
                TComponentVisibility visibility;
                TPROPHANDLING_ERROR result;
                unsafe
                {
                    if ((result = OBJ_GetVisibility(hObj, &visibility)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return visibility;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public TComponentRepresentation representation
        {
            get
            {
                TComponentRepresentation representation;
                TPROPHANDLING_ERROR result;
                unsafe
                {
                    if ((result = OBJ_GetRepresentation(hObj, &representation)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return representation;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe uint selectedFeatureCount
        {
            get
            {
                TPROPHANDLING_ERROR result;
                ulong count = 0;
                UIntPtr size = new UIntPtr(&count);
                if ((result = OBJ_GetSelectedFeatures(hObj, 0, null, size)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
                return (uint)count;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe uint selectingFeatureCount
        {
            get
            {
                TPROPHANDLING_ERROR result;
                ulong count = 0;
                UIntPtr size = new UIntPtr(&count);
                if ((result = OBJ_GetSelectingFeatures(hObj, 0, null, size)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
                return (uint)count;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe ReadOnlyCollection<Component> selectedFeatures
        {
            get
            {
                List<Component> com = new List<Component>();
                ulong count = selectedFeatureCount;
                if (count > 0)
                {
                    UIntPtr size = new UIntPtr(&count);
                    // attention! Only ints (int) and offs (unsigned) should be stored in this.
                    int* features = stackalloc int[(int)count];

                    unsafe
                    {
                        TPROPHANDLING_ERROR result = OBJ_GetSelectedFeatures(hObj, 0, features, size);
                        if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                            ExceptionFactory.raiseException(result, hObj_);
                    }
                    for (ulong i = 0; i < count; i++)
                        com.Add(factory(features[i]));
                }
                return new ReadOnlyCollection<Component>(com);
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe ReadOnlyCollection<Component> selectingFeatures
        {
            get
            {
                List<Component> com = new List<Component>();
                ulong count = selectingFeatureCount;
                if (count > 0)
                {
                    UIntPtr size = new UIntPtr(&count);
                    // attention! Only ints (int) and offs (unsigned) should be stored in this.
                    int* features = stackalloc int[(int)count];

                    unsafe
                    {
                        TPROPHANDLING_ERROR result = OBJ_GetSelectingFeatures(hObj, 0, features, size);
                        if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                            ExceptionFactory.raiseException(result, hObj_);
                    }
                    for (ulong i = 0; i < count; i++)
                        com.Add(factory(features[i]));
                }
                return new ReadOnlyCollection<Component>(com);
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public TComponentType type { get { return ComponentTypeExtension.getType(hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string typeAsString
        {
            get
            {
                StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
                UIntPtr insize = new UIntPtr((ulong)str.Capacity);
                TPROPHANDLING_ERROR result;
                while ((result = OBJ_GetTypeS(hObj, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
                {
                    str.Capacity *= BUFFER_INCREMENT_FACTOR;
                    insize = new UIntPtr((ulong)str.Capacity);
                }
                if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
                return str.ToString();
            }
        }
    }

    /// <summary>
    /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
    /// </summary>
    public abstract class ComponentAccess
    {
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available... It is used internally or by
        /// other parts of the framework. You do not need it when using welbeRo Acquire.</p>
        /// </summary>
        protected internal int hObj_;

        [DllImport("mvDeviceManager", EntryPoint = "OBJ_CheckHandle")]
        private static extern TPROPHANDLING_ERROR OBJ_CheckHandle(int hObj, THandleCheckMode mode);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetChangedCounter")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetChangedCounter(int hObj, uint* pChangedCounter);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetChangedCounterAttr")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetChangedCounterAttr(int hObj, uint* pChangedCounter);

        /// <summary>
        /// This constructor is used by derived classes
        /// </summary>
        protected ComponentAccess(int hObj)
        {
            hObj_ = hObj;
            // check for handle to be valid
            TPROPHANDLING_ERROR result;
            if ((result = OBJ_CheckHandle(hObj_, THandleCheckMode.hcmOwnerList)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
        }
        /// <summary>
        /// This constructor must not be called, except from derived classes!
        /// </summary>
        protected ComponentAccess()
        {
            hObj_ = -1;
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe uint changedCounter
        {
            get
            {
                TPROPHANDLING_ERROR result;
                uint count = 0;
                unsafe
                {
                    if ((result = OBJ_GetChangedCounter(hObj_, &count)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return count;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe uint changedCounterAttr
        {
            get
            {
                uint val;
                TPROPHANDLING_ERROR result;
                unsafe
                {
                    if ((result = OBJ_GetChangedCounterAttr(hObj_, &val)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return val;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public int hObj { get { return hObj_; } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string name { get { return StringQueryExtension.getStr(TStringQuery.objName, hObj_); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string displayName { get { return StringQueryExtension.getStr(TStringQuery.objDisplayName, hObj_); } }

        //-----------------------------------------------------------------------------
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
    /// <p>
    /// This class contains information about the component that was changed via Property::writeSDKBinary and Property::writeSDK(Prop Type) respectively.
    /// </p>
    /// </summary>
    public class ComponentChangedEventArgs : System.EventArgs
    {
        private readonly Component component_;
        private object userData_;
        /// <summary>
        /// This constructor should not need to be called from user code.
        /// </summary>
        public ComponentChangedEventArgs(Component component, object userData) { component_ = component; userData_ = userData; }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available... </p>
        /// </summary>
        public Component component { get { return component_; } }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available... </p>
        /// </summary>
        public object userData { get { return userData_; } }
    }
}

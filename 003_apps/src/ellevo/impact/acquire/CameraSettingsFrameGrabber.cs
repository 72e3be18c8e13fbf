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

        /// <summary>
        /// Binds to the setting named "Base".
        /// </summary>
        public CameraSettingsFrameGrabber(Device device) : this(device, "Base")
        {
        }

        /// <summary>
        /// settingName selects which setting of the device is bound; the base constructor runs
        /// first, so hObj_ is ready for the locator below.
        /// </summary>
        public CameraSettingsFrameGrabber(Device device, String settingName) : base(device, settingName)
        {
            // One locator rooted at hObj_ resolves every property name below and is reused for the
            // trigger list search.
            ComponentLocator locator = new ComponentLocator(hObj_);
            // generic properties
            locator.bindComponent(this.type, "Type");
            // Each property is bound by its name string, so a misspelt name is not caught at
            // compile time. Names follow the field names with the first letter capitalised, except
            // serialPortBaudrate, which binds to "SerialPortBaudRate".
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
                // Reached only when the setting has a "TriggerControls" list; otherwise
                // triggerControls_ stays empty and triggerControlCount is 0. The list becomes the
                // locator's search base so ComponentList walks its entries.
                locator.bindSearchBase(locator.searchbase_id, "TriggerControls");
                // The ComponentList is built from searchbase_id after bindSearchBase has moved it
                // to the list, so these two calls must stay in this order.
                foreach (int idx in new ComponentList(locator.searchbase_id))
                {
                    // Entries are appended in the order ComponentList yields them, and that order
                    // gives the numbers triggerControl(int) accepts.
                    triggerControls_.Add(new TriggerControl(idx));
                }
            }
        }

        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p> </summary>
        public TriggerControl triggerControl(int nr)
        {
            // nr is a zero-based position in that order; a value outside 0 to triggerControlCount
            // - 1 makes the List indexer throw ArgumentOutOfRangeException.
            return triggerControls_[nr];
        }

        public TriggerControl triggerControl(string name)
        {
            // Linear search by exact, case-sensitive description; when two entries share a
            // description, the first in list order is returned.
            foreach (TriggerControl tc in triggerControls_)
            {
                if (tc.description == name)
                {
                    return tc;
                }
            }
            // A missing name throws rather than returning null, so callers need not check the
            // result for null.
            throw new ArgumentException("No TriggerControl with name '" + name + "'");
        }

        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public int triggerControlCount { get { return triggerControls_.Count; } }

        /// <summary>
        /// Filled only by the constructor; the reference is readonly and nothing here adds or
        /// removes entries later, so the count stays fixed for the object's lifetime.
        /// </summary>
        private readonly List<TriggerControl> triggerControls_ = new List<TriggerControl>();
    }

}

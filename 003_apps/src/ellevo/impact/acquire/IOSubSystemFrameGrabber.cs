using System;
using System.Runtime.InteropServices;


namespace ellevo.impact.acquire
{
    /// <summary>
    /// <p class="common_title"><span class="title_text">IO Device Sub System</span></p>
    /// <p class="common_description">This class allows to configure the digital inputs and outputs as well
    /// as several other IO related settings of a device.</p>
    /// <p class="common_usage">Usage/Description of 'pulse start configuration': in more complex
    /// applications it is sometimes required, that a trigger pulse starts more than one camera. In
    /// such scenerios this class will allow you to configure the pulse length and post trigger
    /// delay needed for several cameras and output channels as well as cameras that this software
    /// can control indirectly</p>
    /// <p class="common_example">Example code: an example can be found <a class="code_link" href="../../programming_guide/c_sharp/example_digital_IO_class.html">here</a>.</p>
    /// <p class="common_see">See also: RTCtrProgram DigitalOutput FrameExposeStart FrameExposeEnd</p>
    /// </summary>
    [Obsolete("This class is obsolete! Frame grabber boards will soon not be supported by this SDK anymore!")]
    public class IOSubSystemFrameGrabber : IOSubSystemCommon
    {
        /// <summary>
        /// <p class="title">Digital output modes for frame grabbers.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        public readonly EnumPropertyI<TDeviceSyncOutMode> syncOutputMode = new EnumPropertyI<TDeviceSyncOutMode>();

        /// <summary>
        /// <p class="title">Constructs an <a class="el" href="classIOSubSystem.html">IOSubSystem</a> object</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="device">
        /// <p style="margin-bottom:3px">
        /// [in] A reference to an <a class="el" href="classDevice.html">Device</a> object.
        /// </p>
        /// </param>
        ///
        /// <exception cref="EAccessDenied">EAccessDenied If the interface layout of the device is set to user defined.</p></exception>
        public IOSubSystemFrameGrabber(Device device)
            : base(device)
        {
            // A fresh locator on the IO subsystem list. By this point the base constructor has
            // already registered inputs, outputs and programs.
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltIOSubSystem);
            // -1 means the device has no SyncOutputs list, and the subsystem then ends up with no
            // HD or VD outputs.
            int hHardwareRealTimeController = locator.findComponent("SyncOutputs", 1);

            if (hHardwareRealTimeController != -1)
            {
                // The list is bound a second time, into buffer, only to check that it and its
                // first child are valid. An empty list therefore registers nothing.
                ComponentList buffer = new ComponentList();
                locator.bindComponent(buffer, "SyncOutputs", 1);
                if (buffer.isValid && buffer.firstChild.isValid)
                {
                    // Entries are classified by name, so their order within each prefix gives the
                    // HDOutput and VDOutput indices.
                    foreach (int list in new ComponentList(hHardwareRealTimeController))
                    {
                        // Substring(0, 3) throws ArgumentOutOfRangeException for a name shorter
                        // than three characters.
                        String strName = StringQueryExtension.getStr(TStringQuery.objName, list).Substring(0, 3);
                        // Names starting with "VD-" become vertical outputs and names starting
                        // with "HD-" become horizontal ones. Anything else is ignored.
                        if (strName == "VD-")
                        {
                            registerVDOutput(list);
                        }
                        else if (strName == "HD-")
                        {
                            registerHDOutput(list);
                        }
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return a HDOutput</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="nr">
        ///   <p style="margin-bottom:3px">
        ///    [in] HDOutput index.
        ///   </p>
        /// </param>
        ///
        /// <returns>
        /// A <a class="el" href="classmv_1_1impact_1_1acquire_1_1SyncOutput.html">SyncOutput</a> object.
        /// </returns>
		public SyncOutput HDOutput( int nr )
		{
			// The index counts only HD entries, in list order. An index out of range throws
			// ArgumentOutOfRangeException.
			return vHDOutputs_[nr];
		}
		
		//-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return a VDOutput</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="nr">
        ///   <p style="margin-bottom:3px">
        ///    [in] VDOutput index.
        ///   </p>
        /// </param>
        ///
        /// <returns>
        /// A <a class="el" href="classmv_1_1impact_1_1acquire_1_1SyncOutput.html">SyncOutput</a> object.
        /// </returns>
		public SyncOutput VDOutput( int nr )
		{
			// Same for VD entries: the index counts only those, in list order.
			return vVDOutputs_[nr];
		}
	
		//-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return the number of HDOutputs</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <value>
        /// The number of HDOutputs.
        /// </value>
		public int HDOutputCount { get { return vHDOutputs_.Count; } }
	
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return the number of VDOutputs</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <value>
        /// The number of VDOutputs.
        /// </value>
		public int VDOutputCount { get { return vVDOutputs_.Count; } }
	}
}

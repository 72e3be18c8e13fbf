using System;

namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// The custom data allows to transfer user defined data between the host and the device.
    /// </summary>
    public class mvCustomData : ComponentCollection
    {
        /// <summary>
        /// Constructor for mvCustomData
        /// </summary>
        ///
        /// <param name="device">Device object that must be a valid welbeRo Acquire device</param>
        public mvCustomData(Device device) :
            this(device, "Base")
        {
        }
        
        /// <summary>
        /// A text to send to the device or to be send by the device.
        /// </summary>
        public readonly PropertyS mvCustomText = new PropertyS();
        /// <summary>
        /// Write the custom data to the device.
        /// </summary>
        public readonly Method mvWriteCustomData = new Method();
        /// <summary>
        /// Read the custom data from the device.
        /// </summary>
        public readonly Method mvReadCustomData = new Method();
        /// <summary>
        /// The address of a register on the camera's sensor. The value to be written must be entered in 'SensorRegisterValue'.
        /// </summary>
        public readonly PropertyI64 mvSensorRegister = new PropertyI64();
        /// <summary>
        /// The value to be written to the register on the camera's sensor that must be entered in 'SensorRegister'.
        /// </summary>
        public readonly PropertyI64 mvSensorRegisterValue = new PropertyI64();
        /// <summary>
        /// The address of an internal device register. The value to be written must be entered in 'InternalRegisterValue'.
        /// </summary>
        public readonly PropertyI64 mvInternalRegister = new PropertyI64();
        /// <summary>
        /// The value to be written to the internal device register that must be entered in 'InternalRegister'.
        /// </summary>
        public readonly PropertyI64 mvInternalRegisterValue = new PropertyI64();
        /// <summary>
        /// The address of the M sequence configuration register. The value to be written must be entered in 'MSeqRegisterValue'.
        /// </summary>
        public readonly PropertyI64 mvMSeqRegister = new PropertyI64();
        /// <summary>
        /// The value to be written to the M sequence configuration register that must be entered in 'MSeqRegister'.
        /// </summary>
        public readonly PropertyI64 mvMSeqRegisterValue = new PropertyI64();
        /// <summary>
        /// Number of packages in a image with state = 0
        /// </summary>
        public readonly PropertyI64 mvStateSumRegister = new PropertyI64();
        /// <summary>
        /// Number of packages in a image with state = 1
        /// </summary>
        public readonly PropertyI64 mvStat2SumRegister = new PropertyI64();
        /// <summary>
        /// Number of packages in a image with state = 2
        /// </summary>
        public readonly PropertyI64 mvStat3SumRegister = new PropertyI64();
        /// <summary>
        /// Number of packages in a image with state = 3
        /// </summary>
        public readonly PropertyI64 mvStat4SumRegister = new PropertyI64();
        /// <summary>
        /// Number of packages in a image with state = 4
        /// </summary>
        public readonly PropertyI64 mvStat5SumRegister = new PropertyI64();
        /// <summary>
        /// Number of packages in a image with state = 5
        /// </summary>
        public readonly PropertyI64 mvStat6SumRegister = new PropertyI64();
        /// <summary>
        /// Maximum number of packages of the same state for all lanes.
        /// </summary>
        public readonly Method mvStateSumRegisterReset = new Method();
        /// <summary>
        /// Maximum number of packages of the same state for all lanes
        /// </summary>
        public readonly Method mvStateSumRegister3Reset = new Method();
        /// <summary>
        /// Write the lane number of want to change the delay with mvLVDSAlignment
        /// </summary>
        public readonly PropertyI64 mvLVDSSelection = new PropertyI64();
        /// <summary>
        /// Write the desired trigger delay between 0 and 0xFF to the LVDS lane specified by mvLVDSSelection
        /// </summary>
        public readonly PropertyI64 mvLVDSAlignment = new PropertyI64();
        /// <summary>
        /// Run a camera test
        /// </summary>
        public readonly Method mvRunTest = new Method();
        /// <summary>
        /// Choose a test to run
        /// </summary>
        public readonly PropertyI64 mvTestNumber = new PropertyI64();
        /// <summary>
        /// Minimum boundary for the test to run
        /// </summary>
        public readonly PropertyI64 mvTestMin = new PropertyI64();
        /// <summary>
        /// Maximum boundary for the test to run
        /// </summary>
        public readonly PropertyI64 mvTestMax = new PropertyI64();
        /// <summary>
        /// Major version of the FPGA custom command interpreter.
        /// </summary>
        public readonly PropertyI64 mvCustomCommandInterpreterVersionMajor = new PropertyI64();
        /// <summary>
        /// Minor version of the FPGA custom command interpreter.
        /// </summary>
        public readonly PropertyI64 mvCustomCommandInterpreterVersionMinor = new PropertyI64();
        /// <summary>
        /// Buffer to access custom command interpreter specific functionality.
        /// </summary>
        public readonly PropertyS mvCustomCommandBuffer = new PropertyS();
        /// <summary>
        /// ID stored in sensor Register 0x312A, SensorID[0]. This ID will be read from the L-PHY sensors, only an FPGA protocol must be available.
        /// </summary>
        public readonly PropertyI64 mvImxSensorIdOne = new PropertyI64();
        /// <summary>
        /// ID stored in sensor Register 0x312A, SensorID[1]. This ID will be read from the L-PHY sensors, only an FPGA protocol must be available.
        /// </summary>
        public readonly PropertyI64 mvImxSensorIdTwo = new PropertyI64();
        /// <summary>
        /// Record the FPGA error code.Types (dec):0 - watchdog failed, 1 - LVDS error, 2 - invalid packed call, 3 - invalid packet parameter.
        /// </summary>
        public readonly PropertyI64 mvDeviceFPGAErrorCode = new PropertyI64();
        /// <summary>
        /// Returns unit microseconds.
        /// </summary>
        public readonly PropertyF mvExposureTimeError = new PropertyF();
        /// <summary>
        /// Exposure time increment in microseconds
        /// </summary>
        public readonly PropertyF mvExposureTimeIncrement = new PropertyF();
        /// <summary>
        /// Returns the exposure start delay in unit microseconds.
        /// </summary>
        public readonly PropertyF mvExposureStartDelay = new PropertyF();

        /// <summary>
        /// Constructor for mvCustomData
        /// </summary>
        ///
        /// <param name="device">Device object that must be a valid welbeRo Acquire device</param>
        /// <param name="settingName">The name of the setting. Use this parameter for multi camera targets</param>
        public mvCustomData(Device device, string settingName) :
            base(device)
        {
            // The layout is checked before any lookup, because the search path bound below lies
            // under "Camera/GenICam" and is only meaningful for a device using the GenICam
            // interface layout.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            // Lookups run in the setting list under settingName; the one-argument constructor
            // passes "Base", so multi-camera targets must use this overload to reach another
            // setting.
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // Rebinds the search base to the mvCustomData subtree, so every name passed to
            // bindComponent below is relative to that subtree and not to the setting root.
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam/mvCustomData");
            // Read only after bindSearchBase, so the collection's handle refers to the
            // mvCustomData subtree rather than the setting root.
            hObj_ = locator.searchbase_id;

            // Every public field must be bound here. A field left out stays the
            // default-constructed instance from its initializer and is not tied to any device
            // feature. The strings must match the device's feature names exactly; renaming a C#
            // field does not change the string it is bound to.
            locator.bindComponent(mvCustomText, "mvCustomText");
            // Method members are bound with "@i" appended to the feature name, while property
            // members use the bare name. A new Method should follow the same pattern as the other
            // method bindings.
            locator.bindComponent(mvWriteCustomData, "mvWriteCustomData@i");
            locator.bindComponent(mvReadCustomData, "mvReadCustomData@i");
            locator.bindComponent(mvSensorRegister, "mvSensorRegister");
            locator.bindComponent(mvSensorRegisterValue, "mvSensorRegisterValue");
            locator.bindComponent(mvInternalRegister, "mvInternalRegister");
            locator.bindComponent(mvInternalRegisterValue, "mvInternalRegisterValue");
            locator.bindComponent(mvMSeqRegister, "mvMSeqRegister");
            locator.bindComponent(mvMSeqRegisterValue, "mvMSeqRegisterValue");
            // The first counter is named mvStateSumRegister and the following ones mvStat2 to
            // mvStat6. These strings are device feature names and must stay as written even though
            // they do not form a uniform series.
            locator.bindComponent(mvStateSumRegister, "mvStateSumRegister");
            locator.bindComponent(mvStat2SumRegister, "mvStat2SumRegister");
            locator.bindComponent(mvStat3SumRegister, "mvStat3SumRegister");
            locator.bindComponent(mvStat4SumRegister, "mvStat4SumRegister");
            locator.bindComponent(mvStat5SumRegister, "mvStat5SumRegister");
            locator.bindComponent(mvStat6SumRegister, "mvStat6SumRegister");
            // Both reset methods carry the "@i" suffix like the other methods, although their
            // documentation reads like a value rather than an action.
            locator.bindComponent(mvStateSumRegisterReset, "mvStateSumRegisterReset@i");
            locator.bindComponent(mvStateSumRegister3Reset, "mvStateSumRegister3Reset@i");
            // mvLVDSSelection picks the lane that a later write to mvLVDSAlignment applies to. The
            // binding order here does not enforce that order; callers must set the selection
            // first.
            locator.bindComponent(mvLVDSSelection, "mvLVDSSelection");
            locator.bindComponent(mvLVDSAlignment, "mvLVDSAlignment");
            locator.bindComponent(mvRunTest, "mvRunTest@i");
            locator.bindComponent(mvTestNumber, "mvTestNumber");
            locator.bindComponent(mvTestMin, "mvTestMin");
            locator.bindComponent(mvTestMax, "mvTestMax");
            locator.bindComponent(mvCustomCommandInterpreterVersionMajor, "mvCustomCommandInterpreterVersionMajor");
            locator.bindComponent(mvCustomCommandInterpreterVersionMinor, "mvCustomCommandInterpreterVersionMinor");
            locator.bindComponent(mvCustomCommandBuffer, "mvCustomCommandBuffer");
            locator.bindComponent(mvImxSensorIdOne, "mvImxSensorIdOne");
            locator.bindComponent(mvImxSensorIdTwo, "mvImxSensorIdTwo");
            locator.bindComponent(mvDeviceFPGAErrorCode, "mvDeviceFPGAErrorCode");
            // These three are floating-point properties in microseconds, unlike the integer
            // register properties above.
            locator.bindComponent(mvExposureTimeError, "mvExposureTimeError");
            locator.bindComponent(mvExposureTimeIncrement, "mvExposureTimeIncrement");
            locator.bindComponent(mvExposureStartDelay, "mvExposureStartDelay");
        }
    }
}

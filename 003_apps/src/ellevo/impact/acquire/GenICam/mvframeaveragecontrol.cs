namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// Frame averaging features of one setting, bound by name from
    /// "Camera/GenICam/mvFrameAverageControl". Every member is a property, so none needs the method
    /// suffix.
    /// </summary>
    public class mvFrameAverageControl : ComponentCollection
    {
        /// <summary>
        ///  The internal mode can be either IIR (faster) or FIR (better)
        /// </summary>
        public readonly PropertyI64 mvFrameAverageMode = new PropertyI64();
        /// <summary>
        ///  Turns frame averaging on/off
        /// </summary>
        public readonly PropertyIBoolean mvFrameAverageEnable = new PropertyIBoolean();
        /// <summary>
        ///  The slope in milli-units
        /// </summary>
        public readonly PropertyI64 mvFrameAverageSlope = new PropertyI64();
        /// <summary>
        ///  How quickly to respond to abrupt changes in image input
        /// </summary>
        public readonly PropertyI64 mvFrameAverageDynamicMode = new PropertyI64();
        /// <summary>
        ///  Noise limit
        /// </summary>
        public readonly PropertyI64 mvFrameAverageNoiseLimit = new PropertyI64();
        /// <summary>
        ///  Noise gain
        /// </summary>
        public readonly PropertyI64 mvFrameAverageNoiseGain = new PropertyI64();
        /// <summary>
        ///  The number of frames the frame averaging should be computed from
        /// </summary>
        public readonly PropertyI64 mvFrameAverageFrameCount = new PropertyI64();
        public mvFrameAverageControl(Device device) : this(device, "Base"){ }

        /// <summary>
        /// settingName selects which setting's copy of the features is bound. The one-argument
        /// constructor passes "Base".
        /// </summary>
        public mvFrameAverageControl(Device device, string settingName) : base(device)
        {
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            var locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam/mvFrameAverageControl");
            hObj_ = locator.searchbase_id;
            // Binding names must match the device feature names exactly. Field and feature names
            // are identical here, so renaming one means renaming the other.
            locator.bindComponent(mvFrameAverageMode, "mvFrameAverageMode");
            locator.bindComponent(mvFrameAverageEnable, "mvFrameAverageEnable");
            locator.bindComponent(mvFrameAverageSlope, "mvFrameAverageSlope");
            locator.bindComponent(mvFrameAverageDynamicMode, "mvFrameAverageDynamicMode");
            locator.bindComponent(mvFrameAverageNoiseLimit, "mvFrameAverageNoiseLimit");
            locator.bindComponent(mvFrameAverageNoiseGain, "mvFrameAverageNoiseGain");
            locator.bindComponent(mvFrameAverageFrameCount, "mvFrameAverageFrameCount");
        }
    }
}

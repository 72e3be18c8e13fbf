namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// HDR features of one setting. Per their summaries, the voltage and exposure values apply to
    /// the Set picked by mvHDRSelector, so the selector has to be written before them.
    /// </summary>
    public class mvHDRControl : ComponentCollection
    {
        /// <summary>
        ///  General enable switch for HDR control
        /// </summary>
        public readonly PropertyIBoolean mvHDREnable = new PropertyIBoolean();
        /// <summary>
        ///  This property has two functions: set, which preset of voltage and exposure is loaded - and a getter, which preset exactly matches the last configuration of voltage and exposure done by the user
        /// </summary>
        public readonly PropertyI64 mvHDRPreset = new PropertyI64();
        /// <summary>
        ///  A device can handle several HDR configurations. This configuration is called a Set. It consists of Voltage for both HDR Knees and Exposure for the points. This property selects the Set to configure.
        /// </summary>
        public readonly PropertyI64 mvHDRSelector = new PropertyI64();
        /// <summary>
        ///  This is the logarithmic Voltage for the first knee of the HDR Curve of the Set selected with hdrSelector.
        /// </summary>
        public readonly PropertyI64 mvHDRVoltage1 = new PropertyI64();
        /// <summary>
        ///  This is the logarithmic Voltage for the second knee of the HDR Curve of the Set selected with hdrSelector.
        /// </summary>
        public readonly PropertyI64 mvHDRVoltage2 = new PropertyI64();
        /// <summary>
        ///  This is the bias for the slope of the first segment of the HDR Curve of the Set selected with hdrSelector.
        /// </summary>
        public readonly PropertyI64 mvHDRExposure1 = new PropertyI64();
        /// <summary>
        ///  This is the bias for the slope of the second segment of the HDR Curve of the Set selected with hdrSelector.
        /// </summary>
        public readonly PropertyI64 mvHDRExposure2 = new PropertyI64();
        /// <summary>
        ///  This value is automatically calculated out of Voltage and Exposure for both knees.
        /// </summary>
        public readonly PropertyI64 mvHDRExposureRatio = new PropertyI64();
        /// <summary>
        ///  This setting is only usefull, when a light intensity correction in the sensors is done. Otherwise, moving images in HDR have wrong light intensities.
        /// </summary>
        public readonly PropertyIBoolean mvHDRMotionCompensationEnable = new PropertyIBoolean();
        /// <summary>
        ///  Enable / Disable adpative local tone mapping.
        /// </summary>
        public readonly PropertyIBoolean mvHDRAdaptiveLocalToneMappingEnable = new PropertyIBoolean();
        public mvHDRControl(Device device) : this(device, "Base"){ }

        /// <summary>
        /// Binds all ten features against "Camera/GenICam/mvHDRControl" of the given setting.
        /// </summary>
        public mvHDRControl(Device device, string settingName) : base(device)
        {
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            var locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam/mvHDRControl");
            hObj_ = locator.searchbase_id;
            locator.bindComponent(mvHDREnable, "mvHDREnable");
            // Per its summary, writing mvHDRPreset loads a preset. Reading it reports which preset
            // matches the current voltages and exposures, so the value read can change after a
            // voltage or exposure is edited.
            locator.bindComponent(mvHDRPreset, "mvHDRPreset");
            locator.bindComponent(mvHDRSelector, "mvHDRSelector");
            locator.bindComponent(mvHDRVoltage1, "mvHDRVoltage1");
            locator.bindComponent(mvHDRVoltage2, "mvHDRVoltage2");
            locator.bindComponent(mvHDRExposure1, "mvHDRExposure1");
            locator.bindComponent(mvHDRExposure2, "mvHDRExposure2");
            // Per its summary, this value is derived from voltage and exposure. Treat it as a
            // result, not as an input.
            locator.bindComponent(mvHDRExposureRatio, "mvHDRExposureRatio");
            locator.bindComponent(mvHDRMotionCompensationEnable, "mvHDRMotionCompensationEnable");
            locator.bindComponent(mvHDRAdaptiveLocalToneMappingEnable, "mvHDRAdaptiveLocalToneMappingEnable");
        }
    }
}

namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// Flat field correction features of one setting, bound from "Camera/GenICam/mvFFCControl".
    /// Three of the entries are methods rather than properties.
    /// </summary>
    public class mvFFCControl : ComponentCollection
    {
        /// <summary>
        ///  enables / disables the FFC feature respectively
        /// </summary>
        public readonly PropertyIBoolean mvFFCEnable = new PropertyIBoolean();
        /// <summary>
        ///  sets the number of images to average while calibrating the FFC
        /// </summary>
        public readonly PropertyI64 mvFFCCalibrationImageCount = new PropertyI64();
        /// <summary>
        ///  starts the calibration phase of the FFC
        /// </summary>
        public readonly Method mvFFCCalibrate = new Method();
        /// <summary>
        ///  loads the internal FFC image from disk
        /// </summary>
        public readonly Method mvFFCImageLoad = new Method();
        /// <summary>
        ///  saves the internal FFC image to disk
        /// </summary>
        public readonly Method mvFFCImageSave = new Method();
        /// <summary>
        ///  configures whether the FFC image should be automatically loaded from disk once calibration is finished or power cycled or both.
        /// </summary>
        public readonly PropertyI64 mvFFCAutoLoadMode = new PropertyI64();
        /// <summary>
        /// Binds against the "Base" setting.
        /// </summary>
        public mvFFCControl(Device device) : this(device, "Base"){ }

        public mvFFCControl(Device device, string settingName) : base(device)
        {
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            var locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam/mvFFCControl");
            // The collection handle is taken from the search base only after bindSearchBase has
            // set it, so it refers to the category bound just above.
            hObj_ = locator.searchbase_id;
            locator.bindComponent(mvFFCEnable, "mvFFCEnable");
            locator.bindComponent(mvFFCCalibrationImageCount, "mvFFCCalibrationImageCount");
            // Method lookup names carry the "@i" suffix and property names do not. A method added
            // here needs the suffix too.
            locator.bindComponent(mvFFCCalibrate, "mvFFCCalibrate@i");
            locator.bindComponent(mvFFCImageLoad, "mvFFCImageLoad@i");
            locator.bindComponent(mvFFCImageSave, "mvFFCImageSave@i");
            locator.bindComponent(mvFFCAutoLoadMode, "mvFFCAutoLoadMode");
        }
    }
}

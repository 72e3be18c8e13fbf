namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// Iris and lens drive features of one setting. A drive step is shaped by mvDriveDuration (in
    /// milliseconds) and mvDriveLevel, applies to the motor chosen by mvDriveSelector, and is run
    /// by the forward and backward methods.
    /// </summary>
    public class mvLensControl : ComponentCollection
    {
        /// <summary>
        ///  information about the type of the iris or lens
        /// </summary>
        public readonly PropertyI64 mvIrisType = new PropertyI64();
        /// <summary>
        ///  configuration of iris control: fixed, dynamic or from a custom transfer table
        /// </summary>
        public readonly PropertyI64 mvIrisMode = new PropertyI64();
        /// <summary>
        ///  minimal signal level for dynamically computed iris position calculation (LinIrisC)
        /// </summary>
        public readonly PropertyI64 mvIrisSignalLevelMin = new PropertyI64();
        /// <summary>
        ///  maximum signal level for dynamically computed iris position calculation (LinIrisC)
        /// </summary>
        public readonly PropertyI64 mvIrisSignalLevelMax = new PropertyI64();
        /// <summary>
        ///  Selects, which motor of a iris is controled
        /// </summary>
        public readonly PropertyI64 mvDriveSelector = new PropertyI64();
        /// <summary>
        ///  extends the iris
        /// </summary>
        public readonly Method mvDriveForward = new Method();
        /// <summary>
        ///  contracts the iris
        /// </summary>
        public readonly Method mvDriveBackward = new Method();
        /// <summary>
        ///  duration of the drive step in milliseconds
        /// </summary>
        public readonly PropertyI64 mvDriveDuration = new PropertyI64();
        /// <summary>
        ///  level of the drive step
        /// </summary>
        public readonly PropertyI64 mvDriveLevel = new PropertyI64();
        public mvLensControl(Device device) : this(device, "Base"){ }

        public mvLensControl(Device device, string settingName) : base(device)
        {
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            var locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam/mvLensControl");
            hObj_ = locator.searchbase_id;
            locator.bindComponent(mvIrisType, "mvIrisType");
            locator.bindComponent(mvIrisMode, "mvIrisMode");
            // The minimum and maximum signal levels form a range, but they are separate properties
            // and nothing here keeps the minimum below the maximum.
            locator.bindComponent(mvIrisSignalLevelMin, "mvIrisSignalLevelMin");
            locator.bindComponent(mvIrisSignalLevelMax, "mvIrisSignalLevelMax");
            locator.bindComponent(mvDriveSelector, "mvDriveSelector");
            // Forward and backward are methods, so their lookup names take the "@i" suffix.
            locator.bindComponent(mvDriveForward, "mvDriveForward@i");
            locator.bindComponent(mvDriveBackward, "mvDriveBackward@i");
            locator.bindComponent(mvDriveDuration, "mvDriveDuration");
            locator.bindComponent(mvDriveLevel, "mvDriveLevel");
        }
    }
}

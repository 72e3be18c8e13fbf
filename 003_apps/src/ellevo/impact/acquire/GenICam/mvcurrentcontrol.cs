namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// Exposes the current source features found under "Camera/GenICam/mvCurrentControl" for one
    /// setting.
    /// </summary>
    public class mvCurrentControl : ComponentCollection
    {
        /// <summary>
        ///  selects which current source to use on the instrument. some instruments have multiple current sources available for different purposes.
        /// </summary>
        public readonly PropertyI64 mvCurrentSelector = new PropertyI64();
        /// <summary>
        ///  sets the value of the current source.
        /// </summary>
        public readonly PropertyI64 mvCurrent = new PropertyI64();
        /// <summary>
        /// Binds against the "Base" setting.
        /// </summary>
        public mvCurrentControl(Device device) : this(device, "Base"){ }

        public mvCurrentControl(Device device, string settingName) : base(device)
        {
            // Checked first, so no lookup runs for a device outside the GenICam interface layout.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            var locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam/mvCurrentControl");
            hObj_ = locator.searchbase_id;
            locator.bindComponent(mvCurrentSelector, "mvCurrentSelector");
            locator.bindComponent(mvCurrent, "mvCurrent");
        }
    }
}

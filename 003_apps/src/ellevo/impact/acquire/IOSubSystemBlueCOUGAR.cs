namespace ellevo.impact.acquire
{
    /// <summary>
    /// A wrapper class for the IO sub-system component of a <see cref="Device">welbeRo Acquire device object</see> driving a mvBlueCOUGAR camera.
    /// </summary>
    public class IOSubSystemBlueCOUGAR : IOSubSystemCommon
    {
        /// <summary>
        /// Created unbound here; usable only once the constructor binds it to this device's IO
        /// sub-system entry.
        /// </summary>
        public readonly PropertyI digitalInputThreshold_mV = new PropertyI();

        public IOSubSystemBlueCOUGAR( Device device ) : base( device )
        {
            // The locator searches this device's IO sub-system list.
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltIOSubSystem);
            locator.bindComponent(digitalInputThreshold_mV, "DigitalInputThreshold_mV");
        }
    }
}

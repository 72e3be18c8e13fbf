namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    ///  organizational data required for the I2C interface
    ///  LinkCamFirmware offers the communication protocol through which the lorsavo customerfirmware communicates with lens
    ///  via i2c to lens interfaces.
    /// </summary>
    public class mvI2cInterfaceControl : ComponentCollection
    {
        /// <summary>
        ///  enable / disable i2c module
        /// </summary>
        public readonly PropertyIBoolean mvI2cInterfaceEnable = new PropertyIBoolean();
        /// <summary>
        ///  send to device address
        /// </summary>
        public readonly PropertyI64 mvI2cInterfaceDeviceAddress = new PropertyI64();
        /// <summary>
        ///  set device subaddress for advanced register maps eg. Rigaku ISL120 lens
        /// </summary>
        public readonly PropertyI64 mvI2cInterfaceDeviceSubAddress = new PropertyI64();
        /// <summary>
        ///  property to read the ASCII string from the SML_C1_Data register.
        /// </summary>
        public readonly PropertyS mvI2cInterfaceASCIIBuffer = new PropertyS();
        /// <summary>
        ///  property to read the binary string from the SML_C1_Data register.
        /// </summary>
        public readonly PropertyS mvI2cInterfaceBinaryBuffer = new PropertyS();
        /// <summary>
        ///  number of bytes to write
        /// </summary>
        public readonly PropertyI64 mvI2cInterfaceBytesToWrite = new PropertyI64();
        /// <summary>
        ///  number of bytes to read from the i2c interface
        /// </summary>
        public readonly PropertyI64 mvI2cInterfaceBytesToRead = new PropertyI64();
        /// <summary>
        ///  function to trigger a read from i2c interface
        /// </summary>
        public readonly Method mvI2cInterfaceRead = new Method();
        /// <summary>
        ///  function to trigger a write to i2c interface.
        /// </summary>
        public readonly Method mvI2cInterfaceWrite = new Method();
        /// <summary>
        ///  speed in terms of Hz eg. 50000 for pylon isl lens.
        /// </summary>
        public readonly PropertyI64 mvI2cInterfaceSpeed = new PropertyI64();
        /// <summary>
        /// Uses the setting named "Base", so the bound features are those of the default setting.
        /// </summary>
        public mvI2cInterfaceControl(Device device) : this(device, "Base"){ }
        public mvI2cInterfaceControl(Device device, string settingName) : base(device)
        {
            // Checked before any lookup, because the path bound below is one of the GenICam
            // interface layout.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            var locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // Every binding that follows resolves relative to this search base, so it has to be
            // bound first.
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam/mvI2cInterfaceControl");
            // Taken after bindSearchBase so that the collection's handle refers to the
            // mvI2cInterfaceControl list rather than to the setting root.
            hObj_ = locator.searchbase_id;
            // The strings must match the device's feature names exactly; the member names only
            // mirror them.
            locator.bindComponent(mvI2cInterfaceEnable, "mvI2cInterfaceEnable");
            locator.bindComponent(mvI2cInterfaceDeviceAddress, "mvI2cInterfaceDeviceAddress");
            locator.bindComponent(mvI2cInterfaceDeviceSubAddress, "mvI2cInterfaceDeviceSubAddress");
            locator.bindComponent(mvI2cInterfaceASCIIBuffer, "mvI2cInterfaceASCIIBuffer");
            locator.bindComponent(mvI2cInterfaceBinaryBuffer, "mvI2cInterfaceBinaryBuffer");
            locator.bindComponent(mvI2cInterfaceBytesToWrite, "mvI2cInterfaceBytesToWrite");
            locator.bindComponent(mvI2cInterfaceBytesToRead, "mvI2cInterfaceBytesToRead");
            // Methods are bound with the "@i" suffix while properties use their plain names; keep
            // that pattern for any method added here.
            locator.bindComponent(mvI2cInterfaceRead, "mvI2cInterfaceRead@i");
            locator.bindComponent(mvI2cInterfaceWrite, "mvI2cInterfaceWrite@i");
            locator.bindComponent(mvI2cInterfaceSpeed, "mvI2cInterfaceSpeed");
        }
    }
}

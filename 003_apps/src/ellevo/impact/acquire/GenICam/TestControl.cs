namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// This category contains features used for device implementation verification.
    /// </summary>
    public class TestControl
    {
        /// <summary>
        /// Binds the test features of the setting named "Base".
        /// </summary>
        public TestControl(Device device)
            : this(device, "Base")
        {
        }
        public readonly PropertyI64 testPendingAck = new PropertyI64();
        /// <summary>
        /// <p>Description: This feature enables a device self-test mode that consists of sending a specified number (version feature) of event messages.</p>
        /// </summary>
        public readonly Method testEventGenerate = new Method();
        /// <summary>
        /// <p>Description: Selects the format of the payload sent by the test event.</p>
        /// </summary>
        public readonly PropertyI64 testPayloadFormatMode = new PropertyI64();

        /// <summary>
        /// Follows the same order as the chunk category: layout check, setting locator, search
        /// base, then the features.
        /// </summary>
        public TestControl(Device device, string settingName)
        {
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam");

            locator.bindComponent(testPendingAck, "TestPendingAck");
            // This is a Method and carries the "@i" suffix; keep the suffix as written.
            locator.bindComponent(testEventGenerate, "TestEventGenerate@i");
            locator.bindComponent(testPayloadFormatMode, "TestPayloadFormatMode");
        }
    }
}

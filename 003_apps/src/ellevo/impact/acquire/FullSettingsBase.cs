namespace ellevo.impact.acquire
{
    /// <summary>
    /// Base class for the collections of properties used in control panel applications providing improved grouping.
    /// </summary>
    /// <remarks>
    /// This class provides none of the functionality included in the public 'Base' form which is visible in
    /// control panel GUI's, yet.
    /// </remarks>
    public class FullSettingsBase
    {
        /// <summary>FullSettings FullSettings used in control panel applications.</summary>
        /// <param name="device"> A full settings for a specific device</param>
        public FullSettingsBase(Device device)
            : this(device, "Base")
        {
        }
        /// <summary>
        /// Base class for the collections of properties used in control panel applications providing improved grouping.
        /// </summary>
        /// <param name="device"> Full settins for a specific device and setting</param>
        /// <param name="settingName">Name of the settings used to create the full settings </param>
        public FullSettingsBase(Device device, string settingName)
        {
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // basedOn is created by its field initializer before this constructor body runs, so it
            // exists when bound here. The binding looks up "BasedOn" in the setting named
            // settingName.
            locator.bindComponent(basedOn, "BasedOn");

            // Both sub-objects receive the same device and setting name, so every member of this
            // instance refers to one setting.
            imageProcessing = new ImageProcessing(device, settingName);

            imageDestination = new ImageDestination(device, settingName);
        }

        /// <summary>
        /// <c>basedOn</c> to specifies if a setting is based on other settings.
        /// </summary>
        public readonly PropertyS basedOn = new PropertyS();
        public readonly ImageProcessing imageProcessing;
        public readonly ImageDestination imageDestination;
    }
}

//-----------------------------------------------------------------------------
/// <summary>
/// Contains the GenICam defined properties and methods to access a camera if the GenICam(TM) device interface layout is used
/// </summary>
/// <remarks>
/// If this interface is used one should keep the <b>reference count</b> for the <b>device</b> object used to construct objects of this type equal or higher as long
/// as any of these objects are alive to avoid the device from being destroyed in the background. If the reference count of the device object goes to zero
/// the destructor automatically disconnects from the interface and all belonging properties and methods will stop functioning!
/// </remarks>
namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// Controls software signal generation
    /// </summary>
    public class SoftwareSignalControl
    {
        /// <summary>
        /// Constructs a new instance of this class from a ellevo.impact.acquire.Device object. If this constructor is used to create a properties interface object
        /// the interface will be created bound to the '<b>Base</b>' setting. This means the properties that can be accessed by this interface will be 
        /// read only models of the setting. Any changes made to such properties will not have any effect but can be used to query certain parameters or
        /// to get an overview over all available properties on a certain device.
        /// </summary>
        /// <param name="device"> The device to be used with this interface.</param>
        public SoftwareSignalControl(Device device)
            : this(device, "Base")
        {
        }

		/// <summary>
		/// <p> Select a software signal.</p><p> The available software signal list may be depending on the device features.</p>
		/// </summary>
        public readonly PropertyI64 softwareSignalSelector = new PropertyI64();
		/// <summary>
		/// <p> Generate a software signal pulse.</p><p> This also may require the software signal line to generate the signal on the device specific
		/// hardware port.</p><p> Users can select the software signal line before starting acquisition and then generate the signal to control
		/// the external device synchronously.</p>
		/// </summary>
        public readonly Method softwareSignalPulse = new Method();
        /// <summary>
        /// Binds the software signal features of the named setting; with "Base" the fields are
        /// read-only models, and property changes made through them have no effect.
        /// </summary>
        public SoftwareSignalControl(Device device, string settingName)
        {
            // Checked before any lookup, because both names below resolve under the GenICam search
            // base.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam");
            // softwareSignalPulse fires the signal chosen here, so set the selector before calling
            // the pulse.
            locator.bindComponent(softwareSignalSelector, "SoftwareSignalSelector");
            // Commands are bound with an "@i" suffix while properties use the bare feature name;
            // the suffix is part of the lookup name.
            locator.bindComponent(softwareSignalPulse, "SoftwareSignalPulse@i");
        }
    }
}

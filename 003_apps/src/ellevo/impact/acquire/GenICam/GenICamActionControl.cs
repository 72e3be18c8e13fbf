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
    /// Controls the GigE Vision action commands
    /// </summary>
    public class ActionControl
    {
        /// <summary>
        /// Constructs a new instance of this class from a ellevo.impact.acquire.Device object. If this constructor is used to create a properties interface object
        /// the interface will be created bound to the '<b>Base</b>' setting. This means the properties that can be accessed by this interface will be 
        /// read only models of the setting. Any changes made to such properties will not have any effect but can be used to query certain parameters or
        /// to get an overview over all available properties on a certain device.
        /// </summary>
        /// <param name="device"> The device to be used with this interface.</param>
        public ActionControl(Device device)
            : this(device, "Base")
        {
        }

        /// <summary>
        /// <p>Enables the unconditional mode for GigE Vision action commands.</p>
        /// </summary>
        public readonly PropertyI64 actionUnconditionalMode = new PropertyI64();
        /// <summary>
        /// <p>Sets the device action key.</p>
        /// </summary>
        public readonly PropertyI64 actionDeviceKey = new PropertyI64();
        /// <summary>
        /// <p>Sets the device queue action size.</p>
        /// </summary>
        public readonly PropertyI64 actionQueueSize = new PropertyI64();
        /// <summary>
        /// <p>Selects the action.</p>
        /// </summary>
        public readonly PropertyI64 actionSelector = new PropertyI64();
        /// <summary>
        /// <p>Sets the group mask of the selected action.</p>
        /// </summary>
        public readonly PropertyI64 actionGroupMask = new PropertyI64();
        /// <summary>
        /// <p>Sets the group key of the selected action.</p>
        /// </summary>
        public readonly PropertyI64 actionGroupKey = new PropertyI64();
        /// <summary>
        /// Binds every action feature of the named setting. Passing "Base", as the one-argument
        /// constructor does, yields read-only models, so pass another setting name to get
        /// properties whose changes take effect.
        /// </summary>
        public ActionControl(Device device, string settingName)
        {
            // The layout is checked before any locator exists, because every lookup below is
            // rooted at "Camera/GenICam", a path belonging to the GenICam layout.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // Must precede the bindComponent calls: the feature names below are resolved relative
            // to this search base, not to the setting root.
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam");
            locator.bindComponent(actionUnconditionalMode, "ActionUnconditionalMode");
            locator.bindComponent(actionDeviceKey, "ActionDeviceKey");
            locator.bindComponent(actionQueueSize, "ActionQueueSize");
            // Group mask and key act on whichever action this selector currently holds, so write
            // actionSelector first when configuring several actions.
            locator.bindComponent(actionSelector, "ActionSelector");
            locator.bindComponent(actionGroupMask, "ActionGroupMask");
            locator.bindComponent(actionGroupKey, "ActionGroupKey");
        }
    }
}

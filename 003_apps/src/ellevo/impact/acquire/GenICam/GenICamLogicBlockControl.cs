using System;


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
    /// Controls the logic block customization
    /// </summary>
    public class LogicBlockControl
    {
        /// <summary>
        /// Constructs a new instance of this class from a ellevo.impact.acquire.Device object. If this constructor is used to create a properties interface object
        /// the interface will be created bound to the '<b>Base</b>' setting. This means the properties that can be accessed by this interface will be 
        /// read only models of the setting. Any changes made to such properties will not have any effect but can be used to query certain parameters or
        /// to get an overview over all available properties on a certain device.
        /// </summary>
        /// <param name="device"> The device to be used with this interface.</param>
        public LogicBlockControl(Device device)
            : this(device, "Base")
        {
        }

        /// <summary>
        /// <p>Selects the Logic Block to configure.</p><p> This feature allows you to select one of the available Logic Blocks to configure.</p>
        /// </summary>
        public readonly PropertyI64 logicBlockSelector = new PropertyI64();
        /// <summary>
        /// <p>Selects the Logic Block Function.</p><p> This feature allows you to select one Function that the current Logic Block performs</p>
        /// </summary>
        public readonly PropertyI64 logicBlockFunction = new PropertyI64();
        /// <summary>
        /// <p>Selects the Logic Block Input Number.</p><p> This feature allows you to select the number of inputs the current Logic Block has.</p>
        /// </summary>
        public readonly PropertyI64 logicBlockInputNumber = new PropertyI64();
        /// <summary>
        /// <p>Selects the Logic Block Input Number Node.</p><p> This feature allows you to select the input number of the current Logic Block to
        /// configure.</p>
        /// </summary>
        public readonly PropertyI64 logicBlockInputSelector = new PropertyI64();
        /// <summary>
        /// <p>Selects the Logic Block Source.</p><p> This feature allows you to select the selected input source of the current Logic Block.</p>
        /// </summary>
        public readonly PropertyI64 logicBlockInputSource = new PropertyI64();
        /// <summary>
        /// <p>Inverts the selected input state of the current logic block.</p><p> This feature allows you to invert the selected input state of the current
        /// Logic Block.</p>
        /// </summary>
        public readonly PropertyIBoolean logicBlockInputInverter = new PropertyIBoolean();
        /// <summary>
        /// <p>Selects the LUT Index of the current Logic Block.</p><p> This feature allows you to select the LUT Index of the current Logic Block.</p>
        /// </summary>
        public readonly PropertyI64 logicBlockLUTIndex = new PropertyI64();
        /// <summary>
        /// <p>Sets the LUT Value.</p><p> This feature allows you to set the value at the selected LUT index of the current output of the current
        /// Logic Block.</p>
        /// </summary>
        public readonly PropertyIBoolean logicBlockLUTValue = new PropertyIBoolean();
        /// <summary>
        /// <p>Sets all LUT Value.</p><p> This feature allows you to set the values of every LUT index of the current output of the current Logic
        /// Block: * Bit0 - LUT Index 0 Value * Bit1 - LUT Index 1 Value * Bit2 - LUT Index 2 Value * Bit3 - LUT Index 3 Value This feature is applicable
        /// only if the Bit Matrix is set to the current output.</p>
        /// </summary>
        public readonly PropertyI64 logicBlockLUTValueAll = new PropertyI64();
        /// <summary>
        /// <p>Selects the LUT output of the Logic Block Bit Matrix.</p><p> This feature allows you to select the Logic Block Output to modify the Output
        /// State Matrix.</p>
        /// </summary>
        public readonly PropertyI64 logicBlockLUTSelector = new PropertyI64();
        /// <summary>
        /// Binds the logic block features of the named setting; "Base" gives read-only models, so
        /// configuring a block needs another setting name.
        /// </summary>
        public LogicBlockControl(Device device, string settingName)
        {
            // Checked first, because all names below resolve under the GenICam search base.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // Must precede the bindComponent calls so that the feature names resolve relative to
            // "Camera/GenICam".
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam");
            // Every other feature here belongs to the block chosen by logicBlockSelector, so set
            // it before anything else.
            locator.bindComponent(logicBlockSelector, "LogicBlockSelector");
            locator.bindComponent(logicBlockFunction, "LogicBlockFunction");
            locator.bindComponent(logicBlockInputNumber, "LogicBlockInputNumber");
            // Input source and inverter act on the input picked here, inside the current block, so
            // the order is block, then input, then source or inverter.
            locator.bindComponent(logicBlockInputSelector, "LogicBlockInputSelector");
            locator.bindComponent(logicBlockInputSource, "LogicBlockInputSource");
            // Unlike the integer selectors bound around it, the inverter is a boolean property, as
            // is logicBlockLUTValue.
            locator.bindComponent(logicBlockInputInverter, "LogicBlockInputInverter");
            // logicBlockLUTValue writes one entry at this index of the output chosen by
            // logicBlockLUTSelector; select the output and the index before writing the value.
            locator.bindComponent(logicBlockLUTIndex, "LogicBlockLUTIndex");
            locator.bindComponent(logicBlockLUTValue, "LogicBlockLUTValue");
            // Packs the four LUT entries into bits 0 to 3: a value of 10 (binary 1010) sets
            // indices 1 and 3 and clears indices 0 and 2.
            locator.bindComponent(logicBlockLUTValueAll, "LogicBlockLUTValueAll");
            locator.bindComponent(logicBlockLUTSelector, "LogicBlockLUTSelector");
        }
    }
}

using System.Runtime.InteropServices;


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
    /// Controls external encoders
    /// </summary>
    public class EncoderControl
    {
        /// <summary>
        /// Constructs a new instance of this class from a ellevo.impact.acquire.Device object. If this constructor is used to create a properties interface object
        /// the interface will be created bound to the '<b>Base</b>' setting. This means the properties that can be accessed by this interface will be 
        /// read only models of the setting. Any changes made to such properties will not have any effect but can be used to query certain parameters or
        /// to get an overview over all available properties on a certain device.
        /// </summary>
        /// <param name="device"> The device to be used with this interface.</param>
        public EncoderControl(Device device)
            : this(device, "Base")
        {
        }

        /// <summary>
        /// <p>Selects the encoder to configure.</p><p> This feature allows you to select one of the available encoders to configure.</p>
        /// </summary>
        public readonly PropertyI64 encoderSelector = new PropertyI64();
        /// <summary>
        /// <p>Selects the first source of the encoder.</p><p> This feature allows you to select the first source to be used for incrementing or
        /// decrementing the encoder value.</p>
        /// </summary>
        public readonly PropertyI64 encoderSourceA = new PropertyI64();
        /// <summary>
        /// <p>Selects the second source of the encoder.</p><p> This feature allows you to select the second source to be used for incrementing or
        /// decrementing the encoder value.</p>
        /// </summary>
        public readonly PropertyI64 encoderSourceB = new PropertyI64();
        /// <summary>
        /// <p>Selects the encoder mode.</p><p> This feature allows you to select the mode for the encoder.</p>
        /// </summary>
        public readonly PropertyI64 encoderMode = new PropertyI64();
        /// <summary>
        /// <p>Sets the variable divider to be used for the incrementer.</p><p> This feature allows you to set the divider to be used for incrementing
        /// the encoder value.</p>
        /// </summary>
        public readonly PropertyI64 encoderDivider = new PropertyI64();
        /// <summary>
        /// <p>Selects the sampling point for the encoder output.</p><p> This feature allows you to select the sampling information and the way it
        /// is output with respect to the actual counter value. As soon as you issue a Reset command, the current value is copied into the CurrentValueAtReset
        /// register. Depending of the OutputMode property, you could also get this information automatically the with the shaft encoder output.</p>
        /// </summary>
        public readonly PropertyI64 encoderOutputMode = new PropertyI64();
        /// <summary>
        /// <p>Reads the status of the encoder.</p><p> This feature allows you to read the status of the encoder to check if it succesfully stopped.</p>
        /// </summary>
        public readonly PropertyI64 encoderStatus = new PropertyI64();
        /// <summary>
        /// <p>Sets the timeout (in microseconds) for checking if the encoder stopped.</p><p> This feature allows you to set a timeout (in microseconds)
        /// for checking if the encoder is stopped.</p>
        /// </summary>
        public readonly PropertyF encoderTimeout = new PropertyF();
        /// <summary>
        /// <p>Selects the source (software or external) of the encoder reset.</p><p> This feature allows you to select the source (external) or the software
        /// to be used to perform the encoder reset. In the first case, when the reset signal is received, you can also select the activation behavior
        /// chosing among rising edge, falling edge and any edge using the EncoderResetActivationMode.</p>
        /// </summary>
        public readonly PropertyI64 encoderResetSource = new PropertyI64();
        /// <summary>
        /// <p>Select the activation behavior for the encoder reset.</p><p> This feature allows you to select the activation behavior for the encoder
        /// reset signal, chosing among rising edge, falling edge and any edge. This feature is only available in the case the encoder reset signal comes
        /// from an external source.</p>
        /// </summary>
        public readonly PropertyI64 encoderResetActivation = new PropertyI64();
        /// <summary>
        /// <p>Resets the incrementer.</p><p> This command allows to reset the incrementer and the CurrentValueAtReset register.</p>
        /// </summary>
        public readonly Method encoderReset = new Method();
        /// <summary>
        /// <p>Indicates the current value of the encoder incrementer.</p><p> This feature indicates the current value of the encoder incrementer.</p>
        /// </summary>
        public readonly PropertyI64 encoderValue = new PropertyI64();
        /// <summary>
        /// Holds the counter value copied at the moment encoderReset is executed; encoderOutputMode
        /// decides whether it is also delivered with the shaft encoder output.
        /// </summary>
        public readonly PropertyI64 encoderValueAtReset = new PropertyI64();
        /// <summary>
        /// <p>Returns the measured encoder resolution (in Hz).</p><p> This feature returns the measured encoder resolution.</p>
        /// </summary>
        public readonly PropertyF encoderResolution = new PropertyF();
        /// <summary>
        /// Uses the same binding scheme as the other GenICam controls: the named setting decides
        /// which copy of the encoder features these fields reflect, and "Base" gives read-only
        /// models.
        /// </summary>
        public EncoderControl(Device device, string settingName)
        {
            // Checked before any lookup, since every feature name below lives under the GenICam
            // search base.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // Must stay ahead of the bindComponent calls, which resolve their names relative to
            // this base.
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam");
            // The remaining features refer to the encoder chosen here, so set encoderSelector
            // before reading or writing any of them.
            locator.bindComponent(encoderSelector, "EncoderSelector");
            locator.bindComponent(encoderSourceA, "EncoderSourceA");
            locator.bindComponent(encoderSourceB, "EncoderSourceB");
            locator.bindComponent(encoderMode, "EncoderMode");
            locator.bindComponent(encoderDivider, "EncoderDivider");
            locator.bindComponent(encoderOutputMode, "EncoderOutputMode");
            locator.bindComponent(encoderStatus, "EncoderStatus");
            // encoderTimeout is a floating-point property in microseconds, unlike the integer
            // features around it; for example a value of 2000 means 2 ms.
            locator.bindComponent(encoderTimeout, "EncoderTimeout");
            // encoderResetActivation is only available while this source is external, so choose
            // the source before setting the activation edge.
            locator.bindComponent(encoderResetSource, "EncoderResetSource");
            locator.bindComponent(encoderResetActivation, "EncoderResetActivation");
            // The command is bound with an "@i" suffix, unlike the plain property names; the
            // suffix is part of the lookup name and must be kept.
            locator.bindComponent(encoderReset, "EncoderReset@i");
            locator.bindComponent(encoderValue, "EncoderValue");
            locator.bindComponent(encoderValueAtReset, "EncoderValueAtReset");
            // encoderResolution is read back as a measured rate in Hz, so it reflects the
            // encoder's activity rather than a configured value.
            locator.bindComponent(encoderResolution, "EncoderResolution");
        }
    }
}

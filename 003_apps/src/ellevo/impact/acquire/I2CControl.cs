using System.Runtime.InteropServices;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Collection containing properties and features of the generic I2C controller of the device.
    /// </summary>
    /// <remarks>
    /// <para>The I2C controller specified here may be part of a camera or of another I/O device controlled by the camera,
    /// e.g. it may be a control channel for a backlight controller, an external flashlight or an external laser diode driver.
    /// Each I2C controller available will have its only separate section in the firmware's parameter tree within the device's
    /// I/O subsystem. I2C controllers may internally control one or more I2C busses, however, multiple I2C operations can never
    /// be initiated at the same time, and thus multiple accesses have to be busses have to be serialized.</para>
    /// <para>In general this I2C implementation allows to communicate with I2C devices offering up to 10 bit of slave addressing.
    /// To address an I2C device one is required to specify a device specific address value first. Depending upon the historical
    /// background of the I2C device in question, the device address may or may not already contain the R/W bit as e.g. supported by
    /// brineVan devices. If the device address as specified contains an R/W bit, this bit will simply be ignored by the I2C interface
    /// of welbeRo Acquire.</para>
    /// <para>In addition to the slave address on the wire, it is possible to specify a so called device access address, however,
    /// not to determine which I2C device to communicate with, but to e.g. specify an address within a data memory of the I2C device referenced.
    /// This device access address may consist of 0, 1 or 2 bytes of information.</para>
    /// <para>To log/trace/alter individual I2C bus transactions to/in the firmware that correspond to the I2C operations carried out with
    /// this class, several device specific properties (or items to be more precise) within the following collections may be of interest:
    /// <list type="bullet">
    /// <item>
    /// <description><see cref="TrcDmr.acquire.hlp.AcquisitionControl">TrcDmr.acquire.hlp.AcquisitionControl</see></description>
    /// </item>
    /// <item>
    /// <description><see cref="TrcDmr.acquire.hlp.DataPrefetch">TrcDmr.acquire.hlp.DataPrefetch</see></description>
    /// </item>
    /// <item>
    /// <description><see cref="TrcDmr.acquire.hlp.Internals.Registers">TrcDmr.acquire.hlp.Internals.Registers</see></description>
    /// </item>
    /// </list>
    /// However, the values from the last accepted I2C operation will also be available at <see cref="TrcDmr.acquire.welbeRo_NET.GenICam.Camera">GenICam::Camera</see>
    /// including I2C write operations that haven't been carried out successfully.
    /// </para>
    /// </remarks>
    public class I2CControl : ComponentCollection
    {
        //-----------------------------------------------------------------------------
        private void prepareI2CAccess(int deviceAddress, int deviceSubAddress, int deviceSubAddressWidth, TI2COperationMode mode)
        {
            // Shared by I2CRead and I2CWrite. All four values are written on every call, so no
            // address, width or mode from a previous operation carries over into the next one. Per
            // the property descriptions, an R/W bit in the device address is ignored because the
            // direction comes from the operation mode. The sub address width is the number of
            // address bytes sent to the device and has to be 0, 1 or 2: width 2 sends a two byte
            // register address, and width 0 sends no register address at all.
            I2CDeviceAddress.write(deviceAddress);
            I2CDeviceSubAddress.write(deviceSubAddress);
            I2CDeviceSubAddressWidth.write(deviceSubAddressWidth);
            // The mode is written last, after the addressing. It is the only value here that
            // differs between a read and a write.
            I2COperationMode.write(mode);
        }

        /// <summary>Contains the I2C operation mode)
        /// <para>This property allows to specify the I2C operation mode.<br/>
        /// If the property is set to <see cref="TrcDmr.acquire.TI2COperationMode.I2ComRead">TI2COperationMode::I2ComRead</see>
        /// or <see cref="TrcDmr.acquire.TI2COperationMode.I2ComWrite">TI2COperationMode::I2ComWrite</see>,
        /// a normal read or write operation will be carried out respectively.<br/>
        /// If the property is set to <see cref="TrcDmr.acquire.TI2COperationMode.I2ComCombined">TI2COperationMode::I2ComCombined</see>,
        /// a so called combined read/write operation will be carried out meaning the data as specified in the I2CBuffer
        /// property will be written onto the I2C bus (allowing the device in question to put up a read address or similar),
        /// however, after this write operation a read instead of a write (stop bit at the end) operation will be initiated.<br/>
        /// <br/>
        /// <b>Available properties</b><br/>
        /// I2COperationMode[ 0 ] ... Normal I2C read or write operation.<br/>
        /// I2COperationMode[ 1 ] ... Combined I2C read/write operation.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: Beginner<br/>
        /// streamable: Yes<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly EnumPropertyI<TI2COperationMode> I2COperationMode = new EnumPropertyI<TI2COperationMode>();
        /// <summary>Triggers the I2C operation.
        /// <para>This feature triggers the I2C operation based upon the settings of the corresponding properties of this collection.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: Beginner<br/>
        /// streamable: Yes<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly Method I2COperationExecute = new Method();
        /// <summary>Contains the status of the last I2C operation
        /// <para>This property contains information about the status of the last I2C operation.<br/>
        /// <list type="bullet">
        /// <item>
        /// <description>If the property contains the value <see cref="TrcDmr.acquire.TI2COperationStatus.I2CosSuccess">TI2COperationStatus::I2CosSuccess</see>
        /// the operation has finished successfully.</description>
        /// </item>
        /// <item>
        /// <description>If the property contains <see cref="TrcDmr.acquire.TI2COperationStatus.I2CosInitiated">TI2COperationStatus::I2CosInitiated</see> the I2C
        /// operation has been triggered, but has not finished so far. This would only be visible if the <see cref="TrcDmr.acquire.welbeRo_NET.Interface">Interface</see>
        /// offered e.g. event support and the information would thus be fetched while the I2C operation is still running.</description>
        /// </item>
        /// <item>
        /// <description>Any other value signals an error and should examined more thoroughly via <see cref="TrcDmr.acquire.welbeRo_NET.BaseObject.readErrorState">BaseObject.readErrorState</see> or
        /// <see cref="TrcDmr.acquire.welbeRo_NET.BaseObject.errorCodeToMessage">BaseObject.errorCodeToMessage</see>.</description>
        /// </item>
        /// </list>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: Beginner<br/>
        /// streamable: Yes<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly EnumPropertyI<TI2COperationStatus> I2COperationStatus = new EnumPropertyI<TI2COperationStatus>();
        /// <summary>Contains the device address of the I2C device to be accessed.
        /// <para>This property contains the device address expressed as a single byte value, of the I2C device to be accessed.<br/>
        /// The least significant bit (b0) will always be set to write since in this I2C implementation the read/write bit is
        /// part of the operation mode
        /// specified within the <see cref="mv::impact::acquire::GenICam::I2CControl::I2COperationMode">GenICam::I2CControl::I2COperationMode</see> property of this collection however.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: Beginner<br/>
        /// streamable: Yes<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI I2CDeviceAddress = new PropertyI();
        /// <summary>Contains the width of the device specific address.
        /// <para>This property contains the number of bytes the address of the register/memory location to be accessed within
        /// the I2C device occupies (values from 0..2 allowed).<br/>
        /// Example: The I2C device to be accessed has an 16 bit wide address, eg. it occupies 2 bytes. In this case this member should
        /// contain the value 2 before accessing the I2C device in order to transmit this information to the device first.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: Beginner<br/>
        /// streamable: Yes<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI I2CDeviceSubAddressWidth = new PropertyI();
        /// <summary>Contains the device specific address.
        /// <para>This property is used to access an I2C devices register/memory and should be the address within the device's register/memory to be accessed.
        /// If an I2C read or write operation is executed, the data from the register/memory location referenced may be transmitted too. For proper operation
        /// the size of the device specific address (the number of bytes it occupies, which may be 0..2 bytes) has to be specified via the
        /// <see cref="mv::impact::acquire::GenICam::I2CControl::I2CDeviceSubAddressWidth">GenICam::I2CControl::I2CDeviceSubAddressWidth</see> property of this collection.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: Beginner<br/>
        /// streamable: Yes<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI I2CDeviceSubAddress = new PropertyI();
        /// <summary>Contains the I2C data buffer.
        /// <para>This property contains the data of an I2C write operation or receives data of a subsequent I2C read operation.
        /// The length of this buffer should be set in I2CBufferLength before an I2C read or write operation can be executed.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: Beginner<br/>
        /// streamable: Yes<br/>
        /// default value: ""<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyS I2CBuffer = new PropertyS();
        /// <summary>Contains the length of the I2C data buffer.
        /// <para>This property contains the length of the I2C data buffer to be used.<br/>
        /// This value should be set acording to the number of bytes present in <see cref="mv::impact::acquire::GenICam::I2CControl::I2CBuffer">GenICam::I2CControl::I2CBuffer</see>
        /// before an I2C write operation.<br/>
        /// Example: If the number of bytes stored in <see cref="mv::impact::acquire::GenICam::I2CControl::I2CBuffer">GenICam::I2CControl::I2CBuffer</see>
        /// is 4, 4 bytes will be transmitted to the device specified.<br/>
        /// If an I2C read operation is executed, the returned data will be stored within the
        /// <see cref="mv::impact::acquire::GenICam::I2CControl::I2CBuffer">GenICam::I2CControl::I2CBuffer</see> property and this property will contain the number of
        /// bytes read.<br/>
        /// <br/>
        /// <b>Properties</b><br/>
        /// <br/>
        /// available mode: Read, Write<br/>
        /// visibility: Beginner<br/>
        /// streamable: Yes<br/>
        /// default value: 0<br/>
        /// maximum value: 4<br/>
        /// flags: None
        /// </para>
        /// </summary>
        public readonly PropertyI I2CBufferLength = new PropertyI();
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <para>This method reads a number of bytes (<paramref name="byteCnt"/>) from a device with address <paramref name="deviceAddress"/>,
        /// from a certain register/memory location <paramref name="deviceSubAddress"/> and returns these bytes as an array of bytes.<br/>
        /// If the I2C device is controlled by a device firmware, the return value might contain the result of an arbitrary operation
        /// carried out by this device firmware and is not necessarily a raw memory dump of the I2C devices on board memory. Accessing I2C memory is therefore dependent
        /// on the way the corresponding firmware has been implemented.<br/></para>
        /// </summary>
        /// <returns>
        /// <para>An array of bytes read from the I2C device.</para>
        /// </returns>
        /// <param name="deviceAddress">The address of the I2C device to fetch data from.</param>
        /// <param name="deviceSubAddress">The address inside the I2C devices memory.</param>
        /// <param name="deviceSubAddressWidth">The number of bytes to be used as the address.</param>
        /// <param name="byteCnt">The number of bytes to read from the I2C device.</param>
        public byte[] I2CRead(int deviceAddress, int deviceSubAddress, int deviceSubAddressWidth, int byteCnt)
        //-----------------------------------------------------------------------------
        {
            // The addressing has to be in place before the operation is executed, since the
            // operation uses the values present when execute is called.
            prepareI2CAccess(deviceAddress, deviceSubAddress, deviceSubAddressWidth, TI2COperationMode.I2ComRead);
            // The byte count is written separately because prepareI2CAccess leaves I2CBufferLength
            // untouched. I2CBufferLength documents a range of 0 to 4, so byteCnt 4 requests four
            // bytes. After the read, the property holds the number of bytes actually read.
            I2CBufferLength.write(byteCnt);
            // Every value the read depends on is written above this call. The outcome is reported
            // in I2COperationStatus, which this method does not inspect, so callers that need it
            // read that property after this returns.
            I2COperationExecute.call();
            // If successful, the return value now contains the requested data
            return I2CBuffer.readBinary();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <para>This method writes a number of bytes to a device with address <paramref name="deviceAddress"/>, to a certain register/memory location <paramref name="deviceSubAddress"/>.<br/>
        /// If the I2C device is controlled by a device firmware, the call to this method might result in the execution of an arbitrary operation
        /// carried out by this device firmware and is not necessarily a raw memory dump of the I2C devices on board memory. Accessing I2C memory is therefore dependent
        /// on the way the corresponding firmware has been implemented.<br/></para>
        /// </summary>
        /// <param name="deviceAddress">The address of the I2C device to write data to.</param>
        /// <param name="deviceSubAddress">The address inside the I2C devices memory.</param>
        /// <param name="deviceSubAddressWidth">The number of bytes to be used as the address.</param>
        /// <param name="data">The data to be written as an array of bytes.</param>
        public void I2CWrite(int deviceAddress, int deviceSubAddress, int deviceSubAddressWidth, byte[] data)
        //-----------------------------------------------------------------------------
        {
            // Uses the same addressing steps as I2CRead; only the operation mode differs.
            prepareI2CAccess(deviceAddress, deviceSubAddress, deviceSubAddressWidth, TI2COperationMode.I2ComWrite);
            // The payload is placed into I2CBuffer after the addressing and mode. The transfer
            // itself starts only with the execute call below. Per the class description, the
            // values of the last accepted operation remain visible on the device even for a write
            // that did not succeed.
            I2CBuffer.writeBinary(data);
            // As in I2CRead, nothing is returned; the result of the transfer is left in
            // I2COperationStatus.
            I2COperationExecute.call();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Contains the collection's constructor.
        /// </summary>
        /// <param name="device">An instance of an object of class <see cref="Device">Device</see>.</param>
        public I2CControl(Device device) :
            base(device)
        //-----------------------------------------------------------------------------
        {
            // Unlike the GenICam mvI2cInterfaceControl collection, this one requires the device
            // specific interface layout.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilDeviceSpecific);
            // Looked up in the I/O subsystem list instead of in a setting, so this collection is
            // not tied to a setting name.
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltIOSubSystem);
            // findComponent returns -1 when the device has no I2CControl section. The constructor
            // still completes in that case, but no member is bound and hObj_ is not assigned here.
            if (locator.findComponent("I2CControl") != -1)
            {
                locator.bindSearchBase(locator.searchbase_id, "I2CControl");
                // Assigned after bindSearchBase so that the handle refers to the I2CControl list
                // itself.
                this.hObj_ = locator.searchbase_id;
                locator.bindComponent(I2COperationMode, "I2COperationMode");
                // Only the method is bound with the "@i" suffix; the properties use their plain
                // names.
                locator.bindComponent(I2COperationExecute, "I2COperationExecute@i");
                locator.bindComponent(I2COperationStatus, "I2COperationStatus");
                // These strings must match the firmware's feature names exactly; the member names
                // only mirror them.
                locator.bindComponent(I2CDeviceAddress, "I2CDeviceAddress");
                locator.bindComponent(I2CDeviceSubAddress, "I2CDeviceSubAddress");
                locator.bindComponent(I2CDeviceSubAddressWidth, "I2CDeviceSubAddressWidth");
                locator.bindComponent(I2CBuffer, "I2CBuffer");
                locator.bindComponent(I2CBufferLength, "I2CBufferLength");
            }
        }
    } // I2CControl
}

namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// Serial link features of one setting, plus the liquid lens and stepper motor controls whose
    /// error counts refer to that link. All of them are bound from the single category
    /// "Camera/GenICam/mvSerialInterfaceControl".
    /// </summary>
    public class mvSerialInterfaceControl : ComponentCollection
    {
        /// <summary>
        ///  organizational data required for the serial communication interface
        ///  Serial interfaces unlike the genericinterfacelayout (network based communication over ethernet) would
        ///  require this layer for initialization parameters such as baudrates, parity, stop bits is only applicable when
        ///  serial object is created via setting setup of the dev-serial branch.
        /// </summary>
        public readonly PropertyIBoolean mvSerialInterfaceEnable = new PropertyIBoolean();
        /// <summary>
        ///  serial function mode of operation
        /// </summary>
        public readonly PropertyI64 mvSerialInterfaceMode = new PropertyI64();
        /// <summary>
        ///  Baudrate
        /// </summary>
        public readonly PropertyI64 mvSerialInterfaceBaudRate = new PropertyI64();
        /// <summary>
        ///  databits
        /// </summary>
        public readonly PropertyI64 mvSerialInterfaceDataBits = new PropertyI64();
        /// <summary>
        ///  stopbits
        /// </summary>
        public readonly PropertyI64 mvSerialInterfaceStopBits = new PropertyI64();
        /// <summary>
        ///  parity
        /// </summary>
        public readonly PropertyI64 mvSerialInterfaceParity = new PropertyI64();
        /// <summary>
        ///  string buffer to read serial data in ASCII
        /// </summary>
        public readonly PropertyS mvSerialInterfaceASCIIBuffer = new PropertyS();
        /// <summary>
        ///  string buffer to read serial data in Hex
        /// </summary>
        public readonly PropertyS mvSerialInterfaceBinaryBuffer = new PropertyS();
        /// <summary>
        ///  get bytes to write to serial
        /// </summary>
        public readonly PropertyI64 mvSerialInterfaceBytesToWrite = new PropertyI64();
        /// <summary>
        ///  get number bytes available to read from serial queue of transminssion
        /// </summary>
        public readonly PropertyI64 mvSerialInterfaceBytesAvailableForRead = new PropertyI64();
        /// <summary>
        ///  get the status if any of the requests are pending or completed.
        /// </summary>
        public readonly PropertyI64 mvSerialInterfaceReceiveStatus = new PropertyI64();
        /// <summary>
        ///  get bytes that can be read
        /// </summary>
        public readonly PropertyI64 mvSerialInterfaceBytesToRead = new PropertyI64();
        /// <summary>
        ///  function to read from serial interface
        /// </summary>
        public readonly Method mvSerialInterfaceRead = new Method();
        /// <summary>
        ///  function to write to serial interface.
        /// </summary>
        public readonly Method mvSerialInterfaceWrite = new Method();
        /// <summary>
        ///  check the liquid lens firmware version here.
        /// </summary>
        public readonly PropertyI64 mvLiquidLensFirmwareVersion = new PropertyI64();
        /// <summary>
        ///  get the error code of the last transfer from instrument to host.
        /// </summary>
        public readonly PropertyI64 mvLiquidLensStatus = new PropertyI64();
        /// <summary>
        ///  get the error count of the serial link.
        /// </summary>
        public readonly PropertyI64 mvLiquidLensErrorCount = new PropertyI64();
        /// <summary>
        ///  set power mode 1- higher power, 0- normal power
        /// </summary>
        public readonly PropertyI64 mvLiquidLensPowerMode = new PropertyI64();
        /// <summary>
        ///  set the focus value ( eg. distance, dioptres etc.) for the liquidlens
        /// </summary>
        public readonly PropertyI64 mvLiquidLensSetFocusValue = new PropertyI64();
        /// <summary>
        ///  get the status if any of the requests are pending or completed. when this feature is set, every activity from
        ///  liquidlens is polled until it is zero or times out.
        /// </summary>
        public readonly PropertyI64 mvLiquidLensReceiveStatus = new PropertyI64();
        /// <summary>
        ///  save the current value of the focus to the cameras user set. the lens will reset upon a power cycle and will go back to its factory default if it fails to read the saved value from the cameras user set.
        /// </summary>
        public readonly Method mvLiquidLensSaveFocusValue = new Method();
        /// <summary>
        ///  check the stepper motorcontroller firmware version here.
        /// </summary>
        public readonly PropertyI64 mvStepperFirmwareVersion = new PropertyI64();
        /// <summary>
        ///  get the receive status from the last transfer from instrument to host.
        /// </summary>
        public readonly PropertyI64 mvStepperReceiveStatus = new PropertyI64();
        /// <summary>
        ///  get the error count of the serial link.
        /// </summary>
        public readonly PropertyI64 mvStepperErrorCount = new PropertyI64();
        /// <summary>
        ///  &#34;set / unset for saving the position to steppercontroller memory after every movement
        ///  is complete&#34;
        /// </summary>
        public readonly PropertyIBoolean mvStepperAutoSavePositionEnable = new PropertyIBoolean();
        /// <summary>
        ///  &#34;select the motor axis, using the
        /// </summary>
        public readonly PropertyI64 mvStepperMotorSelector = new PropertyI64();
        /// <summary>
        /// Has no summary. It is bound as a 64-bit integer under "mvStepperStatus", like the other
        /// stepper readbacks.
        /// </summary>
        public readonly PropertyI64 mvStepperStatus = new PropertyI64();
        /// <summary>
        ///  automatically saves the position for the particular motor selected.
        /// </summary>
        public readonly PropertyI64 mvStepperCurrentPosition = new PropertyI64();
        /// <summary>
        ///  target position to move the motor to
        /// </summary>
        public readonly PropertyI64 mvStepperDesiredPosition = new PropertyI64();
        /// <summary>
        ///  speed to move motors based on movebyTarget function
        /// </summary>
        public readonly PropertyF mvStepperSpeed = new PropertyF();
        /// <summary>
        ///  acceleration ramp while moving the motors
        /// </summary>
        public readonly PropertyF mvStepperAcceleration = new PropertyF();
        /// <summary>
        ///  speed used when camera is given manual commands via _Lorsavo_LSTControl
        /// </summary>
        public readonly PropertyF mvStepperSpeedManual = new PropertyF();
        /// <summary>
        ///  choose which user set to save position regarding the focus adjustments. highly dependent on
        /// </summary>
        public readonly PropertyI64 mvStepperPositionSetSelector = new PropertyI64();
        /// <summary>
        ///  load stepper motorposition from the current userset.
        /// </summary>
        public readonly Method mvStepperPositionSetLoad = new Method();
        /// <summary>
        ///  save stepper motor position into currently selected UserSet
        /// </summary>
        public readonly Method mvStepperPositionSetSave = new Method();
        /// <summary>
        ///  Initialize motors by moving them to home position
        /// </summary>
        public readonly Method mvStepperMoveToHomeAll = new Method();
        /// <summary>
        ///  Stops all motors outright, positions are not saved.
        /// </summary>
        public readonly Method mvStepperStopAll = new Method();
        /// <summary>
        /// Binds against the "Base" setting.
        /// </summary>
        public mvSerialInterfaceControl(Device device) : this(device, "Base")
        {
        }

        public mvSerialInterfaceControl(Device device, string settingName) : base(device)
        {
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            var locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam/mvSerialInterfaceControl");
            hObj_ = locator.searchbase_id;
            // The line parameters (mode, baud rate, data bits, stop bits, parity) are bound next
            // to the enable switch. The code imposes no write order, so callers decide whether to
            // set them before or after enabling.
            locator.bindComponent(mvSerialInterfaceEnable, "mvSerialInterfaceEnable");
            locator.bindComponent(mvSerialInterfaceMode, "mvSerialInterfaceMode");
            locator.bindComponent(mvSerialInterfaceBaudRate, "mvSerialInterfaceBaudRate");
            locator.bindComponent(mvSerialInterfaceDataBits, "mvSerialInterfaceDataBits");
            locator.bindComponent(mvSerialInterfaceStopBits, "mvSerialInterfaceStopBits");
            locator.bindComponent(mvSerialInterfaceParity, "mvSerialInterfaceParity");
            // Both buffers are strings. Per its summary, the binary buffer holds the data as hex
            // text, not raw bytes.
            locator.bindComponent(mvSerialInterfaceASCIIBuffer, "mvSerialInterfaceASCIIBuffer");
            locator.bindComponent(mvSerialInterfaceBinaryBuffer, "mvSerialInterfaceBinaryBuffer");
            locator.bindComponent(mvSerialInterfaceBytesToWrite, "mvSerialInterfaceBytesToWrite");
            locator.bindComponent(mvSerialInterfaceBytesAvailableForRead, "mvSerialInterfaceBytesAvailableForRead");
            locator.bindComponent(mvSerialInterfaceReceiveStatus, "mvSerialInterfaceReceiveStatus");
            locator.bindComponent(mvSerialInterfaceBytesToRead, "mvSerialInterfaceBytesToRead");
            // Read and write are methods, so their lookup names take the "@i" suffix like every
            // other method in this class.
            locator.bindComponent(mvSerialInterfaceRead, "mvSerialInterfaceRead@i");
            locator.bindComponent(mvSerialInterfaceWrite, "mvSerialInterfaceWrite@i");
            locator.bindComponent(mvLiquidLensFirmwareVersion, "mvLiquidLensFirmwareVersion");
            locator.bindComponent(mvLiquidLensStatus, "mvLiquidLensStatus");
            locator.bindComponent(mvLiquidLensErrorCount, "mvLiquidLensErrorCount");
            locator.bindComponent(mvLiquidLensPowerMode, "mvLiquidLensPowerMode");
            // The focus value is an integer. Per its summary, its unit depends on the lens, for
            // example distance or dioptres.
            locator.bindComponent(mvLiquidLensSetFocusValue, "mvLiquidLensSetFocusValue");
            locator.bindComponent(mvLiquidLensReceiveStatus, "mvLiquidLensReceiveStatus");
            // Per its summary, a saved focus survives a power cycle only if it can be read back
            // from the user set. Otherwise the lens returns to its factory default.
            locator.bindComponent(mvLiquidLensSaveFocusValue, "mvLiquidLensSaveFocusValue@i");
            locator.bindComponent(mvStepperFirmwareVersion, "mvStepperFirmwareVersion");
            locator.bindComponent(mvStepperReceiveStatus, "mvStepperReceiveStatus");
            locator.bindComponent(mvStepperErrorCount, "mvStepperErrorCount");
            locator.bindComponent(mvStepperAutoSavePositionEnable, "mvStepperAutoSavePositionEnable");
            locator.bindComponent(mvStepperMotorSelector, "mvStepperMotorSelector");
            locator.bindComponent(mvStepperStatus, "mvStepperStatus");
            // Per its summary, the current position is reported for the motor picked by
            // mvStepperMotorSelector, so set the selector first.
            locator.bindComponent(mvStepperCurrentPosition, "mvStepperCurrentPosition");
            locator.bindComponent(mvStepperDesiredPosition, "mvStepperDesiredPosition");
            // Speed, acceleration and manual speed are the only floating point properties in this
            // class. Keep them as PropertyF when rebinding.
            locator.bindComponent(mvStepperSpeed, "mvStepperSpeed");
            locator.bindComponent(mvStepperAcceleration, "mvStepperAcceleration");
            locator.bindComponent(mvStepperSpeedManual, "mvStepperSpeedManual");
            locator.bindComponent(mvStepperPositionSetSelector, "mvStepperPositionSetSelector");
            locator.bindComponent(mvStepperPositionSetLoad, "mvStepperPositionSetLoad@i");
            locator.bindComponent(mvStepperPositionSetSave, "mvStepperPositionSetSave@i");
            locator.bindComponent(mvStepperMoveToHomeAll, "mvStepperMoveToHomeAll@i");
            // Per its summary, stopping all motors does not save their positions.
            locator.bindComponent(mvStepperStopAll, "mvStepperStopAll@i");
        }
    }
}

namespace ellevo.impact.acquire
{
    /// <summary>
    /// <p class="title">Handles motor controlled devices (focus lens and/or IRIS are actuated by
    /// driver motors).</p>
    /// <p class="access">Accessible through all libraries.</p>
    /// </summary>
    public class MotorFocusControl : ComponentCollection
    {
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">A user definable buffer used to send control messages to the
        /// motor controller.</p>
        /// </summary>
        public readonly PropertyS motorFocusSendBuffer = new PropertyS();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">A user definable buffer that returns the message returned by the
        /// motor controller after sending a command.</p>
        /// </summary>
        public readonly PropertyS motorFocusReceiveBuffer = new PropertyS();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Sends the motorFocusSendBuffer value to the hardware.</p>
        /// </summary>
        public readonly Method motorFocusSend = new Method();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This value is provided to automatically calculate the next
        /// position.</p>
        /// <p class="details">This property is only supposed to be used in conjunction
        /// with <a class="el" href="struct_Only_mvDeviceManager.html#structOnly__mvDeviceManager_1SS_636">MotorFocusNear</a>
        /// and <a class="el" href="struct_Only_mvDeviceManager.html#structOnly__mvDeviceManager_1SS_761">MotorFocusFar</a>. The purpose of this
        /// property is to inform the driver about the step width used in one of this methods.
        /// This will especially become in important on camera devices using an 'undocumented' serial protocol noted
        /// in the motor focus control camera devices' manual. E.g. if 20 color steps have been specified for one
        /// such device, the 20 steps are applied for a full 270 degree lens rotation. Calling <a class="el" href="struct_Only_mvDeviceManager.html#structOnly__mvDeviceManager_1SS_761">MotorFocusFar</a>
        /// the first time additionally applies the first 13steps to move the lens to its starting position.
        /// After that call, 20steps will be the result of each call to <a class="el" href="struct_Only_mvDeviceManager.html#structOnly__mvDeviceManager_1SS_761">MotorFocusFar</a></p>
        /// </summary>
        public readonly PropertyI motorFocusIncrement = new PropertyI();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Drives the hardware to the next(more) near position.</p>
        /// </summary>
        public readonly Method motorFocusNear = new Method();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Drives the hardware to the next(more) far position.</p>
        /// </summary>
        public readonly Method motorFocusFar = new Method();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Returns the current position.</p>
        /// </summary>
        public readonly PropertyI motorFocusAbsolutePositionCurrent = new PropertyI();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Desired absolute position to drive to.</p>
        /// </summary>
        public readonly PropertyI motorFocusAbsolutePositionDesired = new PropertyI();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Drive to the desired absolute position as indicated by the
        /// associated</p>
        /// </summary>
        public readonly Method motorFocusMoveToAbsolutePositionDesired = new Method();
        //------
        public MotorFocusControl(Device device)
            : base(device)
        {
            // Same layout check as the IO subsystem classes: a layout that is not device specific
            // stops construction with EAccessDenied.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilDeviceSpecific);
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltIOSubSystem);
            // -1 means the device has no MotorFocusControl list, and every member then stays
            // unbound.
            int handle = locator.findComponent("MotorFocusControl");

            if (handle != -1)
            {
                // Moves the locator's search base into the MotorFocusControl list so the names
                // below are found inside it. The collection's own handle is then set to that list.
                locator.bindSearchBase(locator.searchbase_id, "MotorFocusControl");
                hObj_ = locator.searchbase_id;
                // Each name must match the device component exactly, including the "@i" suffix on
                // the method names. A name that is not found leaves that member unbound.
                locator.bindComponent(motorFocusSendBuffer, "MotorFocusSendBuffer");
                locator.bindComponent(motorFocusReceiveBuffer, "MotorFocusReceiveBuffer");
                locator.bindComponent(motorFocusSend, "MotorFocusSend@i");
                locator.bindComponent(motorFocusIncrement, "MotorFocusIncrement");
                locator.bindComponent(motorFocusNear, "MotorFocusNear@i");
                locator.bindComponent(motorFocusFar, "MotorFocusFar@i");
                locator.bindComponent(motorFocusAbsolutePositionCurrent, "MotorFocusAbsolutePositionCurrent");
                locator.bindComponent(motorFocusAbsolutePositionDesired, "MotorFocusAbsolutePositionDesired");
                locator.bindComponent(motorFocusMoveToAbsolutePositionDesired, "MotorFocusMoveToAbsolutePositionDesired@i");
            }
        }
    }
}

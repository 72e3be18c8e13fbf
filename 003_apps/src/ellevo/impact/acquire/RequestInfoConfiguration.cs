/*
 * Exposes boolean switches found under the "RequestInfo" list of one device setting, with the
 * one-argument constructor selecting the setting named "Base". The constructor finds the setting
 * through a DeviceComponentLocator of type dltSetting, moves the locator's search base into
 * "RequestInfo", points hObj_ at that list and binds each switch by name. Each field therefore
 * reads and writes its entry in that setting only, and a RequestInfoConfiguration built for
 * another setting name has its own independent set of bindings.
 */
namespace ellevo.impact.acquire
{
    public class RequestInfoConfiguration : ComponentCollection
    {
        /// <summary>
        /// Passes "Base" as the setting name, so this overload always addresses that setting.
        /// </summary>
        public RequestInfoConfiguration(Device device) : this(device, "Base") { }

        #region public attributes
        /// <summary>
        /// Each PropertyIBoolean below is created unbound here and is bound by name only in the
        /// two-argument constructor.
        /// </summary>
        public readonly PropertyIBoolean frameNr = new PropertyIBoolean();

        public readonly PropertyIBoolean timeStamp_us = new PropertyIBoolean();

        public readonly PropertyIBoolean settingUsed = new PropertyIBoolean();

        public readonly PropertyIBoolean frameID = new PropertyIBoolean();

        public readonly PropertyIBoolean exposeStart_us = new PropertyIBoolean();

        public readonly PropertyIBoolean exposeTime_us = new PropertyIBoolean();

        public readonly PropertyIBoolean gain_dB = new PropertyIBoolean();

        public readonly PropertyIBoolean videoChannel = new PropertyIBoolean();

        public readonly PropertyIBoolean missingData_pc = new PropertyIBoolean();

        public readonly PropertyIBoolean transferDelay_us = new PropertyIBoolean();

        public readonly PropertyIBoolean imageAverage = new PropertyIBoolean();

        public readonly PropertyIBoolean IOStatesAtExposureStart = new PropertyIBoolean();

        public readonly PropertyIBoolean triggerCounterAcquisitionStart = new PropertyIBoolean();

        public readonly PropertyIBoolean triggerCounterFrameStart = new PropertyIBoolean();

        public readonly PropertyIBoolean lineCounter = new PropertyIBoolean();

        public readonly PropertyIBoolean userData = new PropertyIBoolean();

        public readonly PropertyIBoolean lineStatusAll = new PropertyIBoolean();
        #endregion

        #region constructors
        /// <summary>
        /// The base(device) call runs first, and the constructor then overwrites hObj_ with the
        /// RequestInfo list handle, so collection members that use hObj_ refer to that list rather
        /// than to the setting itself.
        /// </summary>
        public RequestInfoConfiguration(Device device, string settingName) : base(device)
        {
            var locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // The search base must be moved into "RequestInfo" before binding, because every name
            // that follows is resolved relative to it.
            locator.bindSearchBase(locator.searchbase_id, "RequestInfo");
            this.hObj_ = locator.searchbase_id;
            locator.bindComponent(this.frameNr, "FrameNr");
            locator.bindComponent(this.timeStamp_us, "TimeStamp_us");
            locator.bindComponent(this.settingUsed, "SettingUsed");
            locator.bindComponent(this.frameID, "FrameID");
            locator.bindComponent(this.exposeStart_us, "ExposeStart_us");
            locator.bindComponent(this.exposeTime_us, "ExposeTime_us");
            locator.bindComponent(this.gain_dB, "Gain_dB");
            locator.bindComponent(this.videoChannel, "VideoChannel");
            locator.bindComponent(this.missingData_pc, "MissingData_pc");
            locator.bindComponent(this.transferDelay_us, "TransferDelay_us");
            locator.bindComponent(this.imageAverage, "ImageAverage");
            locator.bindComponent(this.IOStatesAtExposureStart, "IOStatesAtExposureStart");
            locator.bindComponent(this.triggerCounterAcquisitionStart, "TriggerCounterAcquisitionStart");
            locator.bindComponent(this.triggerCounterFrameStart, "TriggerCounterFrameStart");
            locator.bindComponent(this.lineCounter, "LineCounter");
            locator.bindComponent(this.userData, "UserData");
            locator.bindComponent(this.lineStatusAll, "LineStatusAll");
        }
        #endregion
    }
}

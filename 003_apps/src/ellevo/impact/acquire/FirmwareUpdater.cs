using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using static ellevo.impact.acquire.DeviceComponentLocator;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    //
    /// <summary>
    /// A class wrapping the functionality necessary to update the firmware of a device for the API
    /// </summary>
    public class FirmwareUpdater
    {
        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Constructs a new 'FirmwareUpdater' object
        /// </summary>
        /// <param name="pDev">A pointer to the device that shall be updated</param>
        /// <param name="boForceOverideSameVersion">if set to <c>true</c> if the update should happen
        /// even if the current firmware already has the version the device driver expects</param>
        /// <param name="boForceDowngrade">if set to <c>true</c> if the update should happen
        /// even if the new firmware version is lower than the current firmware version</param>
        /// <param name="boKeepUserSets">if set to <c>true</c> if the update should operate
        /// at most damage reduced mode
        /// <remarks>
        /// <b>Only if this parameter is set to <b>true</b> existing user sets will be loaded and then
        /// stored again together with other settings that will be lost otherwise during an
        /// update. Setting this parameter to <c>false</c> will drastically speed up the process.</b>
        /// <para>
        /// Damage reduced updates involve loading and storage of the user sets of the device affected
        /// before and after the update happens, thus avoiding any loss. In case of a damage reduced
        /// device update it might be necessary to let the device work through any outstanding user specific
        /// calibrations, e.g. for changes that demand a reboot of the device. Depending on the hardware
        /// this can take a while, but guarantees that no calibration is lost in the process. In addition
        /// to that a device update is usually
        /// not done when images are streamed, thus capturing has to be stopped.</para>
        /// <para>
        /// When setting this parameter to <c>false</c> capturing even may continue during an update and
        /// all further actions will be taken immediately. User specific calibrations that have not been
        /// finished at this point in time might be lost however. For updates with devices that are already
        /// equipped with the updated firmware version, but which have been rolled back to factory default,
        /// setting this parameter to <c>false</c> can drastically shorten the whole update process as well.
        /// </para>
        /// </remarks>
        /// </param>
        /// <param name="boForceBreakingChange">if set to <c>true</c> if the update should happen
        /// even if the starting version and the target version of the firmware are not on a compatible upgrade
        /// path (either the old firmware version is less than the minimum version for consecutive update
        /// counted back from the firmware version to update to or the minimum possible target firmware
        /// version is newer than the firmware version currently installed).</param>
        public FirmwareUpdater(Device pDev, bool boForceOverideSameVersion, bool boForceDowngrade, bool boKeepUserSets, bool boForceBreakingChange)
        {
            timeElapsed_s_ = 0;
            pDev_ = pDev;
            boForceOverideSameVersion_ = boForceOverideSameVersion;
            boForceDowngrade_ = boForceDowngrade;
            boKeepUserSets_ = boKeepUserSets;
            boForceBreakingChange_ = boForceBreakingChange;
            lastStatusMessage_ = "Idle";

            // update device
            DeviceComponentLocator locator = new DeviceComponentLocator(pDev_.hDev);
            // firmwareVersionToUpload is only bound when UpdateFirmware@i exists. Otherwise it
            // stays an unbound PropertyI.
            locator.bindComponent(updateFirmware_, "UpdateFirmware@i");
            if (updateFirmware_.isValid)
            {
                locator.bindComponent(firmwareVersionToUpload, "FirmwareVersionToUpload");
            }
        }

        #region Callback handling

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Called when a fatal error occurs during the update procedure
        /// </summary>
        /// <param name="timeElapsed_s">Number of seconds that have elapsed since the beginning
        /// of the update procedure.</param>
        /// <returns>The return value specifies if the update should be aborted: If the return value
        /// is 0 the update will be aborted.</returns>
        public virtual int onErrorMessage(double timeElapsed_s)
        {
            // Placeholder to make it possible for deriving classes to stop the update
            // at any stage by returning a value !=0 to this method.
            return 0;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Called when the flash is erased.
        /// </summary>
        /// <param name="currentProgress_pc">Current progress [0-100]</param>
        /// <param name="timeElapsed_s">Number of seconds that have elapsed since the beginning
        /// of the update procedure.</param>
        /// <returns>The return value specifies if the update should be aborted: If the return value
        /// is 0 the update will be aborted.</returns>
        public virtual int onErasingFlash(int currentProgress_pc, double timeElapsed_s)
        {
            // Placeholder to make it possible for deriving classes to stop the update
            // at any stage by returning a value !=0 to this method.
            return 0;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Called when the firmware archive is unzipped.
        /// </summary>
        /// <param name="currentProgress_pc">Current progress [0-100]</param>
        /// <param name="timeElapsed_s">Number of seconds that have elapsed since the beginning
        /// of the update procedure.</param>
        /// <returns>The return value specifies if the update should be aborted: If the return value
        /// is 0 the update will be aborted.</returns>
        public virtual int onUnzippingFirmwareArchive(int currentProgress_pc, double timeElapsed_s)
        {
            // Placeholder to make it possible for deriving classes to stop the update
            // at any stage by returning a value !=0 to this method.
            return 0;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Called when the boot programmer is updated.
        /// </summary>
        /// <param name="currentProgress_pc">Current progress [0-100]</param>
        /// <param name="timeElapsed_s">Number of seconds that have elapsed since the beginning
        /// of the update procedure.</param>
        /// <returns>The return value specifies if the update should be aborted: If the return value
        /// is 0 the update will be aborted.</returns>
        /// <remarks>
        /// Usually the boot programmer is updated automatically as part of the
        /// firmware update and need not be updated explicitly using the 'ForceBoardProgrammerUpdate'
        /// property.
        /// </remarks>
        public virtual int onUpdatingBootProgrammer(int currentProgress_pc, double timeElapsed_s)
        {
            // Placeholder to make it possible for deriving classes to stop the update
            // at any stage by returning a value !=0 to this method.
            return 0;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Called when the firmware is written to the device.
        /// </summary>
        /// <param name="currentProgress_pc">Current progress [0-100]</param>
        /// <param name="timeElapsed_s">Number of seconds that have elapsed since the beginning
        /// of the update procedure.</param>
        /// <returns>The return value specifies if the update should be aborted: If the return value
        /// is 0 the update will be aborted.</returns>
        public virtual int onUploadingImage(int currentProgress_pc, double timeElapsed_s)
        {
            // Placeholder to make it possible for deriving classes to stop the update
            // at any stage by returning a value !=0 to this method.
            return 0;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Called when the device is rebooted.
        /// </summary>
        /// <param name="currentProgress_pc">Current progress [0-100]</param>
        /// <param name="timeElapsed_s">Number of seconds that have elapsed since the beginning
        /// of the update procedure.</param>
        /// <returns>The return value specifies if the update should be aborted: If the return value
        /// is 0 the update will be aborted.</returns>
        public virtual int onRebooting(int currentProgress_pc, double timeElapsed_s)
        {
            // Placeholder to make it possible for deriving classes to stop the update
            // at any stage by returning a value !=0 to this method.
            return 0;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Called if no automatic reboot is possible.
        /// </summary>
        /// <param name="currentProgress_pc">Current progress [0-100]</param>
        /// <param name="timeElapsed_s">Number of seconds that have elapsed since the beginning
        /// of the update procedure.</param>
        /// <returns>The return value specifies if the update should be aborted: If the return value
        /// is 0 the update will be aborted.</returns>
        public virtual int onHardResetRequired(int currentProgress_pc, double timeElapsed_s)
        {
            // Placeholder to make it possible for deriving classes to stop the update
            // at any stage by returning a value !=0 to this method.
            // Default stops update if reset is required
            return 1;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Called when the user sets are saved.
        /// </summary>
        /// <param name="currentProgress_pc">Current progress [0-100]</param>
        /// <param name="timeElapsed_s">Number of seconds that have elapsed since the beginning
        /// of the update procedure.</param>
        /// <returns>The return value specifies if the update should be aborted: If the return value
        /// is 0 the update will be aborted.</returns>
        public virtual int onSavingUserSets(int currentProgress_pc, double timeElapsed_s)
        {
            // Placeholder to make it possible for deriving classes to stop the update
            // at any stage by returning a value !=0 to this method.
            return 0;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Called when the user sets are loaded.
        /// </summary>
        /// <param name="currentProgress_pc">Current progress [0-100]</param>
        /// <param name="timeElapsed_s">Number of seconds that have elapsed since the beginning
        /// of the update procedure.</param>
        /// <returns>The return value specifies if the update should be aborted: If the return value
        /// is 0 the update will be aborted.</returns>
        public virtual int onLoadingUserSets(int currentProgress_pc, double timeElapsed_s)
        {
            // Placeholder to make it possible for deriving classes to stop the update
            // at any stage by returning a value !=0 to this method.
            return 0;
        }

        /// <summary>
        /// Structure used to pass information about the firmware update step back to the caller.
        /// </summary>
        /// <remarks>
        /// This structure might be modified in future version of the API. Whenever this happens,
        /// a new structure will be added and the size of this structure will be appended so old
        /// programs will recognise that new information is available.
        /// </remarks>
        [StructLayout(LayoutKind.Explicit, Size = 20, Pack = 1)]
        struct FirmwareUpdateStatusData
        {
            /// <summary>
            /// Offsets must match the native layout exactly: 4 + 4 + 4 bytes for the first three
            /// fields, then an 8 byte double at offset 12, giving the declared size of 20. With
            /// Pack = 1 the double stays at 12 rather than being moved to an 8 byte boundary.
            /// </summary>
            [FieldOffset(0)]
            public UInt32 structSize;
            [FieldOffset(4)]
            public TFirmwareUpdateStep updateStep;
            [FieldOffset(8)]
            public Int32 progressPercent;
            [FieldOffset(12)]
            public double timeElapsed_s;
        };

        delegate Int32 CBP_FIRMWARE_UPDATE(IntPtr pUserData, IntPtr pFWStatusData, Int64 statusDataSize);

        /// <summary>
        /// Kept alongside infoCallback; the delegate actually handed to native code is the one
        /// passed into registerFirmwareUpdateCallback, which is pinned there through cbHandle_.
        /// </summary>
        private static CBP_FIRMWARE_UPDATE infoCallback_ = new CBP_FIRMWARE_UPDATE(infoCallback);
        // used to address the information callback
        static private Dictionary<long, FirmwareUpdater> keyToCallback_ = new Dictionary<long, FirmwareUpdater>();
        private long key_;
        private GCHandle cbHandle_;
        private double timeElapsed_s_;

        private static int infoCallback(IntPtr pUserData, IntPtr pIntFWStatusData, Int64 fwUpdateDataSize)
        {
            // Notifications with an unknown key, such as one arriving after unregistration, are
            // answered with 0 and touch no updater.
            if (keyToCallback_.ContainsKey(pUserData.ToInt64()))
            {
                FirmwareUpdater fu = keyToCallback_[pUserData.ToInt64()];
                FirmwareUpdateStatusData updateStatus = (FirmwareUpdateStatusData)Marshal.PtrToStructure(pIntFWStatusData, typeof(FirmwareUpdateStatusData));
                // The elapsed time is stored before dispatch, so timeElapsed_s also advances for
                // fusCompleted and for steps not handled below.
                fu.timeElapsed_s = updateStatus.timeElapsed_s;
                switch (updateStatus.updateStep)
                {
                // update finished
                case TFirmwareUpdateStep.fusCompleted:
                    // Completion has no handler and falls through to the final return of 0.
                    break;
                case TFirmwareUpdateStep.fusErrorMessage:
                    // The handler's return value goes straight back to native code as its decision
                    // for this step.
                    return fu.onErrorMessage(updateStatus.timeElapsed_s);
                case TFirmwareUpdateStep.fusErasingFlash:
                    return fu.onErasingFlash(updateStatus.progressPercent, updateStatus.timeElapsed_s);
                case TFirmwareUpdateStep.fusUnzippingFirmwareArchive:
                    return fu.onUnzippingFirmwareArchive(updateStatus.progressPercent, updateStatus.timeElapsed_s);
                case TFirmwareUpdateStep.fusUpdatingBootProgrammer:
                    return fu.onUpdatingBootProgrammer(updateStatus.progressPercent, updateStatus.timeElapsed_s);
                case TFirmwareUpdateStep.fusUploadingFirmware:
                    return fu.onUploadingImage(updateStatus.progressPercent, updateStatus.timeElapsed_s);
                case TFirmwareUpdateStep.fusRebootingDevice:
                    return fu.onRebooting(updateStatus.progressPercent, updateStatus.timeElapsed_s);
                case TFirmwareUpdateStep.fusHardResetRequired:
                    return fu.onHardResetRequired(updateStatus.progressPercent, updateStatus.timeElapsed_s);
                case TFirmwareUpdateStep.fusSavingUserSets:
                    return fu.onSavingUserSets(updateStatus.progressPercent, updateStatus.timeElapsed_s);
                case TFirmwareUpdateStep.fusLoadingUserSets:
                    return fu.onLoadingUserSets(updateStatus.progressPercent, updateStatus.timeElapsed_s);
                default:
                    break;
                }
            }
            return 0;
        }

        private void registerFirmwareUpdateCallback(CBP_FIRMWARE_UPDATE methodCallBack, FirmwareUpdater pUserData)
        {
            // Picks the lowest key not in use, starting at 0. Keys are reused after removal: with
            // 0 and 1 registered and 0 then removed, the next updater gets 0 again.
            key_ = 0;
            while (key_ <= Int64.MaxValue)
            {
                if (!keyToCallback_.ContainsKey(key_))
                {
                    break;
                }
                ++key_;
            }
            keyToCallback_.Add(key_, pUserData);
            // The key itself travels as the pointer value, not as an address. infoCallback turns
            // it back with ToInt64().
            IntPtr pUserDataEnum = (IntPtr)key_;

            // The GCHandle keeps the delegate reachable while native code holds its function
            // pointer. Without it the delegate could be collected during updateFirmware_.call()
            // and the next progress notification would call into freed code.
            cbHandle_ = GCHandle.Alloc(methodCallBack);
            IntPtr pInfoCB = Marshal.GetFunctionPointerForDelegate(methodCallBack);
            // Both listener properties must be bound to install the callback. If either is missing
            // the update runs without progress notifications, but the key and handle are still
            // taken and are released in unregisterFirmwareUpdateCallback.
            if (firmwareUpdateProgressListenerAddress_.isValid && firmwareUpdateProgressListenerUserDataAddress_.isValid)
            {
                firmwareUpdateProgressListenerAddress_.write(pInfoCB);
                firmwareUpdateProgressListenerUserDataAddress_.write(pUserDataEnum);
            }
        }

        private void unregisterFirmwareUpdateCallback()
        {
            if (firmwareUpdateProgressListenerAddress_.isValid && firmwareUpdateProgressListenerUserDataAddress_.isValid)
            {
                // The native listener is cleared before the handle is freed, so native code holds
                // no function pointer once the delegate becomes collectable.
                firmwareUpdateProgressListenerAddress_.write(IntPtr.Zero);
                firmwareUpdateProgressListenerUserDataAddress_.write(IntPtr.Zero);
            }
            cbHandle_.Free();
            // Removing the key lets a late notification for this updater fall through to the
            // return of 0 in infoCallback.
            keyToCallback_.Remove(key_);
        }
        #endregion Callback handling

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Starts an update of the attached devices firmware
        /// </summary>
        /// <returns><see cref="TDMR_ERROR"/>
        /// <para>
        /// If <see cref="Device.cameraPowerState"/> returns
        /// <see cref="TCameraPowerState.cpsHardReset"/> the user MUST call
        /// <see cref="DeviceManager.updateDeviceList"/> again, to make newly connected
        /// cameras available.
        /// </para>
        /// </returns>
        /// <see cref="TDMR_ERROR"/>
        /// <see cref="Device.cameraPowerState"/>
        public TDMR_ERROR update()
        {
            // The empty path selects an online update.
            return update("");
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Starts an update of the attached devices firmware
        /// </summary>
        /// <param name="archivePath">Path to the update archive, that contains the firmware to write to the device.
        /// Do NOT specify anything here to start an online update, otherwise the update will be performed
        /// offline with the specified archive!</param>
        /// <returns><see cref="TDMR_ERROR"/>
        /// If <see cref="Device.cameraPowerState"/> returns 
        /// <see cref="TCameraPowerState.cpsHardReset"/> the user MUST call
        /// <see cref="DeviceManager.updateDeviceList"/> again, to make newly connected cameras
        /// available.
        /// </returns>
        /// <see cref="TDMR_ERROR"/>
        /// <see cref="Device.cameraPowerState"/>
        public TDMR_ERROR update(string archivePath)
        {
            // Defaults to refreshing the device list afterwards.
            return update(archivePath, true);
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Starts an update of the attached devices firmware. Specifying 'false' as parameter
        /// is optional, was introduced so 'AcquireControlPanel' can prevent the device from being
        /// deleted if the user cancels the update procedure.
        /// </summary>
        /// <param name="archivePath">Path to the update archive, that contains the firmware to write to the device.
        /// Do NOT specify anything here to start an online update, otherwise the update will be performed
        /// offline with the specified archive!</param>
        /// <param name="boUpdateDataAsNeeded">If 'true' the internal data structures will be updated after the update has finished.
        /// Should be set to 'false' if the caller is of the opinion that the updated device needs a power cycle first.</param>
        /// <returns><see cref="TDMR_ERROR"/>
        /// <para>
        /// If <see cref="Device.cameraPowerState"/> returns
        /// <see cref="TCameraPowerState.cpsHardReset"/> the user MUST call <see cref="DeviceManager.updateDeviceList"/> 
        /// again, to make newly connected cameras available.
        /// </para>
        /// </returns>
        /// <see cref="TDMR_ERROR"/>
        public TDMR_ERROR update(string archivePath, bool boUpdateDataAsNeeded)
        {
            // Any open session is closed first. The legacy path in bindProperties opens the device
            // again itself when it needs the system settings.
            if (pDev_.isOpen)
            {
                pDev_.close();
            }
            // Binding must come before the validity check because bindProperties may rebind
            // updateFirmware_ to the legacy UpdateDeviceFirmware@i method.
            bool boInterfaceLayoutBackToGenICamRequired = bindProperties();
            if (!updateFirmware_.isValid)
            {
                return TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE;
            }
            // A null or empty path leaves FileName untouched, which selects an online update as
            // described above.
            if (firmwareUpdateFileName_.isValid && !String.IsNullOrEmpty(archivePath))
            {
                firmwareUpdateFileName_.writeS(archivePath);
            }
            // The callback is registered only for the duration of the blocking call() and
            // unregistered right after it returns.
            registerFirmwareUpdateCallback(infoCallback, this);
            int ret = updateFirmware_.call();
            unregisterFirmwareUpdateCallback();
            // The status is cached after the call so statusMessage still has a value when the
            // status property is not bound.
            lastStatusMessage_ = firmwareUpdateStatusMessage_.isValid ? firmwareUpdateStatusMessage_.read() : "STATUS PROPERTY NOT AVAILABLE";
            // Only the legacy path opened the device, so only then is it closed again.
            // updateDeviceList is skipped when the caller passed false, for example because it
            // expects a power cycle first.
            if (boInterfaceLayoutBackToGenICamRequired)
            {
                pDev_.close();
                if (boUpdateDataAsNeeded)
                {
                    DeviceManager.updateDeviceList();
                }
            }
            // The native result code is passed on unchanged as TDMR_ERROR.
            return (TDMR_ERROR)ret;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Retrieves the current status message from the updater thread
        /// </summary>
        /// <returns>The update status message</returns>
        public string statusMessage
        {
            get
            {
                // A bound status property is read live, so the text can change while an update is
                // running. Otherwise the value cached by bindProperties or update() is returned.
                return firmwareUpdateStatusMessage_.isValid ? firmwareUpdateStatusMessage_.read() : lastStatusMessage_;
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Retrieves the time elapsed in seconds since the start of the current update procedure
        /// </summary>
        public double timeElapsed_s
        {
            // Set only by infoCallback. It is 0 until the first notification and afterwards holds
            // the time of the most recent one, even after the update has finished.
            get { return timeElapsed_s_; }
            private set { timeElapsed_s_ = value; }
        }

        //-----------------------------------------------------------------------------
        // Binds all needed properties
        //-----------------------------------------------------------------------------
        private bool bindProperties()
        {
            bool boInterfaceLayoutBackToGenICamRequired = false;
            DeviceComponentLocator locator = new DeviceComponentLocator(pDev_.hDev);
            // Binding is repeated on every update, so a device that lacks UpdateFirmware@i is
            // detected again each time.
            locator.bindComponent(updateFirmware_, "UpdateFirmware@i");
            if (!updateFirmware_.isValid)
            {
                // 'UpdateFirmware' is not available: fall back to the legacy
                // 'UpdateDeviceFirmware@i' method and its properties in the system settings.
                boInterfaceLayoutBackToGenICamRequired = true;
                // System settings can only be located on an open device, so the legacy path opens
                // it when needed.
                if (!pDev_.isOpen)
                {
                    pDev_.open();
                }
                DeviceComponentLocator systemLocator = new DeviceComponentLocator(pDev_, TDeviceListType.dltSystemSettings);
                systemLocator.bindComponent(firmwareUpdateKeepUserSets_, "KeepUserSets");
                systemLocator.bindComponent(firmwareUpdateForceBreakingChange_, "ForceBreakingChange");
                systemLocator.bindComponent(firmwareUpdateForceOverrideSameVersion_, "ForceOverrideSameVersion");
                systemLocator.bindComponent(firmwareUpdateForceDowngrade_, "ForceDowngrade");
                systemLocator.bindComponent(firmwareUpdateFileName_, "FileName");
                systemLocator.bindComponent(firmwareUpdateStatusMessage_, "UpdateStatusMessage");
                systemLocator.bindComponent(firmwareUpdateProgressListenerAddress_, "ProgressListenerAddress");
                systemLocator.bindComponent(firmwareUpdateProgressListenerUserDataAddress_, "ProgressListenerUserDataAddress");
                // Bound last: if the legacy method exists too, it replaces the invalid
                // UpdateFirmware@i binding. If neither exists, update() returns
                // DMR_FEATURE_NOT_AVAILABLE.
                systemLocator.bindComponent(updateFirmware_, "UpdateDeviceFirmware@i");
            }
            // Each option is written only when its property was bound. Bindings persist in the
            // fields across calls, so the options are written again on each later update once
            // bound.
            if (firmwareUpdateForceOverrideSameVersion_.isValid)
            {
                firmwareUpdateForceOverrideSameVersion_.write(boForceOverideSameVersion_ ? TBoolean.bTrue : TBoolean.bFalse);
            }

            if (firmwareUpdateForceDowngrade_.isValid)
            {
                firmwareUpdateForceDowngrade_.write(boForceDowngrade_ ? TBoolean.bTrue : TBoolean.bFalse);
            }

            if (firmwareUpdateKeepUserSets_.isValid)
            {
                firmwareUpdateKeepUserSets_.write(boKeepUserSets_ ? TBoolean.bTrue : TBoolean.bFalse);
            }

            if (firmwareUpdateForceBreakingChange_.isValid)
            {
                firmwareUpdateForceBreakingChange_.write(boForceBreakingChange_ ? TBoolean.bTrue : TBoolean.bFalse);
            }

            // The status read here is what statusMessage and update() fall back to when the
            // property is unbound.
            lastStatusMessage_ = firmwareUpdateStatusMessage_.isValid ? firmwareUpdateStatusMessage_.read() : "STATUS PROPERTY NOT AVAILABLE";
            return boInterfaceLayoutBackToGenICamRequired;
        }
        private PropertyS firmwareUpdateFileName_ = new PropertyS();
        private PropertyPtr firmwareUpdateProgressListenerAddress_ = new PropertyPtr();
        private PropertyPtr firmwareUpdateProgressListenerUserDataAddress_ = new PropertyPtr();
        private PropertyIBoolean firmwareUpdateKeepUserSets_ = new PropertyIBoolean();
        private PropertyIBoolean firmwareUpdateForceBreakingChange_ = new PropertyIBoolean();
        private PropertyIBoolean firmwareUpdateForceOverrideSameVersion_ = new PropertyIBoolean();
        private PropertyIBoolean firmwareUpdateForceDowngrade_ = new PropertyIBoolean();
        private PropertyS firmwareUpdateStatusMessage_ = new PropertyS();
        private Method updateFirmware_ = new Method();
        private Device pDev_;
        private bool boForceOverideSameVersion_;
        private bool boForceDowngrade_;
        private bool boKeepUserSets_;
        private bool boForceBreakingChange_;
        private string lastStatusMessage_;

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Verifies the firmware of a device.
        /// </summary>
        /// <param name="pDev">The device whose firmware shall be verified.</param>
        /// <param name="archivePath">The path to the firmware archive tested.</param>
        /// <param name="statusMessage">The verification status message.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public static TDMR_ERROR verifyFirmwareChecksum(Device pDev, string archivePath, out string statusMessage)
        {
            statusMessage = string.Empty;
            if (pDev.isOpen)
            {
                pDev.close();
            }
            // system settings are only available when the interface layout is
            // set to GenICam
            try
            {
                // Writing the layout requires the device to be closed, which is why the close
                // happens first. If the device rejects the GenICam layout, verification is
                // reported as unavailable.
                pDev.interfaceLayout.write(TDeviceInterfaceLayout.dilGenICam);
            }
            catch (ImpactAcquireException)
            {
                return TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE;
            }
            DeviceComponentLocator systemLocator = new DeviceComponentLocator(pDev, TDeviceListType.dltSystemSettings);
            Method verifyFirmwareChecksum = new Method();
            // The checksum method exists only in the system settings list, so the GenICam layout
            // set above is a precondition here.
            systemLocator.bindComponent(verifyFirmwareChecksum, "VerifyDeviceFirmwareChecksum@i");
            if (!verifyFirmwareChecksum.isValid)
            {
                // The device is closed on every exit after the layout was written, whether or not
                // it was open on entry.
                pDev.close();
                return TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE;
            }            
            PropertyS firmwareFileName = new PropertyS();
            PropertyS firmwareUpdatestatusMessage = new PropertyS();
            systemLocator.bindComponent(firmwareFileName, "FileName");
            systemLocator.bindComponent(firmwareUpdatestatusMessage, "UpdateStatusMessage");
            // The archive path is passed as given. Unlike update(), an empty path is not treated
            // specially here.
            firmwareFileName.writeS(archivePath);
            int ret = verifyFirmwareChecksum.call();
            // statusMessage stays empty when the status property is not bound.
            if (firmwareUpdatestatusMessage.isValid)
            {
                statusMessage = firmwareUpdatestatusMessage.read();
            }
            // Closed after verification, regardless of the result code.
            pDev.close();
            return (TDMR_ERROR)ret;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Verifies the firmware of a device.
        /// </summary>
        /// <param name="pDev">The device whose firmware shall be verified.</param>
        /// <param name="archivePath">The path to the firmware archive tested.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public static TDMR_ERROR verifyFirmwareChecksum(Device pDev, string archivePath)
        {
            string statusMessage;
            // The status text is discarded; only the result code is returned.
            return verifyFirmwareChecksum(pDev, archivePath, out statusMessage);
        }

        /// <summary>
        /// Property that holds the firmware version to upload
        /// </summary>
        public PropertyI firmwareVersionToUpload = new PropertyI();
    };
}

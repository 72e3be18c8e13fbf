using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Runtime.InteropServices;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    //
    /// <summary>
    /// The FunctionInterface provides access to functions contained in the file-local scope of mvDeviceManager.dll.
    /// </summary>
    /// <example>
    /// Hint: Samples TestSnap will give you an idea how to use this interface.
    /// </example>
    public sealed class FunctionInterface : IDisposable
    {
        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Initializes an instance of <see cref="FunctionInterface"/>.
        /// </summary>
        /// <param name="device">The Device.</param>
        public FunctionInterface(Device device)
            : this(device, null)
        {
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Initializes an instance of <see cref="FunctionInterface"/>.
        /// </summary>
        /// <param name="device">The device to interface with.</param>
        /// <param name="requestFactory">A <see cref="IRequestFactory"/> that allow to inject user specific
        /// <see cref="Request"/> instances that extend the API.</param>
        public FunctionInterface(Device device, IRequestFactory requestFactory)
        {
            // Connect the device, claim it for this specific FI instance
            if (!device.isOpen)
            {
                // An unopened device is opened here. Dispose only deletes stack settings and never
                // closes the device.
                device.open();
            }
            device_ = device;
            requestFactory_ = requestFactory;

            // now access the interface list
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting);
            // Each ComponentList takes locator.searchbase_id at construction, so it must be built
            // before the locator is rebound to the next list type.
            settingList_ = new ComponentList(locator.searchbase_id);

            locator.bindSearchBaseList(device, TDeviceListType.dltRequest);
            requestList_ = new ComponentList(locator.searchbase_id);

            locator.bindSearchBaseList(device, TDeviceListType.dltRequestCtrl);
            imageRequestControlList_ = new ComponentList(locator.searchbase_id);

            locator.bindSearchBaseList(device, TDeviceListType.dltSystemSettings);
            // bindComponent searches the list bound last, so each bindSearchBaseList must precede
            // the bindComponent that depends on it.
            locator.bindComponent(requestCount_, "RequestCount");

            locator.bindSearchBaseList(device, TDeviceListType.dltInfo);
            locator.bindComponent(captureBufferAlignment_, "CaptureBufferAlignment");

            // updateRequests uses requestList_, device_ and requestFactory_, so it can only run
            // after all three are assigned above.
            updateRequests();

            // Check if "CurrentRequestLayout" is available.
            locator.bindSearchBaseList(device, TDeviceListType.dltInfo);
            // findComponent returns -1 when "CurrentRequestLayout" is absent.
            // pCurrentCaptureBufferLayout_ then stays null, and both getCurrentCaptureBufferLayout
            // overloads report DMR_FEATURE_NOT_AVAILABLE.
            if (locator.findComponent("CurrentRequestLayout") != -1)
            {
                // Request number -1 keeps the layout request apart from the queue requests, which
                // are numbered from 0.
                pCurrentCaptureBufferLayout_ = createRequest(-1);
            }
            System.Guid systemId = System.Guid.NewGuid();  // ensure that we really have some garbage here
            // The GUID and the device serial make the prefix differ between instances and devices,
            // so RAM settings saved by two FunctionInterface objects do not share names.
            uniqueStackIdentifier_ = systemId.ToString() + "_" + device_.serial.read() + "_";
        }

        ~FunctionInterface()
        {
            // The finalizer still deletes any remaining stack settings through the native library.
            Dispose(false);
        }

        /// <summary>
        /// Without a factory a plain Request is created. A factory supplies the object for every
        /// request, including the layout request.
        /// </summary>
        Request createRequest(int requestNr)
        {
            if (requestFactory_ != null)
            {
                return requestFactory_.createRequest(device_, requestNr);
            }
            else
            {
                return new Request(device_, requestNr);
            }
        }

        /// <summary>
        /// Creates a new setting.
        /// </summary>
        /// <param name="name">The name of the setting to create.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int createSetting(string name)
        {
            ComponentList newSetting;
            // The new ComponentList is discarded, and only the result code is returned.
            return createSetting(name, "Base", out newSetting);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Creates a new setting.
        /// </summary>
        /// <param name="name">The name of the setting to create.</param>
        /// <param name="newSetting">As soon as the function returns the new setting will </param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int createSetting(string name, out ComponentList newSetting)
        {
            return createSetting(name, "Base", out newSetting);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Creates a new setting.
        /// </summary>
        /// <param name="name">The name of the setting to create.</param>
        /// <param name="parent">The settings parent.</param>
        /// <param name="newSetting">As soon as the function returns the new setting will be listed here.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int createSetting(string name, string parent, out ComponentList newSetting)
        {
            int newId = -1;
            TDMR_ERROR res = DMR_CreateSetting(device_.hDrv, name, parent, out newId);
            updateSettings();
            // An id of -1 is taken as no new setting and yields an empty ComponentList.
            // updateSettings runs whatever the result, so availableSettings reflects the driver
            // either way.
            newSetting = newId == -1 ? new ComponentList() : new ComponentList(newId);
            return (int)res;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Empty's the RAM block.
        /// </summary>
        /// <returns><c>-2025</c> if stack is emptly. <see cref="TPROPHANDLING_ERROR"/></returns>
        /// <see cref="TPROPHANDLING_ERROR"/>
        public int deleteSettingFromStack()
        {
            // An empty stack is reported as PROPHANDLING_LIST_CANT_ACCESS_DATA without calling the
            // driver.
            if (settingsInRAM_.Count == 0)
            {
                return (int)TPROPHANDLING_ERROR.PROPHANDLING_LIST_CANT_ACCESS_DATA;
            }
            TPROPHANDLING_ERROR ret = DMR_DeleteSetting(settingsInRAM_.Peek(), TStorageLocation.slRAM, TScope.sUser);
            // The name is popped even when the delete fails. Dispose repeats this call until the
            // stack is empty, so popping only on success would let a persistent failure loop
            // forever there.
            settingsInRAM_.Pop();
            return (int)ret;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Emp'ties the storage location ("NVMEM") settings.
        /// </summary>
        /// <param name="name">The name to empty.</param>
        /// <returns><see cref="TPROPHANDLING_ERROR"/></returns>
        /// <see cref="TPROPHANDLING_ERROR"/>
        public int deleteSetting(string name)
        {
            return deleteSetting(name, TStorageLocation.slNative, TScope.sGlobal);
        }
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Deletes a user screen from the referenced device.
        /// </summary>
        /// <param name="name">The name to empty.</param>
        /// <param name="storageLocation">Delete source.</param>
        /// <returns><see cref="TPROPHANDLING_ERROR"/></returns>
        /// <see cref="TPROPHANDLING_ERROR"/>
        public int deleteSetting(string name, TStorageLocation storageLocation)
        {
            return deleteSetting(name, storageLocation, TScope.sGlobal);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Deletes a user screen from the referenced device.
        /// </summary>
        /// <param name="name">The name to empty.</param>
        /// <param name="storageLocation">Delete source.</param>
        /// <param name="scope">Scope indicating whether this function refers to a single device
        /// or to all devices of '<paramref name="metaDeviceName_"/>'.</param>
        /// <returns><see cref="TPROPHANDLING_ERROR"/></returns>
        /// <see cref="TPROPHANDLING_ERROR"/>
        public int deleteSetting(string name, TStorageLocation storageLocation, TScope scope)
        {
            return (int)DMR_DeleteSetting(name, storageLocation, scope);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Releases the resources being held by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After Dispose(true) the stack is empty, so finalization would have nothing left to
            // do.
            GC.SuppressFinalize(this);
        }
        void Dispose(bool disposing)
        {
            // free settings
            while (settingsInRAM_.Count > 0)
            {
                // Each call pops exactly one name, so the loop runs once per stacked setting.
                deleteSettingFromStack();
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns a <see cref="Request"/> at a specific index from the queue.
        /// </summary>
        /// <remarks>
        /// This function returns indices in the queue depending on: how many requests were requested not
        /// processed and how many were completed successfully and not pulled from the result queue. Therefore
        /// after a call to <see cref="FunctionInterface.imageRequestSingle()"/> you may call <see cref="FunctionInterface.getRequest"/>( <see cref="FunctionInterface.requestCount"/> ),
        /// because the request specified by <see cref="FunctionInterface.imageRequestSingle()"/> is appended at the end of the queue. After a call
        /// to <see cref="FunctionInterface.imageRequestWaitFor"/> returns a positive value or zero, the user may call <see cref="FunctionInterface.getRequest"/>( <c>ret</c> )
        /// where <c>ret</c> is the return value of <see cref="FunctionInterface.imageRequestWaitFor"/>.
        /// <br/>
        /// Here is an example demonstrating this clear relation: The user calls: <see cref="FunctionInterface.imageRequestSingle()"/> to initiate
        /// the capturing of one request. As long as no user function called <see cref="FunctionInterface.imageRequestWaitFor"/>, <see cref="FunctionInterface.imageRequestUnlock"/>
        /// or <see cref="FunctionInterface.imageRequestResetAll"/>, the queue will only contain one element: the request currently to be captured.
        /// After capturing has finished for the request, the queue will contain one request which can be fetched with <see cref="FunctionInterface.getRequest"/>( 0 )
        /// now. Index 0 equals <see cref="FunctionInterface.requestCount"/> - 0 - 1. After a call to <see cref="FunctionInterface.imageRequestUnlock"/> with parameter 0 has
        /// successfully completed, there will be no request in the queue.
        /// </remarks>
        /// <param name="nr">At nr.</param>
        /// <returns><see cref="Request"/></returns>
        /// <see cref="Request"/>
        public Request getRequest(int nr)
        {
            // The refresh happens first so that nr can address requests the driver added since the
            // last call. An nr that is negative or not below the refreshed count throws
            // ArgumentOutOfRangeException from the list indexer.
            updateRequests();
            Request req = requests_[nr];
            // A cached Request is reused only while its Result and ImageWidth properties are still
            // valid and still sit under a list with that request's name. Otherwise a fresh Request
            // is built for nr and replaces the cached one.
            if (!req.requestResult.isValid || req.requestResult.name != "Result" || req.requestResult.parent.name != req.name ||
                !req.imageWidth.isValid || req.imageWidth.parent.parent.name != req.name)
            {
                req = createRequest(nr);
                requests_[nr] = req;
            }
            return req;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns a collection of the properties belonging to a setting.
        /// </summary>
        /// <param name="name">The setting to retrieve </param>
        /// <returns><see cref="ComponentList"/> the properties belonging to the setting</returns>
        /// <exceptions><see cref="EComponentNotFound"/>If the component could not be found</exceptions>
        /// <see cref="getSetting"/>
        /// <see cref="ComponentList"/>
        public ComponentList getSetting(string name)
        {
            Component setting = Component.factory(settingList_.hObj);
            setting = setting.firstChild;
            while (setting.isValid)
            {
                // String equality here is ordinal and case-sensitive, and the first child with
                // that name wins.
                if (name == setting.name)
                {
                    return new ComponentList(setting.hObj);
                }
                ++setting;
            }
            // A missing setting throws rather than returning an empty list.
            throw new EComponentNotFound("Setting '" + name + "' could not be found");
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Executes the acquisition command to ready camera for acquisition.
        /// </summary>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int acquisitionStart()
        {
            return (int)DMR_AcquisitionStart(device_.hDrv);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Executes the acquisition stop command to halt camera acquisition.
        /// </summary>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int acquisitionStop()
        {
            return (int)DMR_AcquisitionStop(device_.hDrv);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Resets a specific <see cref="ImageRequestControl"/> by name.
        /// </summary>
        /// <remarks>
        /// This function can be used during the acquisition process to reset the device's capture process. Any
        /// requests currently still pending can be made available and ready for re-queuing. Requests that are currently
        /// in use finish capturing and can be unlocked afterwards (<see cref="imageRequestUnlock"/>.
        /// Any request that has been locked but that is not in use also becomes ready for re-queuing after
        /// a call to this function.
        /// </remarks>
        /// <seealso cref="ImageRequestControlsModeTypes"/>
        /// <param name="requestCtrlNr">The <see cref="ImageRequestControl"/> number.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int imageRequestReset(int requestCtrlNr)
        {
            return (int)DMR_ImageRequestReset(device_.hDrv, requestCtrlNr, 0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Resets a specific <see cref="ImageRequestControl"/> by name, using a special reset mode.
        /// </summary>
        /// <remarks>
        /// This function can be used during the acquisition process to reset the device's capture process. Any
        /// requests currently still pending can be made available and ready for re-queuing. Requests that are currently
        /// in use finish capturing and can be unlocked afterwards (<see cref="imageRequestUnlock"/>.
        /// Any request that has been locked but that is not in use also becomes ready for reueuing after
        /// a call to this function.
        /// </remarks>
        /// <seealso cref="ImageRequestControlsModeTypes"/>
        /// <param name="requestCtrlNr">The <see cref="ImageRequestControl"/> number.</param>
        /// <param name="mode">One of the <see cref="TImageRequestResetMode"/>. Reset the image request control in a given way </param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        /// <see cref="TImageRequestResetMode"/>
        public int imageRequestReset(int requestCtrlNr, int mode)
        {
            return (int)DMR_ImageRequestReset(device_.hDrv, requestCtrlNr, mode);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Queues a request to use for the next image capture.
        /// </summary>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int imageRequestSingle()
        {
            return imageRequestSingle(0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Queues a request to use for the next image capture.
        /// </summary>
        /// <param name="imageRequestControl">The <see cref="ImageRequestControl"/> to use.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int imageRequestSingle(ImageRequestControl imageRequestControl)
        {
            // A null control selects control 0. Otherwise only the low 16 bits of the handle are
            // passed; for example, a handle of 0x00030002 passes 2.
            return imageRequestSingle(imageRequestControl == null ? 0 : imageRequestControl.hObj & 0x0000ffff);
        }

        private unsafe int imageRequestSingle(int hObj)
        {
            // A null pointer tells the driver that the used request number is not wanted.
            return (int)DMR_ImageRequestSingle(device_.hDrv, hObj, null);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Queues a request.
        /// </summary>
        /// <param name="requestUsed">The request that is queued.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int imageRequestSingle(out int requestUsed)
        {
            return imageRequestSingle(0, out requestUsed);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Queues a request to use for the next image capture.
        /// </summary>
        /// <param name="imageRequestControl">The <see cref="ImageRequestControl"/> to use.</param>
        /// <param name="requestUsed">Returns the number of the request that was used to queue the request.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int imageRequestSingle(ImageRequestControl imageRequestControl, out int requestUsed)
        {
            // This overload masks the handle without a null check, so a null control throws
            // NullReferenceException here.
            return imageRequestSingle(imageRequestControl.hObj & 0x0000ffff, out requestUsed);
        }

        private unsafe int imageRequestSingle(int handle, out int requestUsed)
        {
            int ret = 0;
            TDMR_ERROR res = DMR_ImageRequestSingle(device_.hDrv, handle, &ret);
            // requestUsed is assigned even on failure, so check the return value before using it.
            requestUsed = ret;
            return (int)res;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Configure the driver. Useful for events.
        /// </summary>
        /// <param name="request">The request to configure.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public unsafe int imageRequestConfigure(Request request)
        {
            return (int)DMR_ImageRequestConfigure(device_.hDrv, request.number, 0, null);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Counts the request currently in the rqueue indicated by <c>0</c>.
        /// </summary>
        /// <returns>The request count in the queue.</returns>
        public int imageRequestResultQueueElementCount()
        {
            return imageRequestResultQueueElementCount(0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Counts the request currently in the specified queue.
        /// </summary>
        /// <param name="queueNr">The queue to use 0 or 1 are valid. The <c>ResultQueuesMode</c> enumeration bundles options regarding queues.</param>
        /// <returns>The request count in the queue.</returns>
        /// <seealso cref="ResultQueuesMode"/>
        public int imageRequestResultQueueElementCount(int queueNr)
        {
            int count;
            TDMR_ERROR result = DMR_ImageRequestResultQueueElementCount(device_.hDrv, queueNr, out count);
            if (result != TDMR_ERROR.DMR_NO_ERROR)
            {
                // On failure the error code is returned in place of the count, so one int carries
                // both.
                return (int)result;
            }
            return count;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Releases a specific request for re-use.
        /// </summary>
        /// <remarks>
        /// This method releases a request and makes it available to be re-used by the driver for image
        /// acquisition.
        /// </remarks>
        /// <param name="nr">The request to unlock.</param>
        /// <returns><c>0</c> on success, <c>error code</c> otherwise</returns>
        public int imageRequestUnlock(int nr)
        {
            // This follows the same refresh-then-index pattern as getRequest. An out-of-range nr
            // throws instead of returning an error code, and the cached Request is not revalidated
            // here.
            updateRequests();
            return requests_[nr].unlock();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Waits until a request is fully processed and ready for analysis.
        /// </summary>
        /// <remarks>
        /// This method waits until a request is fully processed and ready for analysis. The user may call
        /// <see cref="getRequest" /> with the return value of this method, if the result was positive or zero.
        /// The mode setting influences when a request is handed into the result queue. For details on the different modes see
        /// <see cref="TImageRequestResultQueueMode" />.
        /// </remarks>
        /// <param name="timeout_ms">The time to wait for a the request to complete in ms.</param>
        /// <returns>The request number for the request that was completed or an error code</returns>
        public int imageRequestWaitFor(int timeout_ms)
        {
            return imageRequestWaitFor(timeout_ms, 0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Waits until a request is fully processed and ready for analysis.
        /// </summary>
        /// <remarks>
        /// This method waits until a request is fully processed and ready for analysis. The user may call
        /// <see cref="getRequest" /> with the return value of this method, if the result was positive or zero.
        /// </remarks>
        /// <param name="timeout_ms">The timeout_ms time to wait in ms.</param>
        /// <param name="queueNr">The queue to wait on.</param>
        /// <returns>The request number for the request that was completed or an error code</returns>
        public int imageRequestWaitFor(int timeout_ms, int queueNr)
        {
            int nr;
            TDMR_ERROR result = DMR_ImageRequestWaitFor(device_.hDrv, timeout_ms, queueNr, out nr);
            if (result != TDMR_ERROR.DMR_NO_ERROR)
            {
                // On failure the error code is returned in place of a request number. Only a
                // successful result may be passed to getRequest.
                return (int)result;
            }
            return nr;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Check that a specified request number is valid. If a device has been constructed with
        /// an existing buffer number as an argument then a request with a given number could be invalid.
        /// This function shall be used to make sure, calling getRequest() will succeed.
        /// </summary>
        /// <param name="nr">Request number to be checked.</param>
        /// <returns>true if nr is valid, false if nr is a invalid request number.</returns>
        public bool isRequestNrValid(int nr)
        {
            if (nr < 0)
            {
                return false;
            }
            // The driver is only queried when nr lies past the cached count. For example, with 4
            // cached requests, nr 5 triggers a refresh, and the result is true if the driver now
            // has at least 6.
            if (nr >= requests_.Count)
            {
                updateRequests();
            }
            return nr < requests_.Count;
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Checks if a specific setting is available.
        /// </summary>
        /// <param name="name">The name of the setting, being checked.</param>
        /// <param name="storageLocation">A storage location, that shall be checked.</param>
        /// <param name="scope">A <see cref="TScope"/> value indicating whether it is checked if the setting
        /// is available for a single device of the meta platform family or if it is checked if the setting is
        /// available for some platform (this is the default).</param>
        /// <returns><see cref="TPROPHANDLING_ERROR"/></returns>
        /// <see cref="TPROPHANDLING_ERROR"/>
        public int isSettingAvailable(string name, TStorageLocation storageLocation, TScope scope)
        {
            return (int)DMR_IsSettingAvailable(name, storageLocation, scope);
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Checks if a specific setting is available.
        /// </summary>
        /// <param name="name">The name of the setting, being checked.</param>
        /// <param name="storageLocation">A storage location, that shall be checked.</param>
        /// <returns><see cref="TPROPHANDLING_ERROR"/></returns>
        /// <see cref="TPROPHANDLING_ERROR"/>
        public int isSettingAvailable(string name, TStorageLocation storageLocation)
        {
            return isSettingAvailable(name, storageLocation, TScope.sGlobal);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Checks if a specific setting is available.
        /// </summary>
        /// <param name="name">The name of the setting, being checked.</param>
        /// <returns><see cref="TPROPHANDLING_ERROR"/></returns>
        /// <see cref="TPROPHANDLING_ERROR"/>
        public int isSettingAvailable(string name)
        {
            return isSettingAvailable(name, TStorageLocation.slNative, TScope.sGlobal);
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Gets the current capture buffer layout (the layout the driver will use in the next call to <see cref="acquisitionStart"/>.
        /// </summary>
        /// <remarks>
        /// This feature is only supported for mvFireBABY and mvHYPERION.
        /// </remarks>
        /// <param name="imageRequestControl">In order to change the layout of the buffer that will be used for capturing and the processing options that will
        /// be active during the next call to <see cref="acquisitionStart"/> the given image request control will be switched to mode
        /// ircmUpdateBufferLayout for a short moment. The function returns as soon as the buffer layout can be read and the original
        /// mode setting will be restored.</param>
        /// <param name="request">Upon return of the function, this parameter will contain the layout description of the capture buffer.</param>
        /// <param name="alignment">The size of the buffer aligned this way to the next natural boundary is the optimal buffer size for capturing. This information will be returned by this
        /// method as well.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int getCurrentCaptureBufferLayout(ImageRequestControl imageRequestControl, out Request request, out int alignment)
        {
            int result = 0;
            TImageRequestControlMode originalMode = imageRequestControl.mode.read();
            // The control is switched to ircmUpdateBufferLayout only for the single request queued
            // below and is then restored. If it already was in that mode, the mode is never
            // written.
            if (originalMode != TImageRequestControlMode.ircmUpdateBufferLayout)
            {
                imageRequestControl.mode.write(TImageRequestControlMode.ircmUpdateBufferLayout);
            }
            result = imageRequestSingle(imageRequestControl);
            if (originalMode != TImageRequestControlMode.ircmUpdateBufferLayout)
            {
                imageRequestControl.mode.write(originalMode);
            }
            // A missing layout request overrides the result of the queued request, so the caller
            // sees DMR_FEATURE_NOT_AVAILABLE even when queuing succeeded.
            if (pCurrentCaptureBufferLayout_ == null)
            {
                result = (int)TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE;
            }
            request = pCurrentCaptureBufferLayout_;
            // Alignment is read even when the layout feature is missing.
            alignment = captureBufferAlignment_.read();
            return result;
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Gets the most optimal/expected size of a capture buffer without the need to change the current buffer layout.
        /// </summary>
        /// <remarks>
        /// This feature is only supported for mvFireBABY, mvHYPERION and mvBlueCOUGAR/mvTITAN/mvIcon
        /// devices. Starting from driver version 2.6.0.0 this function also works for other devices that
        /// do not support the need to layout pixel data differently as it is needed when for example
        /// Debayering or the auto trigger timeout feature is used.
        /// </remarks>
        /// <param name="imageRequestControl">The image request control.</param>
        /// <param name="size">Upon return of the function, this parameter will contain the described optimal size of the capture buffer.</param>
        /// <param name="alignment">The size of the buffer aligned this way to the next natural boundary is the optimal buffer size for capturing. This information will be returned by this
        /// method as well.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int getCurrentCaptureBufferLayout(ImageRequestControl imageRequestControl, out int size, out int alignment)
        {
            Request request = null;
            int result = getCurrentCaptureBufferLayout(imageRequestControl, out request, out alignment);
            size = 0;
            // size stays 0 when the device offers no layout request.
            if (pCurrentCaptureBufferLayout_ != null)
            {
                int bufferPartCount = pCurrentCaptureBufferLayout_.bufferPartCount;
                // For a multi-part buffer the size is the sum of the parts' data sizes; otherwise
                // it is the plain image size. The footer is added in both cases. For example,
                // parts of 1000 and 500 with a footer of 64 give 1564.
                if (bufferPartCount > 0)
                {
                    for (int i = 0; i < bufferPartCount; i++)
                    {
                        size += (int)pCurrentCaptureBufferLayout_.getBufferPart(i).dataSize.read();
                    }
                }
                else
                {
                    size = pCurrentCaptureBufferLayout_.imageSize.read();
                }
                size += pCurrentCaptureBufferLayout_.imageFooterSize.read();
            }
            return result;
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Loads the current setting from a local or remote storage location.
        /// </summary>
        /// <param name="name">The name of the setting to load.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int loadSetting(string name)
        {
            return loadSetting(name, TStorageFlag.sfNative, TScope.sGlobal);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Loads the current setting from a storage location.
        /// This function is for loading one specific channel or display. See also, <see cref="StorageFlags"/>.
        /// </summary>
        /// <param name="name">The name of the setting to load. </param>
        /// <param name="storageFlags">A valid storage flag.  </param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        /// <see cref="StorageFlags"/>
        public int loadSetting(string name, TStorageFlag storageFlags)
        {
            return loadSetting(name, storageFlags, TScope.sGlobal);
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Loads the current setting from a storage location. This function is for loading one
        /// specific channel or display.
        /// </summary>
        /// <param name="name">The name of the setting to load. </param>
        /// <param name="storageFlags">A valid storage flag.  </param>
        /// <param name="scope">A <see cref="TScope"/> value indicating whether this function refers to a single device
        /// or to all devices of a <see cref="IDevice"/> (and those deriving from it).</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int loadSetting(string name, TStorageFlag storageFlags, TScope scope)
        {
            return (int)DMR_LoadSetting(device_.hDrv, name, storageFlags, scope);
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Loads the current setting from the powerup default setting.
        /// </summary>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int loadSettingFromDefault()
        {
            return loadSettingFromDefault(TScope.sUser);
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Loads the current setting from the powerup default setting.
        /// </summary>
        /// <param name="scope">A <see cref="TScope"/> value indicating whether this function refers to a single device
        /// or to all devices of a <see cref="IDevice"/> (and those deriving from it).</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int loadSettingFromDefault(TScope scope)
        {
            return (int)DMR_LoadSettingFromDefault(device_.hDrv, scope);
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Loads the last setting stored on the stack.
        /// </summary>
        /// <remarks>The stack will not be modified by this function.</remarks>
        /// <returns><c>0</c> if all went well, <see cref="TDMR_ERROR"/> otherwise</returns>
        public int loadSettingFromStack()
        {
            if (settingsInRAM_.Count == 0)
            {
                return (int)TPROPHANDLING_ERROR.PROPHANDLING_LIST_CANT_ACCESS_DATA;
            }
            // sfRAM and sUser match the flags and scope used by saveCurrentSettingOnStack, so the
            // load finds the setting that was pushed. Peek leaves the stack as it is.
            return (int)DMR_LoadSetting(device_.hDrv, settingsInRAM_.Peek(), TStorageFlag.sfRAM, TScope.sUser);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Lodas the last setting stored on the stack and deletes it from the stack.
        /// </summary>
        /// <returns> <c>0</c> if all went well, <see cref="TDMR_ERROR"/> otherwise </returns>
        public int loadAndDeleteSettingFromStack()
        {
            int result = loadSettingFromStack();
            // The setting is deleted only after a successful load, so a failed load leaves it on
            // the stack. The empty-stack code is not DMR_NO_ERROR, so nothing is deleted in that
            // case either.
            if (result == (int)TDMR_ERROR.DMR_NO_ERROR)
            {
                result = deleteSettingFromStack();
            }
            return result;
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Saves the current device setting in the local RAM.
        /// </summary>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int saveCurrentSettingOnStack()
        {
            return saveCurrentSettingOnStack(TStorageFlag.sfRAM);
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Saves the current device setting in a local or remote storage location.
        /// </summary>
        /// <param name="storageFlags">A valid storage flag. <see cref="StorageFlags"/></param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        /// <see cref="StorageFlags"/>
        public int saveCurrentSettingOnStack(TStorageFlag storageFlags)
        {
            // The suffix is the stack depth before the push. For example, a stack holding two
            // names gives the next one the suffix "2". Combined with the prefix built in the
            // constructor, this gives each stacked setting its own name.
            string newSettingName = uniqueStackIdentifier_ + settingsInRAM_.Count.ToString();
            // Whatever storage location bits the caller passes are cleared and sfRAM is forced, so
            // stack entries always live in RAM. Other flag bits pass through unchanged.
            storageFlags = (storageFlags & ~TStorageFlag.sfNativeMask) | TStorageFlag.sfRAM;
            TDMR_ERROR result = DMR_SaveSetting(device_.hDrv, newSettingName, storageFlags, TScope.sUser);
            // Only names the driver accepted are pushed, so every stack entry names a setting the
            // driver saved.
            if (result == TDMR_ERROR.DMR_NO_ERROR)
            {
                settingsInRAM_.Push(newSettingName);
            }
            return (int)result;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Saves a setting.
        /// </summary>
        /// <param name="name">The name to give the new setting.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <seealso cref="TDMR_ERROR"/>
        public int saveSetting(string name)
        {
            return saveSetting(name, TStorageFlag.sfNative, TScope.sGlobal);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Saves a setting.
        /// </summary>
        /// <param name="name">The name to give the new setting.</param>
        /// <param name="storageFlags">The storage location (e.g RAM).</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="StorageFlags"/>
        /// <see cref="TDMR_ERROR"/>
        public int saveSetting(string name, TStorageFlag storageFlags)
        {
            return saveSetting(name, storageFlags, TScope.sGlobal);
        }


        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Saves a setting.
        /// </summary>
        /// <param name="name">The name to give the new setting.</param>
        /// <param name="storageFlags">The storage location to save the setting.</param>
        /// <param name="scope">A <see cref="TScope"/> value indicating whether this function refers to a single device
        /// or to all devices of a <see cref="IDevice"/> (and those deriving from it).</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="StorageFlags"/>
        /// <see cref="TDMR_ERROR"/>
        public int saveSetting(string name, TStorageFlag storageFlags, TScope scope)
        {
            return (int)DMR_SaveSetting(device_.hDrv, name, storageFlags, scope);
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Saves the settings to the driver's defaults.
        /// </summary>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int saveSettingToDefault()
        {
            return saveSettingToDefault(TScope.sUser);
        }

        //-----------------------------------------------------------------------------
        //
        /// <summary>
        /// Saves the settings to the driver's defaults.
        /// </summary>
        /// <param name="scope">A <see cref="TScope"/> value indicating whether this function refers to a single device
        /// or to all devices of a <see cref="IDevice"/> (and those deriving from it).</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int saveSettingToDefault(TScope scope)
        {
            return (int)DMR_SaveSettingToDefault(device_.hDrv, scope);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Creates an image request control.
        /// </summary>
        /// <param name="name">The name to give the request control.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int createImageRequestControl(string name)
        {
            return createImageRequestControl(name, "Base");
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Creates an image request control.
        /// </summary>
        /// <param name="name">The name to give the request control.</param>
        /// <param name="parent">The parent object (e.g "Base").</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public int createImageRequestControl(string name, string parent)
        {
            ComponentList newRequestControl;
            return createImageRequestControl(name, parent, out newRequestControl);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Creates an image request control.
        /// </summary>
        /// <param name="name">The name to give the request control.</param>
        /// <param name="parent">The parent object (e.g. "Base").</param>
        /// <param name="newRequestControl">The new request control created.</param>
        /// <returns><see cref="TDMR_ERROR"/></returns>
        /// <see cref="TDMR_ERROR"/>
        public unsafe int createImageRequestControl(string name, string parent, out ComponentList newRequestControl)
        {
            int newRequestControlHandle;
            TDMR_ERROR result = DMR_CreateRequestControl(device_.hDrv, name, parent, out newRequestControlHandle, null);
            // The ComponentList is built from the handle whatever the result, so callers must
            // check the return value before using it.
            newRequestControl = new ComponentList(newRequestControlHandle);
            return (int)result;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Retrieves the current number of requests.
        /// </summary>
        /// <returns>The number of requests </returns>
        /// <see cref="requestCount"/>
        public int requestCount
        {
            get
            {
                // Every read refreshes the request list from the driver first.
                updateRequests();
                return requests_.Count;
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns a collection of all available setting of a device
        /// </summary>
        /// <returns>A generic Collection of all available settings, from the specified device</returns>
        /// <see cref="Device"/>
        public ReadOnlyCollection<string> availableSettings
        {
            get
            {
                updateSettings();
                // ReadOnlyCollection wraps settings_ without copying, so a collection obtained
                // earlier changes when a later call refills the list.
                return new ReadOnlyCollection<string>(settings_);
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns a collection of all available Image Request Controls
        /// </summary>
        /// <returns>A generic Collection of all available settings, from the specified device</returns>
        public ReadOnlyCollection<string> availableImageRequestControls
        {
            get
            {
                updateImageRequestControls();
                return new ReadOnlyCollection<string>(imageRequestControls_);
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Trims the request queue to the new size if the values are bigger the values from the old queue, the new ones
        /// are initialized to the <see cref="Request.empty"/> state.
        /// </summary>
        public void updateRequests()
        {
            int newSize = (int)requestList_.size;
            int currentSize = requests_.Count;
            // When shrinking, requests beyond the new driver count are dropped from the tail, so
            // list index and request number stay equal.
            if (newSize < currentSize)
            {
                requests_.RemoveRange(newSize, currentSize - newSize);
                requests_.TrimExcess();
            }
            else
            {
                // When growing, the first currentSize handles of the driver list are skipped
                // because they already have a Request. One new Request is created for each
                // remaining handle. For example, with 4 cached requests and 6 in the driver list,
                // requests 4 and 5 are created.
                IEnumerator<int> iter = requestList_.GetEnumerator();
                while ((currentSize > 0) && iter.MoveNext())
                {
                    currentSize--;
                }
                while (iter.MoveNext())
                {
                    // Numbering by requests_.Count keeps the list index equal to the request
                    // number that getRequest and imageRequestUnlock index by.
                    requests_.Add(createRequest(requests_.Count));
                }
            }
        }

        static void updateStringList(ComponentList compList, List<string> strList, ref uint countMember)
        {
            uint count = compList.changedCounter;
            // The names are re-read only when the driver's change counter differs from the value
            // stored for this list. The ref parameter lets the caller's field take the new value.
            if (countMember != count)
            {
                strList.Clear();
                foreach (int i in compList)
                {
                    strList.Add(StringQueryExtension.getStr(TStringQuery.objName, i));
                }
                countMember = count;
            }
        }

        void updateSettings()
        {
            updateStringList(settingList_, settings_, ref lastSettingsChangedCounter_);
        }

        void updateImageRequestControls()
        {
            updateStringList(imageRequestControlList_, imageRequestControls_, ref lastImageRequestControlsChangedCounter_);
        }

        private readonly List<string> imageRequestControls_ = new List<string>();
        private readonly List<Request> requests_ = new List<Request>();
        private readonly List<string> settings_ = new List<string>();
        /// <summary>
        /// This holds the names of settings this instance saved to RAM, newest on top. Dispose
        /// deletes all of them.
        /// </summary>
        private readonly Stack<string> settingsInRAM_ = new Stack<string>();
        private readonly PropertyI requestCount_ = new PropertyI();
        private readonly PropertyI captureBufferAlignment_ = new PropertyI();
        private readonly ComponentList requestList_;
        private readonly ComponentList imageRequestControlList_;
        private readonly IRequestFactory requestFactory_;
        /// <summary>
        /// This stays null when the device has no "CurrentRequestLayout".
        /// </summary>
        private Request pCurrentCaptureBufferLayout_;

        private uint lastImageRequestControlsChangedCounter_;
        private uint lastSettingsChangedCounter_;
        /// <summary>
        /// This is set once in the constructor and prefixes every stack setting name.
        /// </summary>
        private string uniqueStackIdentifier_;
        private readonly Device device_;
        private readonly ComponentList settingList_;

        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_AcquisitionStart(int hDrv);
        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_AcquisitionStop(int hDrv);
        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_ImageRequestReset(int hDrv, int requestCtrl, int mode);
        [DllImport("mvDeviceManager")]
        unsafe static extern TDMR_ERROR DMR_ImageRequestSingle(int hDrv, int requestCtrl, int* pRequestUsed);
        [DllImport("mvDeviceManager")]
        unsafe static extern TDMR_ERROR DMR_ImageRequestConfigure(int hDrv, int requestNr, int reserved, void* pReserved);
        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_ImageRequestResultQueueElementCount(int hDrv, int queueNr, out int resultQueueElements);
        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_ImageRequestWaitFor(int hDrv, int timeout_ms, int queueNr, out int requestNr);
        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_CreateSetting(int hDrv, string name, string parentName, out int pNewID);
        /// <summary>
        /// These two imports take no driver handle, so isSettingAvailable and deleteSetting act by
        /// name, location and scope, not on device_.
        /// </summary>
        [DllImport("mvDeviceManager")]
        static extern TPROPHANDLING_ERROR DMR_IsSettingAvailable(string name, TStorageLocation storageLocation, TScope scope);
        [DllImport("mvDeviceManager")]
        static extern TPROPHANDLING_ERROR DMR_DeleteSetting(string name, TStorageLocation storageLocation, TScope scope);
        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_LoadSetting(int hDrv, string name, TStorageFlag storageFlags, TScope scope);
        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_SaveSetting(int hDrv, string name, TStorageFlag storageFlags, TScope scope);
        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_LoadSettingFromDefault(int hDrv, TScope scope);
        [DllImport("mvDeviceManager")]
        static extern TDMR_ERROR DMR_SaveSettingToDefault(int hDrv, TScope scope);
        [DllImport("mvDeviceManager")]
        unsafe static extern TDMR_ERROR DMR_CreateRequestControl(int hDrv, string name, string parentName, out int pNewID, void* pRequestCtrl);
    }
}

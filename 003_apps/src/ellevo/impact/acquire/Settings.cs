/*
 * Each settings class is a ComponentCollection bound to one of a device's lists. Its constructor
 * finds the list with a DeviceComponentLocator, takes the found handle as its own hObj_, and then
 * binds its public property objects by name below it. The order matters: base(device) leaves the
 * handle unset, and bindComponent searches from the locator's base. BufferPart binds the same way
 * to a handle it is given directly, and two interfaces describe application-supplied buffers and
 * request creation.
 */
using System;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>The device's system settings.</summary>
    public class SystemSettings : ComponentCollection
    //-----------------------------------------------------------------------------
    {
        /// <summary>The number of requests the driver holds; writing it resizes the request list.</summary>
        public readonly PropertyI requestCount = new PropertyI();

        /// <summary>
        /// The lookup passes device.hDrv, which is -1 until the device has been opened.
        /// </summary>
        public SystemSettings(Device device) : base(device)
        {
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSystemSettings);
            this.hObj_ = locator.searchbase_id;
            locator.bindComponent(requestCount, "RequestCount");
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>An image request control: how image requests are processed.</summary>
    public class ImageRequestControl : ComponentCollection
    //-----------------------------------------------------------------------------
    {
        public readonly EnumPropertyI<TImageRequestControlMode> mode = new EnumPropertyI<TImageRequestControlMode>();

        /// <summary>
        /// Uses the request control list named Base.
        /// </summary>
        public ImageRequestControl(Device device) : this(device, "Base") { }

        /// <summary>
        /// name selects which request control list DMR_FindList returns, and mode is then bound
        /// below that list.
        /// </summary>
        public ImageRequestControl(Device device, string name) : base(device)
        {
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltRequestCtrl, name);
            this.hObj_ = locator.searchbase_id;
            locator.bindComponent(mode, "Mode");
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>The device's statistics.</summary>
    public class Statistics : ComponentCollection
    //-----------------------------------------------------------------------------
    {
        public readonly PropertyF framesPerSecond = new PropertyF();

        /// <summary>
        /// Follows the same sequence as the other collections, on the statistics list; if that list
        /// has no FramesPerSecond entry, framesPerSecond gets the handle -1.
        /// </summary>
        public Statistics(Device device) : base(device)
        {
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltStatistics);
            this.hObj_ = locator.searchbase_id;
            locator.bindComponent(framesPerSecond, "FramesPerSecond");
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>The camera settings every device offers, below the setting <c>settingName</c>.</summary>
    public class CameraSettingsBase : ComponentCollection
    //-----------------------------------------------------------------------------
    {
        public readonly PropertyI aoiWidth = new PropertyI();
        public readonly PropertyI aoiHeight = new PropertyI();

        /// <summary>
        /// settingName selects the setting list, so objects built with different names bind
        /// aoiWidth and aoiHeight below different setting lists.
        /// </summary>
        public CameraSettingsBase(Device device, string settingName) : base(device)
        {
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            this.hObj_ = locator.searchbase_id;
            locator.bindComponent(aoiWidth, "AoiWidth");
            locator.bindComponent(aoiHeight, "AoiHeight");
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>The camera settings of the maker's own cameras.</summary>
    public class CameraSettingsBlueDevice : CameraSettingsBase
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Adds nothing beyond the base constructor.
        /// </summary>
        public CameraSettingsBlueDevice(Device device, string settingName) : base(device, settingName) { }
    }

    //-----------------------------------------------------------------------------
    /// <summary>One part of a request's buffer.</summary>
    public class BufferPart : Component
    //-----------------------------------------------------------------------------
    {
        public readonly PropertyI64 dataSize = new PropertyI64();

        /// <summary>
        /// Both the base call and bindPublicProperties set the handle, and the second setHandle
        /// assigns the same value again.
        /// </summary>
        public BufferPart(int hList) : base(hList)
        {
            bindPublicProperties(hList);
        }

        /// <summary>
        /// Public, so an existing BufferPart can be moved to another handle: it sets the handle and
        /// rebinds dataSize below it with a new locator.
        /// </summary>
        public void bindPublicProperties(int hList)
        {
            setHandle(hList);
            new ComponentLocator(hList).bindComponent(dataSize, "DataSize");
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>A buffer supplied by the application for a request.</summary>
    public interface IRequestBuffer
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The address of the application's buffer memory.
        /// </summary>
        IntPtr pointer { get; }
        int size { get; }
    }

    //-----------------------------------------------------------------------------
    /// <summary>Creates the request objects of a <see cref="FunctionInterface"/>.</summary>
    public interface IRequestFactory
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// requestNr is the number of the request to create for device.
        /// </summary>
        Request createRequest(Device device, int requestNr);
    }
}

/*
 * Keeps a process-wide list of Device objects for the devices the mvDeviceManager library reports,
 * and handles opening and closing a device. DeviceManager initialises the library lazily: each of
 * its members except the bitmap check calls init first, which gets the manager handle once and
 * fills the device list. Later updates only append Device objects for new indexes, so a Device
 * once handed out keeps its index. A Device binds its descriptive properties by name when it is
 * constructed, and gets the driver handle that the device list lookups use only after open.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>Gives access to the devices the driver library detects.</summary>
    public static class DeviceManager
    //-----------------------------------------------------------------------------
    {
        [DllImport("mvDeviceManager", EntryPoint = "DMR_Init")]
        private static extern unsafe TDMR_ERROR DMR_Init(int* phDevMgr);
        [DllImport("mvDeviceManager", EntryPoint = "DMR_UpdateDeviceList")]
        private static extern TDMR_ERROR DMR_UpdateDeviceList(uint reserved, int reserved2);
        [DllImport("mvDeviceManager", EntryPoint = "DMR_GetDeviceCount")]
        private static extern unsafe TDMR_ERROR DMR_GetDeviceCount(uint* pDevCnt);
        [DllImport("mvDeviceManager", EntryPoint = "DMR_GetDevice")]
        private static extern unsafe TDMR_ERROR DMR_GetDevice(int* phDev, uint devNr);

        /// <summary>
        /// Indexed like the library's device numbers: entry i wraps the handle that DMR_GetDevice
        /// returned for i.
        /// </summary>
        private static readonly List<Device> devices_ = new List<Device>();
        /// <summary>
        /// -1 means the library has not been initialised yet; init replaces it with the manager
        /// handle.
        /// </summary>
        private static int hDevMgr_ = -1;

        //-----------------------------------------------------------------------------
        private static unsafe void init()
        //-----------------------------------------------------------------------------
        {
            if (hDevMgr_ == -1)
            {
                int hDevMgr;
                TDMR_ERROR result;
                if ((result = DMR_Init(&hDevMgr)) != TDMR_ERROR.DMR_NO_ERROR)
                {
                    ExceptionFactory.raiseException(result);
                }
                hDevMgr_ = hDevMgr;
                updateDevices();
            }
        }

        //-----------------------------------------------------------------------------
        // creates a Device object for each device the library knows and does not have one yet
        private static unsafe void updateDevices()
        //-----------------------------------------------------------------------------
        {
            uint count;
            TDMR_ERROR result;
            if ((result = DMR_GetDeviceCount(&count)) != TDMR_ERROR.DMR_NO_ERROR)
            {
                ExceptionFactory.raiseException(result);
            }
            // Starts at the number of devices already wrapped, so existing Device objects are kept
            // and only new ones are made. For example, with 2 wrapped and a count of 5, devices 2,
            // 3 and 4 are fetched and appended; if the count is not larger than the list, nothing
            // happens.
            for (uint i = (uint)devices_.Count; i < count; i++)
            {
                int hDev;
                if ((result = DMR_GetDevice(&hDev, i)) != TDMR_ERROR.DMR_NO_ERROR)
                {
                    ExceptionFactory.raiseException(result);
                }
                devices_.Add(new Device(hDev));
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>Asks the driver library to look for new devices.</summary>
        public static void updateDeviceList()
        //-----------------------------------------------------------------------------
        {
            // On the first call, init already fills the list; the updateDevices below then adds
            // only what DMR_UpdateDeviceList found beyond that.
            init();
            TDMR_ERROR result;
            // Both parameters are named reserved in the import and are passed as 0.
            if ((result = DMR_UpdateDeviceList(0, 0)) != TDMR_ERROR.DMR_NO_ERROR)
            {
                ExceptionFactory.raiseException(result);
            }
            updateDevices();
        }

        /// <summary>
        /// The number of wrapped devices, which changes only when updateDevices runs, not the
        /// library's live count.
        /// </summary>
        public static int deviceCount { get { init(); return devices_.Count; } }

        /// <summary>Changes each time the list of devices changes.</summary>
        public static uint changedCount { get { init(); return new ComponentList(hDevMgr_).changedCounter; } }

        /// <summary>
        /// A read-only view of the internal list, not a copy, so devices added by a later update
        /// appear in it.
        /// </summary>
        public static ReadOnlyCollection<Device> deviceList { get { init(); return devices_.AsReadOnly(); } }

        /// <summary>
        /// index must be below deviceCount; otherwise List&lt;T&gt; throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static Device getDevice(int index)
        {
            init();
            return devices_[index];
        }

        /// <summary>true where System.Drawing can create bitmaps.</summary>
        public static bool isDotNETBitmapSupportAvailable { get { return Type.GetType("System.Drawing.Bitmap, System.Drawing") != null; } }
    }

    //-----------------------------------------------------------------------------
    /// <summary>A device: its information before it is opened, and its driver handle once it is.</summary>
    public class Device : ComponentCollection
    //-----------------------------------------------------------------------------
    {
        [DllImport("mvDeviceManager", EntryPoint = "DMR_OpenDevice")]
        private static extern unsafe TDMR_ERROR DMR_OpenDevice(int hDev, int* phDrv);
        [DllImport("mvDeviceManager", EntryPoint = "DMR_CloseDevice")]
        private static extern TDMR_ERROR DMR_CloseDevice(int hDrv, int hDev);

        public readonly PropertyS product = new PropertyS();
        public readonly PropertyS serial = new PropertyS();
        public readonly PropertyS family = new PropertyS();
        public readonly PropertyS manufacturer = new PropertyS();
        public readonly PropertyS manufacturerSpecificInformation = new PropertyS();
        public readonly EnumPropertyI<TDeviceInterfaceLayout> interfaceLayout = new EnumPropertyI<TDeviceInterfaceLayout>();

        /// <summary>
        /// -1 while closed; open stores the driver handle here and close resets it.
        /// </summary>
        private int hDrv_ = -1;

        /// <summary>
        /// Binds each descriptive property to the child of hDev with that name, and a name the
        /// device lacks leaves that property with the handle -1. The lookup uses the device handle,
        /// not the driver handle, so it can run before open.
        /// </summary>
        internal Device(int hDev) : base(hDev)
        {
            ComponentLocator locator = new ComponentLocator(hDev);
            locator.bindComponent(product, "Product");
            locator.bindComponent(serial, "Serial");
            locator.bindComponent(family, "Family");
            locator.bindComponent(manufacturer, "Manufacturer");
            locator.bindComponent(manufacturerSpecificInformation, "ManufacturerSpecificInformation");
            locator.bindComponent(interfaceLayout, "InterfaceLayout");
        }

        public int hDev { get { return hObj_; } }

        public int hDrv { get { return hDrv_; } }

        public bool isOpen { get { return hDrv_ != -1; } }

        //-----------------------------------------------------------------------------
        /// <summary>Refuses a collection written for another interface layout than the one this device uses.</summary>
        public void validateInterfaceLayout(TDeviceInterfaceLayout layout)
        //-----------------------------------------------------------------------------
        {
            if (interfaceLayout.read() != layout)
            {
                throw new EDeviceManager("This interface needs the interface layout '" + layout + "', but the device uses '" + interfaceLayout.readS() + "'", TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE);
            }
        }

        //-----------------------------------------------------------------------------
        public unsafe void open()
        //-----------------------------------------------------------------------------
        {
            int hDrv;
            TDMR_ERROR result;
            if ((result = DMR_OpenDevice(hObj_, &hDrv)) != TDMR_ERROR.DMR_NO_ERROR)
            {
                ExceptionFactory.raiseException(result);
            }
            hDrv_ = hDrv;
        }

        //-----------------------------------------------------------------------------
        public void close()
        //-----------------------------------------------------------------------------
        {
            if (isOpen)
            {
                DMR_CloseDevice(hDrv_, hObj_);
                hDrv_ = -1;
            }
        }
    }
}

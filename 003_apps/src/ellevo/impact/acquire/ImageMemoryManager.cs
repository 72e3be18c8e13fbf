namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Contains information about the device's image memory manager.
    /// </summary>
    public class ImageMemoryManager : ComponentCollection
    //-----------------------------------------------------------------------------
    {
        /// <summary>The memory management mode.
        /// </summary>
        //-----------------------------------------------------------------------------
        public readonly EnumPropertyI<TMemoryManagerMode> mode = new EnumPropertyI<TMemoryManagerMode>();
        ///<summary>An estimated number of bytes to allocate for transfer memory.
        ///</summary>
        ///<value>Minimum value: 0<br/>Maximum value: 9223372036854775807</value>
        public readonly PropertyI allocatedDMAMemory_bytes = new PropertyI();
        ///<summary>The number of bytes currently used for transfer memory.
        ///</summary>
        ///<value>Minimum value: 0<br/>Maximum value: 9223372036854775807</value>
        public readonly PropertyI usedDMAMemory_bytes = new PropertyI();
        ///<summary>The number of image memory blocks currently in use.
        ///</summary>
        ///<value>Minimum value: 0<br/>Maximum value: 9223372036854775807</value>
        public readonly PropertyI usedBlocks = new PropertyI();
        ///<summary>The mode for the image memory pool operation.
        ///</summary>
        public readonly EnumPropertyI<TMemoryManagerPoolMode> poolMode = new EnumPropertyI<TMemoryManagerPoolMode>();
        ///<summary>The number of bytes preallocated for each memory block held in the pool.
        ///</summary>
        ///<value>Minimum value: 0<br/>Maximum value: 9223372036854775807</value>
        public readonly PropertyI poolBlockSize_bytes = new PropertyI();
        ///<summary>The number of memory blocks reserved in the internal image memory pool.
        ///</summary>
        ///<value>Maximum value: 1000000</value>
        public readonly PropertyI poolBlockCount = new PropertyI();
        //-----------------------------------------------------------------------------
        /// <summary>
        /// Contains the collection's constructor.
        /// </summary>
        /// <param name="device">An instance of an object of class <see cref="Device">Device</see>.</param>
        public ImageMemoryManager(Device device) :
            base(device)
        //-----------------------------------------------------------------------------
        {
            // The device-specific interface layout check runs before the locator is built, so no
            // property is bound before it.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilDeviceSpecific);
            // No setting name is passed; the names below are bound directly under the
            // dltImageMemoryManager list.
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltImageMemoryManager);
            locator.bindComponent(mode, "Mode");
            locator.bindComponent(allocatedDMAMemory_bytes, "AllocatedDMAMemory_bytes");
            locator.bindComponent(usedDMAMemory_bytes, "UsedDMAMemory_bytes");
            locator.bindComponent(usedBlocks, "UsedBlocks");
            locator.bindComponent(poolMode, "PoolMode");
            locator.bindComponent(poolBlockSize_bytes, "PoolBlockSize_bytes");
            locator.bindComponent(poolBlockCount, "PoolBlockCount");
        }
    } // ImageMemoryManager
}

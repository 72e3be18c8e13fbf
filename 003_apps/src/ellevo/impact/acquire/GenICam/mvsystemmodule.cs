using System.Runtime.InteropServices;

namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// GenTL producer and interface features, bound from the "GenTL" tree of the device manager
    /// rather than from a camera setting. Index 0 addresses the top-level "System" entry when one
    /// exists, and higher indexes address producers.
    /// </summary>
    public class SystemModule : ComponentCollection
    {
        /// <summary>
        ///  &#34;The vendor name of the GenTL
        /// </summary>
        public readonly PropertyS TLVendorName = new PropertyS();
        /// <summary>
        ///  The model name of the GenTL Producer.
        /// </summary>
        public readonly PropertyS TLModelName = new PropertyS();
        /// <summary>
        ///  The unique identifier the GenTL Producer provides about its version.
        /// </summary>
        public readonly PropertyS TLID = new PropertyS();
        /// <summary>
        ///  The version of this Producer..
        /// </summary>
        public readonly PropertyS TLVersion = new PropertyS();
        /// <summary>
        ///  The file path of the GenTL Producer.
        /// </summary>
        public readonly PropertyS TLFileName = new PropertyS();
        /// <summary>
        ///  The display name of the GenTL Producer.
        /// </summary>
        public readonly PropertyS TLDisplayName = new PropertyS();
        /// <summary>
        ///  Shows the Path of the producer , example: C:\Program Files (x86)\Balluff\impact acquire SDK\mvGenTL\x64\mvGenTLProducer.cti
        /// </summary>
        public readonly PropertyS TLPath = new PropertyS();
        /// <summary>
        ///  Shows the transport layer type of the interface.
        /// </summary>
        public readonly PropertyI64 TLType = new PropertyI64();
        /// <summary>
        ///  Returns the version major of the GenTL Standard the Producer supports. 1.5.0
        /// </summary>
        public readonly PropertyI64 genTLVersionMajor = new PropertyI64();
        /// <summary>
        ///  Returns the version minor of the GenTL Standard the Producer supports. 1.5.0
        /// </summary>
        public readonly PropertyI64 genTLVersionMinor = new PropertyI64();
        /// <summary>
        ///  Returns the highest supported major version of the SFNC thats implemented in the producer. 2.2.0
        /// </summary>
        public readonly PropertyI64 genTLSFNCVersionMajor = new PropertyI64();
        /// <summary>
        ///  Returns the highest supported minor version of the SFNC thats implemented in the producer. 2.2.0
        /// </summary>
        public readonly PropertyI64 genTLSFNCVersionMinor = new PropertyI64();
        /// <summary>
        ///  Returns the highest supported subminor version of the SFNC thats implemented in the producer. 2.2.0
        /// </summary>
        public readonly PropertyI64 genTLSFNCVersionSubMinor = new PropertyI64();
        /// <summary>
        ///  Returns the major version of the CP supported by the producer. 2.0
        /// </summary>
        public readonly PropertyI64 genCPVersionMajor = new PropertyI64();
        /// <summary>
        ///  Returns the minor version of the CP supported by the producer. 2.0
        /// </summary>
        public readonly PropertyI64 genCPVersionMinor = new PropertyI64();
        /// <summary>
        ///  Returns the major version of the GEV implemented in the producer. 2.0
        /// </summary>
        public readonly PropertyI64 gevVersionMajor = new PropertyI64();
        /// <summary>
        ///  Returns the minor version of the GEV protocol implemented in the producer. 2.0
        /// </summary>
        public readonly PropertyI64 gevVersionMinor = new PropertyI64();
        /// <summary>
        ///  Returns the major version of the USB3Vision protocol implemented in the producer. 2.0
        /// </summary>
        public readonly PropertyI64 u3vVersionMajor = new PropertyI64();
        /// <summary>
        ///  Returns the minor version of the USB3Vision protocol implemented in the producer. 2.0
        /// </summary>
        public readonly PropertyI64 u3vVersionMinor = new PropertyI64();
        /// <summary>
        ///  controls the sending of dummy packets enable disable
        /// </summary>
        public readonly PropertyIBoolean mvGevChannelDummyPacketSendEnable = new PropertyIBoolean();
        /// <summary>
        ///  Sets the time interval in between sending of dummy packets in seconds based on min 5 sec max 30 sec.
        /// </summary>
        public readonly PropertyI64 mvGevChannelDummyPacketSendInterval = new PropertyI64();
        /// <summary>
        ///  selects which technology interface should be configured for ignoring.
        /// </summary>
        public readonly PropertyI64 mvInterfaceTechnologyToIgnoreSelector = new PropertyI64();
        /// <summary>
        ///  ignore the selected interface in the device list. this is supported for !!GigE, !!GenTL (S-Systems) and Tau3 specific interfaces. loopback interface is ignored by default.
        /// </summary>
        public readonly PropertyIBoolean mvInterfaceTechnologyToIgnoreEnable = new PropertyIBoolean();
        public readonly Method interfaceUpdateList = new Method();
        /// <summary>
        ///  specifies the timeout for discovering cameras on the selected interface , available on debian based systems where timeout is customizable. maximum recommended to be 200 ms.
        /// </summary>
        public readonly PropertyI64 interfaceUpdateTimeout = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;Selects which interface should be accessed.&#34;&#34;
        /// </summary>
        public readonly PropertyI64 interfaceSelector = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;Returns a unique ID for the interface.&#34;&#34;
        /// </summary>
        public readonly PropertyS interfaceID = new PropertyS();
        /// <summary>
        ///  &#34;&#34;Returns the interface display name&#34;&#34;
        /// </summary>
        public readonly PropertyS interfaceDisplayName = new PropertyS();
        /// <summary>
        ///  &#34;&#34;Returns the interface type&#34;&#34;
        /// </summary>
        public readonly PropertyI64 interfaceType = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;Returns the MAC-Address of the interface&#34;&#34;
        /// </summary>
        public readonly PropertyI64 gevInterfaceMACAddress = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;Returns the default IP-Address of the interface&#34;&#34;
        /// </summary>
        public readonly PropertyI64 gevInterfaceDefaultIPAddress = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;Returns the default subnetmask of the interface&#34;&#34;
        /// </summary>
        public readonly PropertyI64 gevInterfaceDefaultSubnetMask = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;Returns the default gateway IP-Address of the interface&#34;&#34;
        /// </summary>
        public readonly PropertyI64 gevInterfaceDefaultGateway = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;To set the MTU, on the network interface commonly referred as jumbo frames size. normally 1500 bytes.&#34;&#34;
        /// </summary>
        public readonly PropertyI64 mvGevInterfaceMTU = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;Link_10 Mbps, Link_100 Mbps, Link_1 Gbps, Link_10 Gbps the console only utility&#34;&#34;
        /// </summary>
        public readonly PropertyI64 mvGevInterfaceLinkSpeed = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;to inform applications about device updates, the behaviour sets a method when the
        /// </summary>
        public readonly PropertyI64 mvDeviceUpdateListBehaviour = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;&#34;&#34;Selects which Event will be served by EventController.&#34;&#34;&#34;&#34;
        /// </summary>
        public readonly PropertyI64 eventSelector = new PropertyI64();
        /// <summary>
        ///  &#34;&#34;&#34;&#34;Selects whether an event should be responded to.&#34;&#34;&#34;&#34;
        /// </summary>
        public readonly PropertyI64 eventNotification = new PropertyI64();
        /// <summary>
        /// Native lookup of a device manager list by name. The list handle is written through the
        /// pointer, which is why the callers are unsafe.
        /// </summary>
        [DllImport("mvDeviceManager", EntryPoint = "DMR_FindList")]
        private unsafe static extern TDMR_ERROR DMR_FindList(int hDrv, string name, TDeviceListType type,
            uint flags, int* phDevList);

        /// <summary>
        ///  retrieve the number of consumers available on the system, even in the absence of sdk apps.
        /// </summary>
        public unsafe static long systemModuleCount
        {
            // Counts System modules: one for a top-level "GenTL/System" entry, plus one per child
            // of "GenTL/Producers". Example: a System entry and 2 producers give 3. Returns 0 when
            // the consumer list or its "GenTL" node is not found.
            get
            {
                long result = 0;
                // Preset to -1, so a call that leaves the handle untouched still reads as not
                // found.
                int hList = -1;

                TDMR_ERROR result_ = DMR_FindList(-1, "mvGenTLConsumer", TDeviceListType.dltLast, 0u, &hList);
                if (result_ == TDMR_ERROR.DMR_NO_ERROR && hList != -1)
                {
                    ComponentLocator mvGenTLConsumerLocator = new ComponentLocator(hList);
                    // hList is reused for the "GenTL" child handle. As with every findComponent
                    // result here, -1 means not found.
                    hList = mvGenTLConsumerLocator.findComponent("GenTL", 1);
                    if (hList != -1)
                    {
                        ComponentLocator genTlLocator = new ComponentLocator(hList);
                        if (genTlLocator.findComponent("System", 1) != -1)
                        {
                            result++;
                        }
                        // Each entry under Producers counts once, whether or not it holds a System
                        // child.
                        int hMatch = genTlLocator.findComponent("Producers", 1);
                        if (hMatch != -1)
                        {
                            ComponentList producers = new ComponentList(hMatch);
                            result += producers.size;
                        }
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Shared by both lookup paths. Standard feature names begin with an uppercase letter while
        /// the fields begin lowercase. Only the binding strings have to match the device.
        /// </summary>
        private void init(ComponentLocator locator)
        {
            locator.bindComponent(TLVendorName, "TLVendorName");
            locator.bindComponent(TLModelName, "TLModelName");
            locator.bindComponent(TLID, "TLID");
            locator.bindComponent(TLVersion, "TLVersion");
            locator.bindComponent(TLFileName, "TLFileName");
            locator.bindComponent(TLDisplayName, "TLDisplayName");
            locator.bindComponent(TLPath, "TLPath");
            locator.bindComponent(TLType, "TLType");
            locator.bindComponent(genTLVersionMajor, "GenTLVersionMajor");
            locator.bindComponent(genTLVersionMinor, "GenTLVersionMinor");
            locator.bindComponent(genTLSFNCVersionMajor, "GenTLSFNCVersionMajor");
            locator.bindComponent(genTLSFNCVersionMinor, "GenTLSFNCVersionMinor");
            locator.bindComponent(genTLSFNCVersionSubMinor, "GenTLSFNCVersionSubMinor");
            locator.bindComponent(genCPVersionMajor, "GenCPVersionMajor");
            locator.bindComponent(genCPVersionMinor, "GenCPVersionMinor");
            locator.bindComponent(gevVersionMajor, "GevVersionMajor");
            locator.bindComponent(gevVersionMinor, "GevVersionMinor");
            locator.bindComponent(u3vVersionMajor, "U3vVersionMajor");
            locator.bindComponent(u3vVersionMinor, "U3vVersionMinor");
            locator.bindComponent(mvGevChannelDummyPacketSendEnable, "mvGevChannelDummyPacketSendEnable");
            locator.bindComponent(mvGevChannelDummyPacketSendInterval, "mvGevChannelDummyPacketSendInterval");
            locator.bindComponent(mvInterfaceTechnologyToIgnoreSelector, "mvInterfaceTechnologyToIgnoreSelector");
            locator.bindComponent(mvInterfaceTechnologyToIgnoreEnable, "mvInterfaceTechnologyToIgnoreEnable");
            locator.bindComponent(interfaceUpdateList, "InterfaceUpdateList@i");
            locator.bindComponent(interfaceUpdateTimeout, "InterfaceUpdateTimeout");
            locator.bindComponent(interfaceSelector, "InterfaceSelector");
            locator.bindComponent(interfaceID, "InterfaceID");
            locator.bindComponent(interfaceDisplayName, "InterfaceDisplayName");
            locator.bindComponent(interfaceType, "InterfaceType");
            locator.bindComponent(gevInterfaceMACAddress, "GevInterfaceMACAddress");
            locator.bindComponent(gevInterfaceDefaultIPAddress, "GevInterfaceDefaultIPAddress");
            locator.bindComponent(gevInterfaceDefaultSubnetMask, "GevInterfaceDefaultSubnetMask");
            locator.bindComponent(gevInterfaceDefaultGateway, "GevInterfaceDefaultGateway");
            locator.bindComponent(mvGevInterfaceMTU, "mvGevInterfaceMTU");
            locator.bindComponent(mvGevInterfaceLinkSpeed, "mvGevInterfaceLinkSpeed");
            locator.bindComponent(mvDeviceUpdateListBehaviour, "mvDeviceUpdateListBehaviour");
            locator.bindComponent(eventSelector, "EventSelector");
            locator.bindComponent(eventNotification, "EventNotification");
        }

        /// <summary>
        /// Uses producer index 0.
        /// </summary>
        public SystemModule(Device device) : this(device, 0)
        {
        }

        /// <summary>
        ///  create object based on producer index and device specific to make use of device specific functions.
        /// </summary>
        /// <param name="device"></param>
        /// <param name="index"></param>
        public SystemModule(Device device, long index) : base(device.hDev)
        {
            // Starts from the "GenTL" node of this device's driver feature list, not from the
            // global "mvGenTLConsumer" list that the index-only constructor uses.
            ComponentLocator baseLocator = new ComponentLocator(device.deviceDriverFeatureList.hObj, "GenTL");

            // ignore typical System entry, assign it to child producers if present.
            if (baseLocator.findComponent("System", 1) == -1) // does not contain a mvDevicemanager.GenTL.System component
            {
                // With no top-level System, index n maps directly to
                // "Producers/Producer{n}/System".
                baseLocator = new ComponentLocator(
                    baseLocator.findComponent("Producers/Producer" + index.ToString() + "/System"));
            }
            else
            {
                // With a top-level System, index 0 is that System and every producer shifts up by
                // one. For example, index 2 selects "Producers/Producer1/System", matching the
                // order counted by systemModuleCount.
                if (index == 0L)
                {
                    baseLocator = new ComponentLocator(baseLocator.findComponent("System"));
                }
                else
                {
                    baseLocator = new ComponentLocator(
                        baseLocator.findComponent("Producers/Producer" + (index - 1).ToString() + "/System"));
                }
            }

            // The collection handle is the resolved System node, and interfaceModuleCount starts
            // from it.
            hObj_ = baseLocator.searchbase_id;
            init(baseLocator);
        }

        /// <summary>
        /// Uses producer index 0 from the global consumer list, with no Device involved.
        /// </summary>
        public SystemModule() : this(0L)
        {
        }

        /// <summary>
        ///  create object based on producer index to make use of system specific functions.
        /// </summary>
        /// <param name="index"></param>
        public unsafe SystemModule(long index) : base(-1)
        {
            int hList;

            TDMR_ERROR result;
            // Unlike systemModuleCount, a failed list lookup throws EDeviceManager here instead of
            // yielding zero.
            if ((result = DMR_FindList(-1, "mvGenTLConsumer", TDeviceListType.dltLast, 0u, &hList)) != 0)
            {
                throw new EDeviceManager("Couldn't find list 'mvGenTLConsumer'(type: dltDeviceDriverLib)", result);
            }

            // From here on, the index mapping is the same as in the Device constructor. The two
            // bodies differ only in where the "GenTL" node comes from.
            ComponentLocator baseLocator = new ComponentLocator(hList, "GenTL");

            // ignore typical System entry, assign it to child producers if present.
            if (baseLocator.findComponent("System", 1) == -1) // does not contain a mvDevicemanager.GenTL.System component
            {
                baseLocator = new ComponentLocator(
                    baseLocator.findComponent("Producers/Producer" + index.ToString() + "/System"));
            }
            else
            {
                if (index == 0L)
                {
                    baseLocator = new ComponentLocator(baseLocator.findComponent("System"));
                }
                else
                {
                    baseLocator = new ComponentLocator(
                        baseLocator.findComponent("Producers/Producer" + (index - 1).ToString() + "/System"));
                }
            }

            hObj_ = baseLocator.searchbase_id;
            init(baseLocator);
        }

        /// <summary>
        /// Counts the children of the "Interfaces" node found from the parent of this System node.
        /// Example: three children give 3, and a missing or empty "Interfaces" node gives 0.
        /// </summary>
        public long interfaceModuleCount
        {
            get
            {
                long res = 0;
                Component firstChild = new Component(hObj);
                // The search starts at the parent of this System node, not at the node itself.
                ComponentLocator locator = new ComponentLocator(firstChild.parent.hObj);
                int result = locator.findComponent("Interfaces");
                if (result != -1) // the device driver driver module system module contains the interface component
                {
                    Component interfaces = new Component(result);
                    Component device = interfaces.firstChild;
                    // The walk stops at the first invalid sibling, and every valid one counts as
                    // an interface.
                    while (device.isValid)
                    {
                        res++;
                        device = device.nextSibling;
                    }
                }

                return res;
            }
        }
    }
}

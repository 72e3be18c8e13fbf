using System;

namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// Exposes the GenICam transport layer features of a device (GenDC, U3V, PTP, GigE Vision,
    /// CameraLink and CoaXPress) as properties and methods. All of them are bound by name in the
    /// constructor. Static helpers estimate GigE Vision packet counts, bytes per image, bandwidth
    /// and inter-packet delay.
    /// </summary>
    public class TransportLayerControl
    {
        /// <summary>
        /// Binds against the setting named "Base".
        /// </summary>
        public TransportLayerControl(Device device) : this(device, "Base")
        {
        }

        /// <summary>
        /// Binds every field to the device feature of the same name. The interface layout must be
        /// dilGenICam. A device rarely offers all of these features. A feature it lacks leaves its
        /// property not valid, so check isValid before use, as is done for ptpClockID below.
        /// </summary>
        public TransportLayerControl(Device device, string settingName)
        {
            // Runs before the locator is created and before any feature is bound.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            // Features are looked up in the setting list named by settingName, not in another
            // list.
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            // Must come before the bindComponent calls, which give feature names relative to this
            // search base.
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam");
            // The field initializers have already run before this constructor body, so every
            // target object exists when it is bound here.
            locator.bindComponent(payloadSize, "PayloadSize");
            locator.bindComponent(genDCStreamingMode, "GenDCStreamingMode");
            locator.bindComponent(genDCStreamingStatus, "GenDCStreamingStatus");
            locator.bindComponent(genDCDescriptor, "GenDCDescriptor");
            locator.bindComponent(genDCFlowMappingTable, "GenDCFlowMappingTable");
            locator.bindComponent(mvU3VPHYErrorCount, "mvU3VPHYErrorCount");
            locator.bindComponent(mvU3VLNKErrorCount, "mvU3VLNKErrorCount");
            locator.bindComponent(mvU3VEndpointSelector, "mvU3VEndpointSelector");
            locator.bindComponent(mvU3VEndpointResetEventCount, "mvU3VEndpointResetEventCount");
            locator.bindComponent(mvU3VEndpointRetryEventCount, "mvU3VEndpointRetryEventCount");
            locator.bindComponent(mvU3VErrorCounterReset, "mvU3VErrorCounterReset@i");
            locator.bindComponent(mvU3VSpreadSpectrumClockingSupportDisable, "mvU3VSpreadSpectrumClockingSupportDisable@i");
            locator.bindComponent(deviceTapGeometry, "DeviceTapGeometry");
            locator.bindComponent(ptpEnable, "PtpEnable");
            locator.bindComponent(ptpClockAccuracy, "PtpClockAccuracy");
            locator.bindComponent(ptpDataSetLatch, "PtpDataSetLatch@i");
            locator.bindComponent(ptpStatus, "PtpStatus");
            locator.bindComponent(mvPtpTimescale, "mvPtpTimescale");
            locator.bindComponent(mvCurrentUtcOffset, "mvCurrentUtcOffset");
            locator.bindComponent(mvPtpClockMode, "mvPtpClockMode");
            locator.bindComponent(ptpServoStatus, "PtpServoStatus");
            locator.bindComponent(ptpOffsetFromMaster, "PtpOffsetFromMaster");
            locator.bindComponent(ptpClockID, "PtpClockID");
            // Only when the first spelling left the property not valid is the second spelling
            // tried. If neither spelling exists, ptpClockID stays not valid.
            if (!ptpClockID.isValid)
            {
                // some devices spell the feature with a lower case 'd'
                locator.bindComponent(ptpClockID, "PtpClockId");
            }
            locator.bindComponent(ptpParentClockID, "PtpParentClockID");
            // Same spelling fallback as for ptpClockID.
            if (!ptpParentClockID.isValid)
            {
                locator.bindComponent(ptpParentClockID, "PtpParentClockId");
            }
            // Only this one spelling is tried here. There is no lower case variant as there is for
            // the two clock IDs above.
            locator.bindComponent(ptpGrandmasterClockID, "PtpGrandmasterClockID");
            locator.bindComponent(ptpMeanPropagationDelay, "PtpMeanPropagationDelay");
            locator.bindComponent(gevVersionMajor, "GevVersionMajor");
            locator.bindComponent(gevVersionMinor, "GevVersionMinor");
            locator.bindComponent(gevDeviceModeIsBigEndian, "GevDeviceModeIsBigEndian");
            locator.bindComponent(gevDeviceClass, "GevDeviceClass");
            locator.bindComponent(gevDeviceModeCharacterSet, "GevDeviceModeCharacterSet");
            locator.bindComponent(gevPhysicalLinkConfiguration, "GevPhysicalLinkConfiguration");
            locator.bindComponent(gevCurrentPhysicalLinkConfiguration, "GevCurrentPhysicalLinkConfiguration");
            locator.bindComponent(gevActiveLinkCount, "GevActiveLinkCount");
            locator.bindComponent(gevSupportedOptionSelector, "GevSupportedOptionSelector");
            locator.bindComponent(gevSupportedOption, "GevSupportedOption");
            locator.bindComponent(gevInterfaceSelector, "GevInterfaceSelector");
            locator.bindComponent(gevLinkSpeed, "GevLinkSpeed");
            locator.bindComponent(gevMACAddress, "GevMACAddress");
            locator.bindComponent(gevPAUSEFrameReception, "GevPAUSEFrameReception");
            locator.bindComponent(gevPAUSEFrameTransmission, "GevPAUSEFrameTransmission");
            locator.bindComponent(gevCurrentIPConfigurationLLA, "GevCurrentIPConfigurationLLA");
            locator.bindComponent(gevCurrentIPConfigurationDHCP, "GevCurrentIPConfigurationDHCP");
            locator.bindComponent(gevCurrentIPConfigurationPersistentIP, "GevCurrentIPConfigurationPersistentIP");
            locator.bindComponent(gevCurrentIPAddress, "GevCurrentIPAddress");
            locator.bindComponent(gevCurrentSubnetMask, "GevCurrentSubnetMask");
            locator.bindComponent(gevCurrentDefaultGateway, "GevCurrentDefaultGateway");
            locator.bindComponent(gevIPConfigurationStatus, "GevIPConfigurationStatus");
            locator.bindComponent(gevFirstURL, "GevFirstURL");
            locator.bindComponent(gevSecondURL, "GevSecondURL");
            locator.bindComponent(gevNumberOfInterfaces, "GevNumberOfInterfaces");
            locator.bindComponent(gevPersistentIPAddress, "GevPersistentIPAddress");
            locator.bindComponent(gevPersistentSubnetMask, "GevPersistentSubnetMask");
            locator.bindComponent(gevPersistentDefaultGateway, "GevPersistentDefaultGateway");
            locator.bindComponent(gevMessageChannelCount, "GevMessageChannelCount");
            locator.bindComponent(gevStreamChannelCount, "GevStreamChannelCount");
            locator.bindComponent(gevHeartbeatTimeout, "GevHeartbeatTimeout");
            locator.bindComponent(gevTimestampTickFrequency, "GevTimestampTickFrequency");
            locator.bindComponent(gevTimestampControlLatch, "GevTimestampControlLatch@i");
            locator.bindComponent(gevTimestampControlReset, "GevTimestampControlReset@i");
            locator.bindComponent(gevTimestampValue, "GevTimestampValue");
            locator.bindComponent(gevDiscoveryAckDelay, "GevDiscoveryAckDelay");
            locator.bindComponent(gevIEEE1588, "GevIEEE1588");
            locator.bindComponent(gevIEEE1588ClockAccuracy, "GevIEEE1588ClockAccuracy");
            locator.bindComponent(gevIEEE1588Status, "GevIEEE1588Status");
            locator.bindComponent(gevGVCPExtendedStatusCodesSelector, "GevGVCPExtendedStatusCodesSelector");
            locator.bindComponent(gevGVCPExtendedStatusCodes, "GevGVCPExtendedStatusCodes");
            locator.bindComponent(gevGVCPPendingAck, "GevGVCPPendingAck");
            locator.bindComponent(gevGVCPHeartbeatDisable, "GevGVCPHeartbeatDisable");
            locator.bindComponent(gevGVCPPendingTimeout, "GevGVCPPendingTimeout");
            locator.bindComponent(gevPrimaryApplicationSwitchoverKey, "GevPrimaryApplicationSwitchoverKey");
            locator.bindComponent(gevGVSPExtendedIDMode, "GevGVSPExtendedIDMode");
            locator.bindComponent(gevCCP, "GevCCP");
            locator.bindComponent(gevPrimaryApplicationSocket, "GevPrimaryApplicationSocket");
            locator.bindComponent(gevPrimaryApplicationIPAddress, "GevPrimaryApplicationIPAddress");
            locator.bindComponent(gevControlChannelMaxPacketSize, "GevControlChannelMaxPacketSize");
            locator.bindComponent(gevMCPHostPort, "GevMCPHostPort");
            locator.bindComponent(gevMCDA, "GevMCDA");
            locator.bindComponent(gevMCTT, "GevMCTT");
            locator.bindComponent(gevMCRC, "GevMCRC");
            locator.bindComponent(gevMCSP, "GevMCSP");
            locator.bindComponent(gevStreamingMode, "GevStreamingMode");
            locator.bindComponent(gevStreamChannelSelector, "GevStreamChannelSelector");
            locator.bindComponent(gevSCCFGPacketResendDestination, "GevSCCFGPacketResendDestination");
            locator.bindComponent(gevSCCFGAllInTransmission, "GevSCCFGAllInTransmission");
            locator.bindComponent(gevSCCFGUnconditionalStreaming, "GevSCCFGUnconditionalStreaming");
            locator.bindComponent(gevSCCFGExtendedChunkData, "GevSCCFGExtendedChunkData");
            locator.bindComponent(gevSCPDirection, "GevSCPDirection");
            locator.bindComponent(gevSCPInterfaceIndex, "GevSCPInterfaceIndex");
            locator.bindComponent(gevSCPHostPort, "GevSCPHostPort");
            locator.bindComponent(gevSCPSFireTestPacket, "GevSCPSFireTestPacket");
            locator.bindComponent(gevSCPSDoNotFragment, "GevSCPSDoNotFragment");
            locator.bindComponent(gevSCPSBigEndian, "GevSCPSBigEndian");
            locator.bindComponent(gevSCPSPacketSize, "GevSCPSPacketSize");
            locator.bindComponent(gevSCPD, "GevSCPD");
            locator.bindComponent(gevSCDA, "GevSCDA");
            locator.bindComponent(gevSCSP, "GevSCSP");
            locator.bindComponent(gevSCZoneCount, "GevSCZoneCount");
            locator.bindComponent(gevSCZoneDirectionAll, "GevSCZoneDirectionAll");
            locator.bindComponent(gevSCZoneConfigurationLock, "GevSCZoneConfigurationLock");
            locator.bindComponent(aPAUSEMACCtrlFramesTransmitted, "aPAUSEMACCtrlFramesTransmitted");
            locator.bindComponent(aPAUSEMACCtrlFramesReceived, "aPAUSEMACCtrlFramesReceived");
            locator.bindComponent(clConfiguration, "ClConfiguration");
            locator.bindComponent(clTimeSlotsCount, "ClTimeSlotsCount");
            locator.bindComponent(cxpLinkConfigurationStatus, "CxpLinkConfigurationStatus");
            locator.bindComponent(cxpLinkConfigurationPreferred, "CxpLinkConfigurationPreferred");
            locator.bindComponent(cxpLinkConfiguration, "CxpLinkConfiguration");
            locator.bindComponent(cxpLinkSharingEnable, "CxpLinkSharingEnable");
            locator.bindComponent(cxpLinkSharingSubDeviceSelector, "CxpLinkSharingSubDeviceSelector");
            locator.bindComponent(cxpLinkSharingSubDeviceType, "CxpLinkSharingSubDeviceType");
            locator.bindComponent(cxpLinkSharingHorizontalStripeCount, "CxpLinkSharingHorizontalStripeCount");
            locator.bindComponent(cxpLinkSharingVerticalStripeCount, "CxpLinkSharingVerticalStripeCount");
            locator.bindComponent(cxpLinkSharingHorizontalOverlap, "CxpLinkSharingHorizontalOverlap");
            locator.bindComponent(cxpLinkSharingVerticalOverlap, "CxpLinkSharingVerticalOverlap");
            locator.bindComponent(cxpLinkSharingDuplicateStripe, "CxpLinkSharingDuplicateStripe");
            locator.bindComponent(cxpConnectionSelector, "CxpConnectionSelector");
            locator.bindComponent(cxpConnectionTestMode, "CxpConnectionTestMode");
            locator.bindComponent(cxpConnectionTestErrorCount, "CxpConnectionTestErrorCount");
            locator.bindComponent(cxpSendReceiveSelector, "CxpSendReceiveSelector");
            locator.bindComponent(cxpConnectionTestPacketCount, "CxpConnectionTestPacketCount");
            locator.bindComponent(cxpErrorCounterSelector, "CxpErrorCounterSelector");
            locator.bindComponent(cxpErrorCounterReset, "CxpErrorCounterReset@i");
            locator.bindComponent(cxpErrorCounterValue, "CxpErrorCounterValue");
            locator.bindComponent(cxpErrorCounterStatus, "CxpErrorCounterStatus");
            locator.bindComponent(cxpPoCxpAuto, "CxpPoCxpAuto@i");
            locator.bindComponent(cxpPoCxpTurnOff, "CxpPoCxpTurnOff@i");
            locator.bindComponent(cxpPoCxpTripReset, "CxpPoCxpTripReset@i");
            locator.bindComponent(cxpPoCxpStatus, "CxpPoCxpStatus");
            locator.bindComponent(cxpFirstLineTriggerWithFrameStart, "CxpFirstLineTriggerWithFrameStart");
            locator.bindComponent(mvGevSCBWControl, "mvGevSCBWControl");
            locator.bindComponent(mvGevSCBW, "mvGevSCBW");
        }

        /// <summary>
        /// Specifies the number of bytes transferred for each image or chunk on the stream channel. This includes any chunk data present and/or payload data
        /// </summary>
        public readonly PropertyI64 payloadSize = new PropertyI64();

        //-----------------------------------------------------------------------------------------
        //------------------------------DEVICE LINK CONTROL CATEGORY-------------------------------
        //-----------------------------------------------------------------------------------------

        /// <summary>
        /// Sets up the operational mode of the defined stream
        /// </summary>
        public readonly PropertyI64 genDCStreamingMode = new PropertyI64();

        /// <summary>
        /// Dynamic status of the associated data stream
        /// </summary>
        public readonly PropertyI64 genDCStreamingStatus = new PropertyI64();

        public readonly PropertyS genDCDescriptor = new PropertyS();

        public readonly PropertyS genDCFlowMappingTable = new PropertyS();

        /// <summary>
        /// Returns the PHY error count
        /// </summary>
        public readonly PropertyI64 mvU3VPHYErrorCount = new PropertyI64();

        /// <summary>
        /// Returns the LNK error count
        /// </summary>
        public readonly PropertyI64 mvU3VLNKErrorCount = new PropertyI64();

        /// <summary>
        /// Selects which endpoint register is accessed when reading endpoint status registers (e.g., mvU3VControlEndpointResetEventCount). The first endpoint value is 1 since there is no event
        /// counter for the control endpoint. An error will be returned for access to mvU3VControlEndpointStatus and mvU3VControlEndpointResetEventCount.
        /// </summary>
        public readonly PropertyI64 mvU3VEndpointSelector = new PropertyI64();

        /// <summary>
        /// Total number of U3V Reset events that have taken place on the endpoint selected by mvU3VEndpointSelector. Specific events included in this count are defined by the corresponding UVC
        /// mvU3VEndpointStatus register.
        /// </summary>
        public readonly PropertyI64 mvU3VEndpointResetEventCount = new PropertyI64();

        /// <summary>
        /// Total number of U3V Retry events that have taken place on the endpoint selected by mvU3VEndpointSelector. Specific events included in this count are defined by the corresponding UVC
        /// mvU3VEndpointStatus register.
        /// </summary>
        public readonly PropertyI64 mvU3VEndpointRetryEventCount = new PropertyI64();

        /// <summary>
        /// Resets the value of all U3V error status counters, e.g. mvU3VPHYErrorCount, mvU3VLNKErrorCount and endpoint reset event and retry event counters.
        /// </summary>
        public readonly Method mvU3VErrorCounterReset = new Method();

        /// <summary>
        /// Disables spread spectrum clocking support.
        /// </summary>
        public readonly Method mvU3VSpreadSpectrumClockingSupportDisable = new Method();

        public readonly PropertyI64 deviceTapGeometry = new PropertyI64();

        //-----------------------------------------------------------------------------------------
        //----------------------------------DEVICE PTP CATEGORY--------------------------------
        //-----------------------------------------------------------------------------------------

        public readonly PropertyIBoolean ptpEnable = new PropertyIBoolean();
        public readonly PropertyI64 ptpClockAccuracy = new PropertyI64();
        /// <summary>
        /// Bound to "PtpDataSetLatch@i".
        /// </summary>
        public readonly Method ptpDataSetLatch = new Method();

        /// <summary>
        /// Device clock status.
        /// The PTP status of the clock.
        /// </summary>
        public readonly PropertyI64 ptpStatus = new PropertyI64();

        /// <summary>
        /// Specifies PTP time source. For PTP implementations that supports multiple time sources, an enumeration is defined by the manufacturer in the GenICam Technology Mapping and maps the
        /// details to this feature.
        /// </summary>
        public readonly PropertyI64 mvPtpTimescale = new PropertyI64();

        /// <summary>
        /// Number of UTC seconds that TAI (PTP time source) is ahead of UTC (Coordinated Universal Time). This parameter is defined by IEEE1588: 2008 and can be applied in cameras that supports the
        /// IEEE1588-2008 (PTPv2)
        /// </summary>
        public readonly PropertyI64 mvCurrentUtcOffset = new PropertyI64();

        /// <summary>
        /// Specifies PTP clock mode. For PTP implementations that supports multiple clock modes, an enumeration is defined by the manufacturer in the GenICam Technology Mapping and maps the details
        /// to this feature
        /// </summary>
        public readonly PropertyI64 mvPtpClockMode = new PropertyI64();

        /// <summary>
        /// Device clock servo status. This parameter is defined when the PTP status is slave.
        /// </summary>
        public readonly PropertyI64 ptpServoStatus = new PropertyI64();

        /// <summary>
        /// Device clock offset from master. This parameter is defined when the PTP status is slave.
        /// </summary>
        public readonly PropertyI64 ptpOffsetFromMaster = new PropertyI64();
        /// <summary>
        /// Bound to "PtpClockID", or to "PtpClockId" if the first name is not found; see the
        /// constructor.
        /// </summary>
        public readonly PropertyI64 ptpClockID = new PropertyI64();
        /// <summary>
        /// Bound to "PtpParentClockID", or to "PtpParentClockId" if the first name is not found;
        /// see the constructor.
        /// </summary>
        public readonly PropertyI64 ptpParentClockID = new PropertyI64();
        public readonly PropertyI64 ptpGrandmasterClockID = new PropertyI64();
        public readonly PropertyI64 ptpMeanPropagationDelay = new PropertyI64();

        //-----------------------------------------------------------------------------------------
        //-----------------------------DEVICE STANDARD CATEGORY------------------------------------
        //-----------------------------------------------------------------------------------------

        /// <summary>
        /// Major version of the GigE Vision specification that the device is compliant with
        /// </summary>
        public readonly PropertyI64 gevVersionMajor = new PropertyI64();

        /// <summary>
        /// Minor version of the GigE Vision specification that the device is compliant with.
        /// </summary>
        public readonly PropertyI64 gevVersionMinor = new PropertyI64();

        /// <summary>
        /// Indicates the Endianness of the serial number strings located in the GigE Vision bootstrap register area. This property does not affect the string properties (DeviceVendorName,
        /// DeviceModelName, etc...). Big Endian is network order. Little Endian is PC friendly.
        ///	False = Big Endian
        ///	True = Little Endian
        /// </summary>
        public readonly PropertyIBoolean gevDeviceModeIsBigEndian = new PropertyIBoolean();

        /// <summary>
        /// Indicates the mode of the device. The value of this entry is a combination of the bits defined in the table within the description of this function.
        /// </summary>
        public readonly PropertyI64 gevDeviceClass = new PropertyI64();

        /// <summary>
        /// Indicates the Endianness of the character set.
        /// 0 = Unknown Endianness
        /// 1 = Big Endian
        /// 2 = Little Endian
        /// </summary>
        public readonly PropertyI64 gevDeviceModeCharacterSet = new PropertyI64();

        /// <summary>
        /// Used to configure the physical link as single or multi-link. Single-link device has one physical link for all streaming and control data. Multi-link device has at least one dedicated physical
        /// link for device control and status, and at least one link for streaming.
        /// </summary>
        public readonly PropertyI64 gevPhysicalLinkConfiguration = new PropertyI64();

        /// <summary>
        /// Indication of the currently selected physical link configuration. The selection is done by the configuration application. If not configured prior to the use of the device, it defaults to
        /// the preferred physical link configuration as recommended by the device manufacturer.
        /// </summary>
        public readonly PropertyI64 gevCurrentPhysicalLinkConfiguration = new PropertyI64();

        /// <summary>
        /// Indicates how many physical network links are supported by the device.
        /// </summary>
        public readonly PropertyI64 gevActiveLinkCount = new PropertyI64();

        /// <summary>
        /// Selects the mandatory feature to read.
        /// </summary>
        public readonly PropertyI64 gevSupportedOptionSelector = new PropertyI64();

        /// <summary>
        /// Indicates if the mandatory feature selected in the GevSupportedOptionSelector is supported by the device. To simplify discovery of optional features by GenICam browsers, the device
        /// provides the GevSupportedOption enumerated value set to a mandatory feature in the GevSupportedOptionSelector feature.
        /// </summary>
        public readonly PropertyIBoolean gevSupportedOption = new PropertyIBoolean();

        /// <summary>
        /// Selects the physical network interface to read from when accessing GigE Vision bootstrap registers. This is meant for multi-link devices and modes where more than one interface is
        /// present,
        /// such as dual-link.
        /// </summary>
        public readonly PropertyI64 gevInterfaceSelector = new PropertyI64();

        /// <summary>
        /// Advertises the currently configured speed of the physical network interface selected by GevInterfaceSelector.
        /// </summary>
        public readonly PropertyI64 gevLinkSpeed = new PropertyI64();

        /// <summary>
        /// Advertises the currently configured MAC address of the physical network interface selected by the GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyI64 gevMACAddress = new PropertyI64();

        /// <summary>
        /// Indicates if the IEEE802.3 pause frame currently configured on the physical network interface selected by the GevInterfaceSelector feature is enabled.
        /// </summary>
        public readonly PropertyIBoolean gevPAUSEFrameReception = new PropertyIBoolean();

        /// <summary>
        /// Indicates if IEEE802.3 pause frame currently transmitted on the physical network interface selected by the GevInterfaceSelector feature is enabled.
        /// </summary>
        public readonly PropertyIBoolean gevPAUSEFrameTransmission = new PropertyIBoolean();

        /// <summary>
        /// Indicates if the Link Local Address IP configuration scheme is currently enabled on the physical link selected by GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyIBoolean gevCurrentIPConfigurationLLA = new PropertyIBoolean();

        /// <summary>
        /// Indicates if the DHCP IP configuration scheme is currently enabled on the physical network interface selected by GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyIBoolean gevCurrentIPConfigurationDHCP = new PropertyIBoolean();

        /// <summary>
        /// Indicates if the Persistent IP configuration scheme is currently enabled on the physical network interface selected by GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyIBoolean gevCurrentIPConfigurationPersistentIP = new PropertyIBoolean();

        /// <summary>
        /// Advertises the currently set IP address on the physical network interface selected by GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyI64 gevCurrentIPAddress = new PropertyI64();

        /// <summary>
        /// Advertises the currently set subnet mask on the physical network interface selected by GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyI64 gevCurrentSubnetMask = new PropertyI64();

        /// <summary>
        /// Advertises the currently set default gateway IP address on the physical network interface selected by GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyI64 gevCurrentDefaultGateway = new PropertyI64();

        /// <summary>
        /// Reports the IP configuration status of the physical network interface selected by GevInterfaceSelector feature. "Success" means that the last IP configuration scheme has been
        /// successfully
        /// applied on the physical network interface selected by GevInterfaceSelector feature. The configuration scheme is stored in GevCurrentIPConfigurationDHCP,
        /// GevCurrentIPConfigurationPersistentIP, and
        /// GevCurrentIPConfigurationLLA. "Error" means that the device tried to apply IP configuration scheme but failed to do so. The device must fall back to its default LLA configuration.
        ///	Another attempt to set the IP address must not be made until a power reset has taken place. "OutOfRange" means that the IP configuration scheme could not be applied due to an invalid IP
        ///	address (0.0.0.0 or 255.255.255.255) or an invalid LLA address (not in 169.254.x.x). The device must fall back to its default LLA configuration.
        ///	Another attempt to set the IP address may be made. "Unknown" means that the state is unknown. It can be because the link is not up, or because the device is in the process of configuring
        /// its IP settings.
        /// </summary>
        public readonly PropertyI64 gevIPConfigurationStatus = new PropertyI64();

        /// <summary>
        /// Reports the location of the device's web server. This information may be used by a web browsing utility to open the device controller's home page. "Local" means that the device web
        /// server is located
        /// in its internal memory. "Net" means that the device web server can be found on the network. "Undefined" means that no information about the location of the device web
        /// server is available.
        /// </summary>
        public readonly PropertyS gevFirstURL = new PropertyS();

        /// <summary>
        /// If supported by the device, this will report the second location of the device's web server.
        /// </summary>
        public readonly PropertyS gevSecondURL = new PropertyS();

        /// <summary>
        /// Indicates the number of physical network interfaces supported by the GigE Vision device. Valid value range is from 1 to 256.
        /// </summary>
        public readonly PropertyI64 gevNumberOfInterfaces = new PropertyI64();

        /// <summary>
        /// If the GevCurrentIPConfigurationPersistentIP properly is set to one, this entry reports the IP address of the physical network interface selected by GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyI64 gevPersistentIPAddress = new PropertyI64();

        /// <summary>
        /// If the GevCurrentIPConfigurationPersistentIP properly is set to one, this entry reports the subnet mask of the physical network interface selected by GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyI64 gevPersistentSubnetMask = new PropertyI64();

        /// <summary>
        /// If the GevCurrentIPConfigurationPersistentIP properly is set to one, this entry reports the default gateway IP address of the physical network interface selected by
        /// GevInterfaceSelector feature.
        /// </summary>
        public readonly PropertyI64 gevPersistentDefaultGateway = new PropertyI64();

        /// <summary>
        /// Reports the number of message channels supported by the device. A message channel specifies a unidirectional logical link between a single device and a single host. A control channel is
        /// a
        /// bi-directional message channel.
        /// </summary>
        public readonly PropertyI64 gevMessageChannelCount = new PropertyI64();

        /// <summary>
        /// Reports the number of streaming channels supported by the device. A streaming channel specifies a uni-directional logical link between a single device and a single host. This means that
        /// the number
        /// of connections (simultaneous access) is limited to one.
        /// </summary>
        public readonly PropertyI64 gevStreamChannelCount = new PropertyI64();

        /// <summary>
        /// Device connection timeout in milliseconds. This timer is monitored after the device application sent a GigE Vision control channel command. If the application does not send a new command
        /// before
        /// the expiration of the timer, the device will assume that the application faulted. The device will then close its control channel and start advertising itself using DISCOVERY messages:
        /// it returns to the NOT CONNECTED state.
        /// </summary>
        public readonly PropertyI64 gevHeartbeatTimeout = new PropertyI64();

        /// <summary>
        /// Indicates the tick frequency of the device in Hertz. If this value is 0, the devices does not support time-stamping of image data.
        /// </summary>
        public readonly PropertyI64 gevTimestampTickFrequency = new PropertyI64();

        /// <summary>
        /// Reset the internal timestamp counter of the device. This can be useful when the device application tries to synchronize the timestamp of the device with the host.
        /// </summary>
        public readonly Method gevTimestampControlLatch = new Method();

        /// <summary>
        /// Resets the internal timestamp counter of the device.
        /// </summary>
        public readonly Method gevTimestampControlReset = new Method();

        /// <summary>
        /// Timestamp in ticks of the latched value.
        /// </summary>
        public readonly PropertyI64 gevTimestampValue = new PropertyI64();

        /// <summary>
        /// Report the time in microseconds the device will wait before sending a DISCOVERY_ACK message. This delay time applies to all interfaces of the device.
        /// </summary>
        public readonly PropertyI64 gevDiscoveryAckDelay = new PropertyI64();

        /// <summary>
        /// Indicates if the feature is supported by the device. If supported, then IEEE 1588 might be enabled.
        /// </summary>
        public readonly PropertyIBoolean gevIEEE1588 = new PropertyIBoolean();

        /// <summary>
        /// Indicates the clock accuracy in tenth of a second. As an example, a value 4 indicates the most accurate clock measured and a value of 255 indicates that clock accuracy is not known. The
        /// GevIEEE1588ClockAccuracy 8 bit enumeration has no artihmetic meaning. Application can do a >= 4 test to identify "accurate clock" and similarly a >= 254 test to identify clocks that does
        /// not have accuracy that can be determined.
        /// </summary>
        public readonly PropertyI64 gevIEEE1588ClockAccuracy = new PropertyI64();

        /// <summary>
        /// Device clock status.
        /// </summary>
        public readonly PropertyI64 gevIEEE1588Status = new PropertyI64();

        /// <summary>
        /// Command level selector when reading the status code related to the last command sent to the device.
        /// </summary>
        public readonly PropertyI64 gevGVCPExtendedStatusCodesSelector = new PropertyI64();

        /// <summary>
        /// Indicates that the device supports extended status code on a per command level. If this bit is set in the GevCCP register, then the device exposes both the
        /// GevGVCPExtendedStatusCodes extended status
        /// code mode feature and the GevGVCPExtendedStatusCodesSelector selector feature.
        /// </summary>
        public readonly PropertyIBoolean gevGVCPExtendedStatusCodes = new PropertyIBoolean();

        /// <summary>
        /// Indicates that the device supports pending-ack features, meaning that the device sends a PENDING_ACK message to indicate that a command has been received and the execution of the
        /// command is delayed.
        /// </summary>
        public readonly PropertyIBoolean gevGVCPPendingAck = new PropertyIBoolean();

        /// <summary>
        /// Indicates that the device supports the disabling of the heartbeat feature.
        /// </summary>
        public readonly PropertyIBoolean gevGVCPHeartbeatDisable = new PropertyIBoolean();

        /// <summary>
        /// When the device sends a PENDING_ACK, it also sends a time out value. A device application not wanting to loose control of a device must re-send its request at least once before the new
        /// time out expires. If he fails to do so for any reason (for example the remote application failed during the command execution, or the link has been disconnected) and the device finishes
        /// the command execution, the device must still send an ACKNOWLEDGE message to close its current message channel.
        /// </summary>
        public readonly PropertyI64 gevGVCPPendingTimeout = new PropertyI64();

        /// <summary>
        /// The primary application that wrote to the GevPrimaryApplicationSocket last must write to this register to gain control of the device. In this case, all other available applications must
        /// become secondary applications. If more than one host attempt to write to this register at the same time, the host with the highest value, as defined i your implementation, gains
        /// control.
        ///   In a valid implementation, all applications that did not write the correct key into the key value since the last ReadReg(GevPrimaryApplicationSocket) have to become
        ///   secondary applications.If only one application is trying to write its key, the ReadReg(GevPrimaryApplicationSocket) has to be already read by this application.
        ///   The application whose key is not finally written generates "BUSY" status and this means that this application is not the primary application.
        /// </summary>
        public readonly PropertyI64 gevPrimaryApplicationSwitchoverKey = new PropertyI64();

        /// <summary>
        /// Enables the device to receive/send messages in an extended identifier mode. Some GVSP and GVCP elements will have extended length to accommodate multiple streaming channels and device
        /// ports.
        /// </summary>
        public readonly PropertyI64 gevGVSPExtendedIDMode = new PropertyI64();

        /// <summary>
        /// Controls are the configuration of the control channel privilege. This field is composed of bit field flags that determine if the device allows reading, writing or passing of control
        /// privilege
        /// to other applications such as GUI software.
        /// </summary>
        public readonly PropertyI64 gevCCP = new PropertyI64();

        /// <summary>
        /// Reports the UDP port of the application to which control and status messages are sent. Ports from 0 to 1024 are not supported and will be interpreted as 0.
        /// </summary>
        public readonly PropertyI64 gevPrimaryApplicationSocket = new PropertyI64();

        /// <summary>
        /// Reports the IP address of the application to which the GevPrimaryApplicationSocket register feature points. A value of 0 indicates that the device does not currently have a primary
        /// application.
        /// </summary>
        public readonly PropertyI64 gevPrimaryApplicationIPAddress = new PropertyI64();

        /// <summary>
        /// Controls size of the device's largest control packet.
        /// </summary>
        public readonly PropertyI64 gevControlChannelMaxPacketSize = new PropertyI64();

        /// <summary>
        /// Selects the application port that the device should use to send messages to.
        /// </summary>
        public readonly PropertyI64 gevMCPHostPort = new PropertyI64();

        /// <summary>
        /// Controls the IP destination address of the message channel.
        /// </summary>
        public readonly PropertyI64 gevMCDA = new PropertyI64();

        /// <summary>
        /// Controls the transmission timeout of the message channel in milliseconds.
        /// </summary>
        public readonly PropertyI64 gevMCTT = new PropertyI64();

        /// <summary>
        /// Controls number of retransmission of message before giving up.
        /// </summary>
        public readonly PropertyI64 gevMCRC = new PropertyI64();

        /// <summary>
        /// 0 = No packet size limitation, 1 = Minimum packet size is optimized to not exceed typical Ethernet switch packet MTU size (1500 bytes), all others are reserved.
        ///
        ///   This register allows an application to control the packet size of messages that goes to the host. If this feature is not supported, the value assigned to this register must be 0. If
        ///   this
        ///   register is present, the minimum packet size must be the one that fits the Ethernet 1500 bytes MTU. Maximum packet size is also limited to 8192 bytes.
        /// </summary>
        public readonly PropertyI64 gevMCSP = new PropertyI64();

        /// <summary>
        /// Bound to the "GevStreamingMode" feature.
        /// </summary>
        public readonly PropertyI64 gevStreamingMode = new PropertyI64();

        /// <summary>
        /// Selects the stream channel to access.
        /// </summary>
        public readonly PropertyI64 gevStreamChannelSelector = new PropertyI64();

        /// <summary>
        /// Determines if the device will send multicast data packets and resend request to the address and to the destination port defined for this streaming channel or to the control port of the
        /// application
        /// that sent the packet resend request.
        /// </summary>
        public readonly PropertyIBoolean gevSCCFGPacketResendDestination = new PropertyIBoolean();

        /// <summary>
        /// If it is enabled, the device will stream all the images. The controlling application must ensure that the bandwidth requirements are suited to the device link speed.
        /// </summary>
        public readonly PropertyIBoolean gevSCCFGAllInTransmission = new PropertyIBoolean();

        /// <summary>
        /// By default the unconditional streaming is disabled, meaning that a streaming channel will not transmit if the control channel is closed. The streaming channel will finish the transmission
        /// of
        /// the current image if it is in the middle of such a work. Setting this register to one will enable the streaming channel to continue to transmit its data even if the control channel is
        /// closed.
        /// </summary>
        public readonly PropertyIBoolean gevSCCFGUnconditionalStreaming = new PropertyIBoolean();

        /// <summary>
        /// Enables the device to send chunk data in an extended mode. Some chunk register will have extended length to accommodate multiple streaming channels and device ports.
        /// </summary>
        public readonly PropertyIBoolean gevSCCFGExtendedChunkData = new PropertyIBoolean();

        /// <summary>
        /// Controls the direction of the streaming channel. This register must always select the transmit streaming channel.
        /// </summary>
        public readonly PropertyI64 gevSCPDirection = new PropertyI64();

        /// <summary>
        /// Selects the network interface of the device that this streaming channel will be attached to. Some multi-links devices can support multiple network interfaces. In that case, the value of
        /// this
        /// register must be less than the value of the GevNumberOfInterfaces register.
        /// </summary>
        public readonly PropertyI64 gevSCPInterfaceIndex = new PropertyI64();

        /// <summary>
        /// Controls the port of the application to which the device sends its stream of data.
        /// </summary>
        public readonly PropertyI64 gevSCPHostPort = new PropertyI64();

        /// <summary>
        /// When asserted, a test packet is sent by the device. Once sent, this register is cleared automatically.
        /// </summary>
        public readonly PropertyIBoolean gevSCPSFireTestPacket = new PropertyIBoolean();

        /// <summary>
        /// Controls the value of the IP packet header fragment bit. Reserved.
        /// </summary>
        public readonly PropertyIBoolean gevSCPSDoNotFragment = new PropertyIBoolean();

        /// <summary>
        /// Determines the endianness of GVSP packets, IODATA and PAYLOADHEADER fields, which is applicable for multi-byte pixel format only.
        /// </summary>
        public readonly PropertyIBoolean gevSCPSBigEndian = new PropertyIBoolean();

        /// <summary>
        /// Specifies the stream channel packet size, in bytes, to be used when sending the stream data. The packet size per stream channel MUST BE unique. This is the total size of the Ethernet packet,
        /// including all the protocol overhead.
        /// </summary>
        public readonly PropertyI64 gevSCPSPacketSize = new PropertyI64();

        /// <summary>
        /// Controls the inter-packet delay to be inserted between blocks of data on the selected stream channel of the device. This value is expressed in 1 ms units if the device is 1000Mbps or
        /// faster,
        /// or in 8 ms units if the device is less than 1000Mbps.
        /// </summary>
        public readonly PropertyI64 gevSCPD = new PropertyI64();

        /// <summary>
        /// Controls the IP destination address of the stream channel.
        /// </summary>
        public readonly PropertyI64 gevSCDA = new PropertyI64();

        /// <summary>
        /// Controls the source port of the selected channel.
        /// </summary>
        public readonly PropertyI64 gevSCSP = new PropertyI64();

        /// <summary>
        /// Reports the number of zones the stream channel supports. This register replaces the GevScSize* feature.
        /// </summary>
        public readonly PropertyI64 gevSCZoneCount = new PropertyI64();

        /// <summary>
        /// Returns the zone directions of all the zones on the current stream channels.
        /// </summary>
        public readonly PropertyI64 gevSCZoneDirectionAll = new PropertyI64();

        /// <summary>
        /// Locks the configuration of all zones. No zone configuration register can be written to when this register is set.
        /// </summary>
        public readonly PropertyIBoolean gevSCZoneConfigurationLock = new PropertyIBoolean();

        /// <summary>
        /// Indicates the number of IEEE pause frame transmitted
        /// </summary>
        public readonly PropertyI64 aPAUSEMACCtrlFramesTransmitted = new PropertyI64();

        /// <summary>
        /// Indicates the number of IEEE pause frames received. Each time the device receives a pause frame, this counter is incremented by one.
        /// </summary>
        public readonly PropertyI64 aPAUSEMACCtrlFramesReceived = new PropertyI64();

        //-----------------------------------------------------------------------------------------
        //-----------------------------DEVICE CL STANDARD CATEGORY---------------------------------
        //-----------------------------------------------------------------------------------------

        /// <summary>
        /// Controls the configuration that should be used (ports layout and mode).
        /// </summary>
        public readonly PropertyI64 clConfiguration = new PropertyI64();

        public readonly PropertyI64 clTimeSlotsCount = new PropertyI64();

        //-----------------------------------------------------------------------------------------
        //-----------------------------DEVICE CXP STANDARD CATEGORY---------------------------------
        //-----------------------------------------------------------------------------------------

        /// <summary>
        /// Status of the link configuration.
        /// </summary>
        public readonly PropertyI64 cxpLinkConfigurationStatus = new PropertyI64();

        /// <summary>
        /// Device preferred link configuration.
        /// </summary>
        public readonly PropertyI64 cxpLinkConfigurationPreferred = new PropertyI64();

        /// <summary>
        /// Bound to the "CxpLinkConfiguration" feature.
        /// </summary>
        public readonly PropertyI64 cxpLinkConfiguration = new PropertyI64();

        /// <summary>
        /// Enables or disables the sharing feature.
        /// </summary>
        public readonly PropertyIBoolean cxpLinkSharingEnable = new PropertyIBoolean();

        /// <summary>
        /// Sub-device ID for the current port.
        /// </summary>
        public readonly PropertyI64 cxpLinkSharingSubDeviceSelector = new PropertyI64();

        /// <summary>
        /// Sub-device type for the assigned sub-device ID.
        /// </summary>
        public readonly PropertyI64 cxpLinkSharingSubDeviceType = new PropertyI64();

        /// <summary>
        /// Number of horizontal stripes associated to the current port.
        /// </summary>
        public readonly PropertyI64 cxpLinkSharingHorizontalStripeCount = new PropertyI64();

        /// <summary>
        /// Number of vertical stripes associated to the current port.
        /// </summary>
        public readonly PropertyI64 cxpLinkSharingVerticalStripeCount = new PropertyI64();

        /// <summary>
        /// When set sub-devices are considered to do a horizontal sharing.
        /// </summary>
        public readonly PropertyI64 cxpLinkSharingHorizontalOverlap = new PropertyI64();

        /// <summary>
        /// When set sub-devices are considered to do a vertical sharing.
        /// </summary>
        public readonly PropertyI64 cxpLinkSharingVerticalOverlap = new PropertyI64();

        /// <summary>
        /// Indicates that the selected port is sharing a stripe of data already provided by another port of the device.
        /// </summary>
        public readonly PropertyI64 cxpLinkSharingDuplicateStripe = new PropertyI64();

        public readonly PropertyI64 cxpConnectionSelector = new PropertyI64();

        /// <summary>
        /// Enables or disables the connection test mode.
        /// </summary>
        public readonly PropertyI64 cxpConnectionTestMode = new PropertyI64();

        /// <summary>
        /// Number of Cxp errors detected.
        /// </summary>
        public readonly PropertyI64 cxpConnectionTestErrorCount = new PropertyI64();

        /// <summary>
        /// Configure Send/Receive connection test packet count.
        /// </summary>
        public readonly PropertyI64 cxpSendReceiveSelector = new PropertyI64();

        /// <summary>
        /// Number of Cxp test packet sent or received depending on cxpSendReceiveSelector.
        /// </summary>
        public readonly PropertyI64 cxpConnectionTestPacketCount = new PropertyI64();

        public readonly PropertyI64 cxpErrorCounterSelector = new PropertyI64();
        /// <summary>
        /// Bound to "CxpErrorCounterReset@i".
        /// </summary>
        public readonly Method cxpErrorCounterReset = new Method();

        /// <summary>
        /// Value of the currently selected Cxp error count.
        /// </summary>
        public readonly PropertyI64 cxpErrorCounterValue = new PropertyI64();

        /// <summary>
        /// Status of all Cxp error counters.
        /// </summary>
        public readonly PropertyI64 cxpErrorCounterStatus = new PropertyI64();

        /// <summary>
        /// Load the value of PoCxp that will be applied when the current PoCxp triggers the next Cxp power up sequence.
        /// </summary>
        public readonly Method cxpPoCxpAuto = new Method();

        /// <summary>
        /// Turn off PoCxp on all connections (outputs and inputs).
        /// </summary>
        public readonly Method cxpPoCxpTurnOff = new Method();

        /// <summary>
        /// Trips latched are cleared in all connections (outputs and inputs).
        /// </summary>
        public readonly Method cxpPoCxpTripReset = new Method();

        /// <summary>
        /// Status of PoCxp channel which outputs the desired feed of PoCxp into its connection.
        /// </summary>
        public readonly PropertyI64 cxpPoCxpStatus = new PropertyI64();

        /// <summary>
        /// Enables sending the Frame Start trigger over the first line.
        /// </summary>
        public readonly PropertyIBoolean cxpFirstLineTriggerWithFrameStart = new PropertyIBoolean();

        /// <summary>
        /// Bound to the "mvGevSCBWControl" feature.
        /// </summary>
        public readonly PropertyI64 mvGevSCBWControl = new PropertyI64();

        /// <summary>
        /// Bound to the "mvGevSCBW" feature.
        /// </summary>
        public readonly PropertyI64 mvGevSCBW = new PropertyI64();

        /// <summary>
        /// Returns how many payload packets one image needs on a GigE Vision stream channel at the
        /// given packet size. It rounds up, because a partly filled last packet still counts as a
        /// whole packet. This is the static core; the instance overload reads the payload size from
        /// the device.
        /// </summary>
        public static long gevGetEffectivePayloadPacketsPerImage(long gevSCPSPacketSizeValue, long payloadSizeValue, bool boExtendedID)
        {
            // Per-packet overhead taken off the packet size: 36 bytes, or 48 when boExtendedID is
            // set. gevGetEffectiveBytesPerImage uses the same values, so change both together.
            long MAX_TRANSMISSION_UNIT = boExtendedID ? 48 : 36;
            // Callers must pass a packet size larger than this overhead. When they are equal the
            // divisor is 0 and the long division below throws DivideByZeroException. When it is
            // smaller the divisor is negative and the result is meaningless.
            long BYTE_PER_PACKET = gevSCPSPacketSizeValue - MAX_TRANSMISSION_UNIT;
            // Integer ceiling division. Example: a packet size of 1500 without extended IDs gives
            // 1464 usable bytes. A payload of 1,000,000 then needs (1,000,000 + 1463) / 1464 = 684
            // packets, because 683 packets only carry 999,912 bytes. A payload of 0 gives 0
            // packets.
            return (payloadSizeValue + BYTE_PER_PACKET - 1) / BYTE_PER_PACKET;
        }

        /// <summary>
        /// Reads payloadSize from the device on each call, then uses the static calculation.
        /// </summary>
        public long gevGetEffectivePayloadPacketsPerImage(long gevSCPSPacketSizeValue, bool boExtendedID)
        {
            return gevGetEffectivePayloadPacketsPerImage(gevSCPSPacketSizeValue, payloadSize.read(), boExtendedID);
        }

        /// <summary>
        /// Estimates the total number of bytes on the wire for one image: the payload, a per-packet
        /// header for every payload packet, plus one header and one trailer term.
        /// gevGetResultingBandwidth and gevGetResultingPacketDelay build on this value.
        /// </summary>
        public static long gevGetEffectiveBytesPerImage(long gevSCPSPacketSizeValue, long payloadSizeValue, bool boExtendedID)
        {
            long MAX_TRANSMISSION_UNIT = boExtendedID ? 48 : 36;
            long ETHERNET_HEADER_SIZE = 14;
            // The same overhead as in gevGetEffectivePayloadPacketsPerImage plus 14 bytes: 50, or
            // 62 with extended IDs. This amount is charged once for each payload packet.
            long MAX_GVSP_HEADER_SIZE = MAX_TRANSMISSION_UNIT + ETHERNET_HEADER_SIZE;
            // 50 + 4 + 32 = 86 bytes, or 98 with extended IDs. Counted once per image.
            long GVSP_TRAILER_PACKET_SIZE = MAX_GVSP_HEADER_SIZE + 4 + 32;
            // 50 + 8 = 58 bytes, or 70 with extended IDs. Counted once per image.
            long GVSP_HEADER_SIZE = MAX_GVSP_HEADER_SIZE + 8;

            // Example with a packet size of 1500, no extended IDs and a payload of 1,000,000: 86 +
            // 684 * 50 + 58 + 1,000,000 = 1,034,344 bytes per image.
            return GVSP_TRAILER_PACKET_SIZE + (gevGetEffectivePayloadPacketsPerImage(gevSCPSPacketSizeValue, payloadSizeValue, boExtendedID) * MAX_GVSP_HEADER_SIZE) + GVSP_HEADER_SIZE + payloadSizeValue;
        }

        /// <summary>
        /// Reads payloadSize from the device on each call, then uses the static calculation.
        /// </summary>
        public long gevGetEffectiveBytesPerImage(long gevSCPSPacketSizeValue, bool boExtendedID)
        {
            return gevGetEffectiveBytesPerImage(gevSCPSPacketSizeValue, payloadSize.read(), boExtendedID);
        }

        /// <summary>
        /// Bytes per image multiplied by the frame rate. With a frame rate in frames per second the
        /// result is bytes per second. The cast truncates toward zero. Example: 1,034,344 bytes at
        /// 30 fps gives 31,030,320.
        /// </summary>
        public static long gevGetResultingBandwidth(double acquisitionFrameRateValue, long gevSCPSPacketSizeValue, long payloadSizeValue, bool boExtendedID)
        {
            return (long)(gevGetEffectiveBytesPerImage(gevSCPSPacketSizeValue, payloadSizeValue, boExtendedID) * acquisitionFrameRateValue);
        }

        /// <summary>
        /// The payload size comes from payloadSize.read(), through the instance overload of
        /// gevGetEffectiveBytesPerImage.
        /// </summary>
        public long gevGetResultingBandwidth(double acquisitionFrameRateValue, long gevSCPSPacketSizeValue, bool boExtendedID)
        {
            return (long)(this.gevGetEffectiveBytesPerImage(gevSCPSPacketSizeValue, boExtendedID) * acquisitionFrameRateValue);
        }

        /// <summary>
        /// Uses the current value of gevSCPSPacketSize as the packet size. Each call reads
        /// gevSCPSPacketSize and payloadSize again.
        /// </summary>
        public long gevGetResultingBandwidth(double acquisitionFrameRateValue, bool boExtendedID)
        {
            return this.gevGetResultingBandwidth(acquisitionFrameRateValue, gevSCPSPacketSize.read(), boExtendedID);
        }

        /// <summary>
        /// Computes an inter-packet delay in device timestamp ticks. It takes the fraction of
        /// bandwidthAvailable not used by the stream and spreads it evenly over every packet sent
        /// per second. bandwidthAvailable must be in the same unit as the result of
        /// gevGetResultingBandwidth, because only their ratio is used.
        /// </summary>
        public static long gevGetResultingPacketDelay(
            double acquisitionFrameRateValue, long gevSCPSPacketSizeValue, long payloadSizeValue,
            long gevTimestampTickFrequencyValue, long bandwidthAvailable, bool boExtendedID)
        {
            long BANDWIDTH_USED = gevGetResultingBandwidth(acquisitionFrameRateValue, gevSCPSPacketSizeValue, payloadSizeValue, boExtendedID);
            // The + 2 adds two packets to the payload packets, matching the separate header and
            // trailer terms in gevGetEffectiveBytesPerImage.
            long PACKET_PER_IMAGE = gevGetEffectivePayloadPacketsPerImage(gevSCPSPacketSizeValue, payloadSizeValue, boExtendedID) + 2;
            // This is the spare fraction of one second divided by the number of packets per
            // second, so the unit is seconds per packet. bandwidthAvailable is converted to
            // double, so a value of 0 does not throw: it makes the ratio infinite and the delay
            // negative.
            double theoreticalDelay = (1 - ((double)BANDWIDTH_USED / bandwidthAvailable)) / (PACKET_PER_IMAGE * acquisitionFrameRateValue);
            // If the stream needs more than bandwidthAvailable, the delay is negative and is
            // clamped to 0. Otherwise seconds are converted to ticks and truncated. Example:
            // 31,030,320 used of 125,000,000 at 30 fps with 686 packets per image gives 0.75175744
            // / 20,580, about 36.5 microseconds. At a tick frequency of 1,000,000,000 that is
            // 36,528 ticks.
            return (long)(theoreticalDelay < 0.0 ? 0d : theoreticalDelay * gevTimestampTickFrequencyValue);
        }

        public long gevGetResultingPacketDelay(double acquisitionFrameRateValue, long gevSCPSPacketSizeValue, long gevTimestampTickFrequencyValue, long bandwidthAvailable, bool boExtendedID)
        {
            // Uses the current payloadSize from the device. Every call reads it again, so results
            // follow changes to the image format.
            return gevGetResultingPacketDelay(acquisitionFrameRateValue, gevSCPSPacketSizeValue, payloadSize.read(), gevTimestampTickFrequencyValue, bandwidthAvailable, boExtendedID);
        }

        public long gevGetResultingPacketDelay(double acquisitionFrameRateValue, long gevTimestampTickFrequencyValue, long bandwidthAvailable, bool boExtendedID)
        {
            // Uses the current value of gevSCPSPacketSize from the device as the packet size.
            return this.gevGetResultingPacketDelay(acquisitionFrameRateValue, gevSCPSPacketSize.read(), gevTimestampTickFrequencyValue, bandwidthAvailable, boExtendedID);
        }

        /// <summary>
        /// Reads the tick frequency from the device. If the device reports 0, which per
        /// gevTimestampTickFrequency means it does not timestamp image data, any finite delay
        /// becomes 0.
        /// </summary>
        public long gevGetResultingPacketDelay(double acquisitionFrameRateValue, long bandwidthAvailable, bool boExtendedID)
        {
            return this.gevGetResultingPacketDelay(acquisitionFrameRateValue, gevTimestampTickFrequency.read(), bandwidthAvailable, boExtendedID);
        }
    }
}

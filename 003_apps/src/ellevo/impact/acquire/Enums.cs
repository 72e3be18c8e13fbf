/*
 * Enumerations whose integer values are exchanged with the native property and device layers, so
 * each member's number is what counts when a value crosses that boundary, for example through
 * EnumPropertyI's intToT and ToInt32. Error codes are negative, with 0 meaning success. Component
 * types and flags are bit patterns, and the rest are plain value lists. Several enums declare no
 * members, so values of those types can only come from a cast or from default.
 */
using System;

namespace ellevo.impact.acquire
{
    /// <summary>Error codes of the property handling layer.</summary>
    public enum TPROPHANDLING_ERROR
    {
        /// <summary>
        /// Zero is the only success value. EnumPropertyI compares each native result against it and
        /// passes any other code on.
        /// </summary>
        PROPHANDLING_NO_ERROR = 0,
        PROPHANDLING_NOT_A_LIST = -2000,
        PROPHANDLING_NOT_A_PROPERTY = -2001,
        PROPHANDLING_NOT_A_METHOD = -2002,
        PROPHANDLING_NO_READ_RIGHTS = -2003,
        PROPHANDLING_NO_WRITE_RIGHTS = -2004,
        PROPHANDLING_NO_MODIFY_SIZE_RIGHTS = -2005,
        PROPHANDLING_INCOMPATIBLE_COMPONENTS = -2006,
        PROPHANDLING_UNSUPPORTED_PARAMETER = -2008,
        PROPHANDLING_SIZE_MISMATCH = -2009,
        PROPHANDLING_IMPLEMENTATION_MISSING = -2010,
        PROPHANDLING_ACCESS_DENIED = -2011,
        PROPHANDLING_INVALID_PROP_VALUE = -2012,
        PROPHANDLING_PROP_TRANSLATION_TABLE_CORRUPTED = -2013,
        PROPHANDLING_PROP_VAL_ID_OUT_OF_BOUNDS = -2014,
        PROPHANDLING_PROP_TRANSLATION_TABLE_NOT_DEFINED = -2015,
        PROPHANDLING_INVALID_PROP_VALUE_TYPE = -2016,
        PROPHANDLING_PROP_VAL_TOO_LARGE = -2017,
        PROPHANDLING_PROP_VAL_TOO_SMALL = -2018,
        PROPHANDLING_COMPONENT_NOT_FOUND = -2019,
        PROPHANDLING_LIST_ID_INVALID = -2020,
        PROPHANDLING_COMPONENT_ID_INVALID = -2021,
        PROPHANDLING_LIST_ENTRY_OCCUPIED = -2022,
        PROPHANDLING_LIST_CANT_ACCESS_DATA = -2025,
        PROPHANDLING_METHOD_PTR_INVALID = -2026,
        PROPHANDLING_METHOD_INVALID_PARAM_LIST = -2027,
        PROPHANDLING_INVALID_INPUT_PARAMETER = -2029,
        /// <summary>
        /// EnumPropertyI treats this code as a signal to retry with a sixfold larger string buffer
        /// rather than as a failure.
        /// </summary>
        PROPHANDLING_INPUT_BUFFER_TOO_SMALL = -2031,
        PROPHANDLING_WRONG_PARAM_COUNT = -2032,
        PROPHANDLING_UNSUPPORTED_OPERATION = -2033,
        PROPHANDLING_CANT_SERIALIZE_DATA = -2034,
        PROPHANDLING_INVALID_FILE_CONTENT = -2035,
        PROPHANDLING_CANT_ALLOCATE_LIST = -2036,
        PROPHANDLING_CANT_REGISTER_COMPONENT = -2037,
        PROPHANDLING_PROP_VALIDATION_FAILED = -2038,
        PROPHANDLING_NO_USER_ALLOCATED_MEMORY = -2039,
        PROPHANDLING_NON_APPLICABLE_DATA_DETECTED = -2040,
        PROPHANDLING_UNPROCESSED_COMPONENTS_DETECTED = -2041,
    }

    /// <summary>Error codes of the device manager (-2100 to -2142) and of the devices.</summary>
    public enum TDMR_ERROR
    {
        /// <summary>
        /// Success is 0, as in TPROPHANDLING_ERROR. The failure codes shown start at -2101, and
        /// DEV_NO_FREE_REQUEST_AVAILABLE sits apart from them at -2210.
        /// </summary>
        DMR_NO_ERROR = 0,
        DMR_NOT_INITIALIZED = -2101,
        DMR_ALREADY_INITIALIZED = -2102,
        DMR_INIT_FAILED = -2103,
        DMR_CANT_OPEN_DRIVER = -2104,
        DMR_INTERNAL_ERROR = -2105,
        DMR_NO_FREE_DEVICE_FOUND_WITH_NAME = -2106,
        DMR_NO_FREE_DEVICE_FOUND_AT_ADDRESS = -2107,
        DMR_INVALID_PARAMETER = -2108,
        DMR_TOO_MANY_EVENTS_REQUESTED = -2109,
        DMR_NO_FREE_DEVICE_FOUND = -2110,
        DMR_INVALID_DEVICE_HANDLE = -2111,
        DMR_DEV_IS_BUSY = -2112,
        DMR_TIMEOUT = -2113,
        DMR_INPUT_BUFFER_TOO_SMALL = -2114,
        DMR_INVALID_INDEX = -2115,
        DMR_HANDLE_ALREADY_USED = -2116,
        DMR_NO_FILE = -2117,
        DMR_FLASH_CORRUPTED = -2118,
        DMR_PROPERTY_NOT_FOUND = -2119,
        DMR_INVALID_PROPERTY_DATA_TYPE = -2120,
        DMR_ADDRESS_ASSIGMENT_FAILED = -2121,
        DMR_INCOMPLETE_READ = -2122,
        DMR_EXECUTION_FAILED = -2123,
        DMR_TRIGGER_SET_FAILED = -2124,
        DMR_BUFFER_STILL_IN_USE = -2125,
        DMR_INVALID_ACCESS = -2126,
        DMR_INPUT_BUFFER_OVERFLOW = -2127,
        DMR_FILE_ACCESS_DENIED = -2128,
        DMR_INVALID_ARGUMENT = -2129,
        DMR_NEWER_LIBRARY_REQUIRED = -2130,
        DMR_FEATURE_NOT_AVAILABLE = -2133,
        DEV_NO_FREE_REQUEST_AVAILABLE = -2210,
    }

    /// <summary>Component types; a property type holds the bit ctProp.</summary>
    public enum TComponentType
    {
        /// <summary>
        /// ctProp is one bit that every property subtype also carries: ctPropInt 0x10001 is ctProp
        /// | 0x1 and ctPropInt64 0x10010 is ctProp | 0x10. So (type &amp; ctProp) != 0 holds for
        /// any property kind, while ctList 0x20000 and ctMeth 0x40000 each use a bit of their own.
        /// </summary>
        ctProp = 0x10000,
        ctPropInt = 0x10001,
        ctPropFloat = 0x10002,
        ctPropString = 0x10004,
        ctPropPtr = 0x10008,
        ctPropInt64 = 0x10010,
        ctList = 0x20000,
        ctMeth = 0x40000,
    }

    [Flags]
    public enum TComponentFlag
    {
        /// <summary>
        /// These are single-bit values meant to be combined, e.g. a readable and writable component
        /// is cfReadAccess | cfWriteAccess, which is 0x3.
        /// </summary>
        cfReadAccess = 0x1,
        cfWriteAccess = 0x2,
        cfInvisible = 0x4,
    }

    public enum THandleCheckMode
    {
        hcmOwnerList = 0,
        hcmFull = 1,
    }

    public enum TStringQuery
    {
        objName = 0,
        objDocString = 1,
        objDisplayName = 2,
        methParamString = 3,
    }

    /// <summary>
    /// Declares no members, so default gives 0, other numbers arrive only by cast, and
    /// Enum.IsDefined returns false for every value.
    /// </summary>
    public enum TComponentVisibility
    {
    }

    public enum TComponentRepresentation
    {
    }

    public enum TDeviceListType
    {
        dltSetting = 0,
        dltRequest = 1,
        dltRequestCtrl = 2,
        dltInfo = 3,
        dltStatistics = 4,
        dltSystemSettings = 5,
        dltIOSubSystem = 6,
        dltRTCtr = 7,
        dltImageMemoryManager = 8,
        /// <summary>
        /// dltLast equals the count of the list types before it (0 through 8).
        /// </summary>
        dltLast = 9,
    }

    public enum TScope
    {
        sGlobal = 0,
        sUser = 1,
    }

    [Flags]
    public enum TStorageFlag
    {
        /// <summary>
        /// sfNative is 0, so Enum.HasFlag(sfNative) is true for every value. Testing for it means
        /// checking (flags &amp; sfNativeMask) == 0, where sfNativeMask 3 is sfFile | sfRAM.
        /// </summary>
        sfNative = 0,
        sfFile = 1,
        sfRAM = 2,
        sfNativeMask = 3,
    }

    public enum TStorageLocation
    {
        slNative = 0,
        slRAM = 1,
    }

    public enum TBoolean
    {
        bFalse = 0,
        bTrue = 1,
    }

    public enum TDeviceInterfaceLayout
    {
        dilDefault = 0,
        dilDeviceSpecific = 1,
        dilGenICam = 2,
    }

    public enum TImageRequestControlMode
    {
        ircmUpdateBufferLayout = 1,
    }

    public enum TRequestResult
    {
        rrOK = 0,
    }

    public enum TRequestState
    {
    }

    public enum TRequestImageMemoryMode
    {
        rimmAuto = 0,
        rimmUser = 1,
    }

    public enum TImageDestinationPixelFormat
    {
        idpfAuto = 0,
        idpfRaw = 1,
        idpfMono8 = 2,
        idpfRGBx888Packed = 3,
        idpfYUV422Packed = 4,
        idpfRGBx888Planar = 5,
        idpfMono10 = 6,
        idpfMono12 = 7,
        idpfMono14 = 8,
        idpfMono16 = 9,
        idpfRGB888Packed = 10,
        idpfYUV422Planar = 11,
        idpfRGB101010Packed = 12,
        idpfRGB121212Packed = 13,
        idpfRGB141414Packed = 14,
        idpfRGB161616Packed = 15,
        idpfYUV422_UYVYPacked = 16,
        idpfMono12Packed_V2 = 17,
        idpfYUV422_10Packed = 18,
        idpfYUV422_UYVY_10Packed = 19,
        idpfBGR888Packed = 20,
        idpfBGR101010Packed_V2 = 21,
        idpfYUV444_UYVPacked = 22,
        idpfYUV444_UYV_10Packed = 23,
        idpfYUV444Packed = 24,
        idpfYUV444_10Packed = 25,
        idpfMono12Packed_V1 = 26,
        idpfYUV411_UYYVYY_Packed = 27,
        idpfRGB888Planar = 28,
    }

    public enum TImageBufferPixelFormat
    {
        /// <summary>
        /// Numbering differs from TImageDestinationPixelFormat at the low end: here Auto is -1, Raw
        /// 0, Mono8 1 and Mono16 2. Only 3 to 8 and 10 to 28 name the same format in both enums.
        /// Casting destination 2 (Mono8) across by number would read as buffer Mono16.
        /// </summary>
        ibpfAuto = -1,
        ibpfRaw = 0,
        ibpfMono8 = 1,
        ibpfMono16 = 2,
        ibpfRGBx888Packed = 3,
        ibpfYUV422Packed = 4,
        ibpfRGBx888Planar = 5,
        ibpfMono10 = 6,
        ibpfMono12 = 7,
        ibpfMono14 = 8,
        ibpfRGB888Packed = 10,
        ibpfYUV422Planar = 11,
        ibpfRGB101010Packed = 12,
        ibpfRGB121212Packed = 13,
        ibpfRGB141414Packed = 14,
        ibpfRGB161616Packed = 15,
        ibpfYUV422_UYVYPacked = 16,
        ibpfMono12Packed_V2 = 17,
        ibpfYUV422_10Packed = 18,
        ibpfYUV422_UYVY_10Packed = 19,
        ibpfBGR888Packed = 20,
        ibpfBGR101010Packed_V2 = 21,
        ibpfYUV444_UYVPacked = 22,
        ibpfYUV444_UYV_10Packed = 23,
        ibpfYUV444Packed = 24,
        ibpfYUV444_10Packed = 25,
        ibpfMono12Packed_V1 = 26,
        ibpfYUV411_UYYVYY_Packed = 27,
        ibpfRGB888Planar = 28,
    }

    public enum TImageProcessingResult
    {
        iprSkipped = 1,
    }

    public enum TImageFileFormat
    {
        iffAuto = 0,
    }

    public enum TImpactBufferFlag
    {
    }

    public enum TPayloadType
    {
    }

    public enum TCameraOutput
    {
    }

    /// <summary>
    /// Has no members, yet CameraSettingsVirtualDevice exposes it through EnumPropertyI, whose
    /// intToT returns whatever integer the device reports cast to this type.
    /// </summary>
    public enum TBayerMosaicParity
    {
    }

    public enum TScalerMode
    {
    }

    public enum TScalerInterpolationMode
    {
    }

    public enum TAutoOffsetCalibration
    {
    }

    public enum TBlueFOXOffsetAutoBlackSpeed
    {
    }

    public enum TDeviceAdvancedOptions
    {
    }

    public enum TCameraFlashMode
    {
    }

    public enum TCameraFlashType
    {
    }

    public enum TCameraShutterMode
    {
    }

    public enum TCameraTriggerSource
    {
    }

    public enum TBlueFOXSensorTiming
    {
    }

    public enum TCameraHDRMode
    {
    }

    public enum TLUTGammaMode
    {
        /// <summary>
        /// No explicit values, so members number from 0 in declaration order (lgmScale 0, lgmNormal
        /// 1), and reordering them changes their integers.
        /// </summary>
        lgmScale,
        lgmNormal,
    }

    public enum TFirmwareUpdateStep
    {
        /// <summary>
        /// Implicitly numbered from fusCompleted 0 to fusLoadingUserSets 9, so inserting or moving
        /// a member renumbers every member after it.
        /// </summary>
        fusCompleted,
        fusErrorMessage,
        fusErasingFlash,
        fusUnzippingFirmwareArchive,
        fusUpdatingBootProgrammer,
        fusUploadingFirmware,
        fusRebootingDevice,
        fusHardResetRequired,
        fusSavingUserSets,
        fusLoadingUserSets,
    }
}

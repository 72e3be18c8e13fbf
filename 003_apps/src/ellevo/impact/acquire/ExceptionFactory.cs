using System;
using System.Text;
using System.Runtime.InteropServices;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Utility class that throws the correct exceptions base on an error code passed
    /// </summary>
    public class ExceptionFactory
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Device manager codes are negative and count downwards, so the first code is the larger
        /// number. The range check in raiseException relies on FIRST being greater than LAST, and
        /// together they span 43 codes.
        /// </summary>
        private const int DMR_FIRST_ERROR_CODE = -2100;
        private const int DMR_LAST_ERROR_CODE = -2142;

        //-----------------------------------------------------------------------------
        [DllImport("mvDeviceManager", EntryPoint = "DMR_GetLastError")]
        private static extern unsafe TDMR_ERROR DMR_GetLastError(TDMR_ERROR* pErrorCode, [Out] StringBuilder pErrorText, UIntPtr* pErrorTextSize);
        //-----------------------------------------------------------------------------

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Query the last error string that the driver has generated.
        /// </summary>
        /// <returns>the string understandable by humans</returns>
        public static unsafe string getLastErrorString()
        //-----------------------------------------------------------------------------
        {
            // The first call passes no buffer and only asks the driver for the text length in
            // bufSize. The second call fills a buffer of that capacity. If either call fails the
            // text is an empty string, so exception messages built from it may be empty.
            UIntPtr bufSize = (UIntPtr)0;
            TDMR_ERROR err = TDMR_ERROR.DMR_NO_ERROR;
            if (DMR_GetLastError(&err, null, &bufSize) != TDMR_ERROR.DMR_NO_ERROR)
            {
                return "";
            }
            StringBuilder result = new StringBuilder((int)bufSize.ToUInt32());
            // bufSize now holds the length returned by the first call and is passed back
            // unchanged.
            if (DMR_GetLastError(&err, result, &bufSize) != TDMR_ERROR.DMR_NO_ERROR)
            {
                return "";
            }
            return result.ToString();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Throws the corresponding exception for a given error code
        /// </summary>
        /// <remarks>
        /// If no corresponding exception can be found for the error code passed in, a generic ImpactAcquireException is thrown.
        /// </remarks>
        /// <param name="errorCode">the error code that determines the exception type thrown</param>
        public static void raiseException(TPROPHANDLING_ERROR errorCode)
        //-----------------------------------------------------------------------------
        {
            // No handle is known in these overloads, so -1 is forwarded as the object handle.
            raiseException(errorCode, -1);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Throws the corresponding exception for a given error code
        /// </summary>
        /// <remarks>
        /// If no corresponding exception can be found for the error code passed in, a generic ImpactAcquireException is thrown.
        /// </remarks>
        /// <param name="errorCode">the error code that determines the exception type thrown</param>
        public static void raiseException(TDMR_ERROR errorCode)
        //-----------------------------------------------------------------------------
        {
            raiseException(errorCode, -1);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Throws the corresponding exception for a given error code
        /// </summary>
        /// <remarks>
        /// If no corresponding exception can be found for the error code passed in, a generic ImpactAcquireException is thrown.
        /// </remarks>
        /// <param name="errorCode">the error code that determines the exception type thrown</param>
        public static void raiseException(int errorCode)
        //-----------------------------------------------------------------------------
        {
            raiseException(errorCode, -1);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Throws the corresponding exception for a given error code
        /// </summary>
        /// <remarks>
        /// If no corresponding exception can be found for the error code passed in, a generic ImpactAcquireException is thrown.
        /// </remarks>
        /// <param name="errorCode">the error code that determines the exception type thrown</param>
        /// <param name="objectHandle">an object handle that can be used to enrich the exception information</param>
        public static void raiseException(TPROPHANDLING_ERROR errorCode, int objectHandle)
        //-----------------------------------------------------------------------------
        {
            // Casting to int lets both enums share the single switch below.
            raiseException((int)errorCode, objectHandle);
        }

        //-----------------------------------------------------------------------------
        /// <param name="value">the value whose writing failed</param>
        public static void raiseException(TPROPHANDLING_ERROR errorCode, int objectHandle, string value)
        //-----------------------------------------------------------------------------
        {
            raiseException((int)errorCode, objectHandle);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Throws the corresponding exception for a given error code
        /// </summary>
        /// <remarks>
        /// If no corresponding exception can be found for the error code passed in, a generic ImpactAcquireException is thrown.
        /// </remarks>
        /// <param name="errorCode">the error code that determines the exception type thrown</param>
        /// <param name="objectHandle">an object handle that can be used to enrich the exception information</param>
        public static void raiseException(TDMR_ERROR errorCode, int objectHandle)
        //-----------------------------------------------------------------------------
        {
            raiseException((int)errorCode, objectHandle);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Throws the corresponding exception for a given error code
        /// </summary>
        /// <remarks>
        /// If no corresponding exception can be found for the error code passed in, a generic ImpactAcquireException is thrown.
        /// </remarks>
        /// <param name="errorCode">the error code that determines the exception type thrown</param>
        /// <param name="objectHandle">an object handle that can be used to enrich the exception information</param>
        public static void raiseException(int errorCode, int objectHandle)
        //-----------------------------------------------------------------------------
        {
            // Every branch throws, so this method never returns normally. Both enums are switched
            // on as plain ints, so no TPROPHANDLING_ERROR value may equal one of the TDMR_ERROR
            // values listed here, or the duplicate case labels will not compile.
            switch ( errorCode )
            {
                // Cases that build the message from Component.factory(objectHandle).name depend on
                // a meaningful handle. The remaining cases take the driver's last error text and
                // ignore the handle.
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_NOT_A_LIST:                       throw new ENotAList(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_NOT_A_PROPERTY:                   throw new ENotAProperty(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_NOT_A_METHOD:                     throw new ENotAMethod(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_NO_READ_RIGHTS:                   throw new ENoReadRights(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_NO_WRITE_RIGHTS:                  throw new ENoWriteRights(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_NO_MODIFY_SIZE_RIGHTS:            throw new ENoModifySizeRights(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_INCOMPATIBLE_COMPONENTS:          throw new EIncompatibleComponents(getLastErrorString()); // the name will *NOT* do here as in case of a compare operation is the 'object handle' another component
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_UNSUPPORTED_PARAMETER:            throw new EUnsupportedParameter();
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_SIZE_MISMATCH:                    throw new ESizeMismatch(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_IMPLEMENTATION_MISSING:           throw new EImplementationMissing(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_INVALID_PROP_VALUE:               throw new EInvalidValue(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_PROP_TRANSLATION_TABLE_CORRUPTED: throw new ETranslationTableCorrupted(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_PROP_VAL_ID_OUT_OF_BOUNDS:        throw new EValIDOutOfBounds(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_PROP_TRANSLATION_TABLE_NOT_DEFINED: throw new ETranslationTableNotDefined(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_INVALID_PROP_VALUE_TYPE:          throw new EInvalidValueType(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_PROP_VAL_TOO_LARGE:               throw new EValTooLarge(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_PROP_VAL_TOO_SMALL:               throw new EValTooSmall(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_COMPONENT_NOT_FOUND:              throw new EComponentNotFound(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_LIST_ID_INVALID:                  throw new EInvalidListID(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_COMPONENT_ID_INVALID:             throw new EComponentIDInvalid();
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_LIST_ENTRY_OCCUPIED:              throw new EListEntryOccupied();
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_LIST_CANT_ACCESS_DATA:            throw new ECantAccessData(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_METHOD_PTR_INVALID:               throw new EMethodPtrInvalid(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_METHOD_INVALID_PARAM_LIST:        throw new EInvalidParameterList(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_INVALID_INPUT_PARAMETER:          throw new EInvalidInputParameter(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL:           throw new EInputBufferTooSmall();
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_WRONG_PARAM_COUNT:                throw new EWrongParamCount(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_UNSUPPORTED_OPERATION:            throw new EUnsupportedOperation();
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_CANT_SERIALIZE_DATA:              throw new ECantSerializeData(Component.factory(objectHandle).name);
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_INVALID_FILE_CONTENT:             throw new EInvalidFileContent(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_CANT_ALLOCATE_LIST:               throw new ECantAllocateNewList();
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_CANT_REGISTER_COMPONENT:          throw new ECantRegisterComponent(getLastErrorString());
                case (int)TPROPHANDLING_ERROR.PROPHANDLING_PROP_VALIDATION_FAILED:           throw new EValidationFailed(getLastErrorString());
                // All of these device manager codes map to the same exception type. The code
                // itself is kept in the exception, so callers can still tell them apart.
                case (int)TDMR_ERROR.DMR_NOT_INITIALIZED:
                case (int)TDMR_ERROR.DMR_ALREADY_INITIALIZED:
                case (int)TDMR_ERROR.DMR_INIT_FAILED:
                case (int)TDMR_ERROR.DMR_CANT_OPEN_DRIVER:
                case (int)TDMR_ERROR.DMR_INTERNAL_ERROR:
                case (int)TDMR_ERROR.DMR_NO_FREE_DEVICE_FOUND_WITH_NAME:
                case (int)TDMR_ERROR.DMR_NO_FREE_DEVICE_FOUND_AT_ADDRESS:
                case (int)TDMR_ERROR.DMR_INVALID_PARAMETER:
                case (int)TDMR_ERROR.DMR_TOO_MANY_EVENTS_REQUESTED:
                case (int)TDMR_ERROR.DMR_NO_FREE_DEVICE_FOUND:
                case (int)TDMR_ERROR.DMR_INVALID_DEVICE_HANDLE:
                case (int)TDMR_ERROR.DMR_DEV_IS_BUSY:
                case (int)TDMR_ERROR.DMR_TIMEOUT:
                case (int)TDMR_ERROR.DMR_INPUT_BUFFER_TOO_SMALL:
                case (int)TDMR_ERROR.DMR_INVALID_INDEX:
                case (int)TDMR_ERROR.DMR_HANDLE_ALREADY_USED:
                case (int)TDMR_ERROR.DMR_NO_FILE:
                case (int)TDMR_ERROR.DMR_FLASH_CORRUPTED:
                case (int)TDMR_ERROR.DMR_PROPERTY_NOT_FOUND:
                case (int)TDMR_ERROR.DMR_INVALID_PROPERTY_DATA_TYPE:
                case (int)TDMR_ERROR.DMR_ADDRESS_ASSIGMENT_FAILED:
                case (int)TDMR_ERROR.DMR_INCOMPLETE_READ:
                case (int)TDMR_ERROR.DMR_EXECUTION_FAILED:
                case (int)TDMR_ERROR.DMR_TRIGGER_SET_FAILED:
                case (int)TDMR_ERROR.DMR_BUFFER_STILL_IN_USE:
                case (int)TDMR_ERROR.DMR_INVALID_ACCESS:
                case (int)TDMR_ERROR.DMR_INPUT_BUFFER_OVERFLOW:
                case (int)TDMR_ERROR.DMR_FILE_ACCESS_DENIED:
                    throw new EDeviceManager(getLastErrorString(), (TDMR_ERROR)errorCode);
                default:
                    // Device manager codes not listed in the cases above still become
                    // EDeviceManager when they fall in the inclusive range -2142 to -2100. For
                    // example, -2120 is caught here, while -2143 or -2099 fall through to the
                    // generic exception.
                    if ((errorCode <= DMR_FIRST_ERROR_CODE) && (errorCode >= DMR_LAST_ERROR_CODE))
                    {
                        throw new EDeviceManager(getLastErrorString(), (TDMR_ERROR)errorCode);
                    }
                    // Codes outside both enums and the device manager range end here with the raw
                    // code preserved. If no driver text is available, the message reads "Unknown
                    // error()".
                    throw new ImpactAcquireException("Unknown error(" + getLastErrorString() + ")", errorCode);
            }
        }
    }
} // namespace ellevo.impact.acquire

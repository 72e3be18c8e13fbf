/*
 * Defines the exception types thrown for property-handling error codes. EPropertyHandling sits
 * under ImpactAcquireException and stores a TPROPHANDLING_ERROR value as the integer error code.
 * EComponent, EProperty, EPropertyList and EMethod are intermediate groups that callers can catch,
 * and each leaf class fixes one error code and builds its message from the string it is given.
 * ExceptionFactory.raiseException picks the leaf for a code and passes either the name of the
 * component behind the object handle, the driver's last error text, or nothing. Some leaves have a
 * parameterless overload with a fixed default message next to an overload that uses the given text
 * verbatim.
 */
using System;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    //------------------------ Property exceptions --------------------------------
    //-----------------------------------------------------------------------------

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Base exception for all property handling exceptions
    /// </summary>
    public class EPropertyHandling : ImpactAcquireException
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Casts the enum to int for the base class, so errorCode on any exception in this file
        /// equals the numeric TPROPHANDLING_ERROR value and errorCodeAsString resolves it through
        /// DMR_ErrorCodeToString; a catch on EPropertyHandling covers every class here, while
        /// EDeviceManager sits beside it rather than under it.
        /// </summary>
        public EPropertyHandling(string errorString, TPROPHANDLING_ERROR errorCode) : base(errorString, (int)errorCode)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Base class for all exceptions thrown because of an invalid Component
    /// </summary>
    public class EComponent : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The constructor is internal, so only types in this assembly can derive from EComponent;
        /// a catch on it also receives the EProperty, EPropertyList and EMethod subclasses, but not
        /// the classes further down that derive from EPropertyHandling directly.
        /// </summary>
        internal EComponent(string errorString, TPROPHANDLING_ERROR errorCode) : base(errorString, errorCode) { }
    };

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Component is not a list
    /// </summary>
    public class ENotAList : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// ExceptionFactory passes the name of the component resolved from the object handle, e.g.
        /// "Gain" gives "Component Gain is not a list. Unable to perform list operation"; a null
        /// name concatenates as an empty string in C#.
        /// </summary>
        public ENotAList(string componentName) :
            base("Component " + componentName + " is not a list. Unable to perform list operation", TPROPHANDLING_ERROR.PROPHANDLING_NOT_A_LIST)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Component is not a property
    /// </summary>
    public class ENotAProperty : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Same pattern as ENotAList for code PROPHANDLING_NOT_A_PROPERTY; the factory fills in the
        /// component name from the handle.
        /// </summary>
        public ENotAProperty(string componentName) :
            base("Component " + componentName + " is not a property. Unable to perform property operation", TPROPHANDLING_ERROR.PROPHANDLING_NOT_A_PROPERTY)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Component is not a method
    /// </summary>
    public class ENotAMethod : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Raised for PROPHANDLING_NOT_A_METHOD with the component name from the handle inserted
        /// between the fixed prefix and suffix.
        /// </summary>
        public ENotAMethod(string componentName) :
            base("Component " + componentName + " is not a method. Unable to perform function call operation", TPROPHANDLING_ERROR.PROPHANDLING_NOT_A_METHOD)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: No read rights
    /// </summary>
    public class ENoReadRights : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The component name ends the message, with nothing appended after it; the factory
        /// resolves that name from the object handle.
        /// </summary>
        public ENoReadRights(string componentName) :
            base("No read rights for component " + componentName, TPROPHANDLING_ERROR.PROPHANDLING_NO_READ_RIGHTS)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: No write rights
    /// </summary>
    public class ENoWriteRights : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Mirrors ENoReadRights for code PROPHANDLING_NO_WRITE_RIGHTS, so any write call that gets
        /// this code from the driver surfaces here.
        /// </summary>
        public ENoWriteRights(string componentName) :
            base("No write rights for component " + componentName, TPROPHANDLING_ERROR.PROPHANDLING_NO_WRITE_RIGHTS)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: No modify size rights
    /// </summary>
    public class ENoModifySizeRights : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The name is followed directly by "s" with no apostrophe, e.g. "Width" gives "Component
        /// Widths size is fixed and therefore cannot be modified".
        /// </summary>
        public ENoModifySizeRights(string componentName) :
            base("Component " + componentName + "s size is fixed and therefore cannot be modified", TPROPHANDLING_ERROR.PROPHANDLING_NO_MODIFY_SIZE_RIGHTS)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Incompatible components
    /// <remarks>for example after a failed comparison of two lists</remarks>
    /// </summary>
    public class EIncompatibleComponents : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The given text is placed between "Component " and " has been compared"; ExceptionFactory
        /// passes getLastErrorString() here, so the inserted part is driver text rather than a
        /// single component name.
        /// </summary>
        public EIncompatibleComponents(string name) :
            base("Component " + name + " has been compared with an incompatible type (might differ in components, size, etc.)", TPROPHANDLING_ERROR.PROPHANDLING_INCOMPATIBLE_COMPONENTS)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Base class for all exceptions thrown because of an invalid Property
    /// </summary>
    public class EProperty : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Internal constructor; groups errors about a property's value, value type and translation
        /// dictionary, so one catch on EProperty covers range, validation and dictionary failures.
        /// </summary>
        internal EProperty(string errorString, TPROPHANDLING_ERROR errorCode) : base(errorString, errorCode) { }
    };

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Invalid value for property
    /// </summary>
    public class EInvalidValue : EProperty
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// ExceptionFactory passes the driver's last error text as propName, so the message is
        /// "Invalid value for property " followed by that text, which is empty if the text query
        /// failed.
        /// </summary>
        public EInvalidValue(string propName) :
            base("Invalid value for property " + propName, TPROPHANDLING_ERROR.PROPHANDLING_INVALID_PROP_VALUE)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Value id out of bounds
    /// </summary>
    public class EValIDOutOfBounds : EProperty
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Raised for PROPHANDLING_PROP_VAL_ID_OUT_OF_BOUNDS; the factory supplies the last error
        /// text, appended after "for ".
        /// </summary>
        public EValIDOutOfBounds(string propName) :
            base("Value ID out of bounds for " + propName, TPROPHANDLING_ERROR.PROPHANDLING_PROP_VAL_ID_OUT_OF_BOUNDS)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Translation table corrupted
    /// </summary>
    public class ETranslationTableCorrupted : EProperty
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The property name comes from the object handle through Component.factory, not from the
        /// driver's error text.
        /// </summary>
        public ETranslationTableCorrupted(string propName) :
            base("The translation dictionary of " + propName + " is corrupted", TPROPHANDLING_ERROR.PROPHANDLING_PROP_TRANSLATION_TABLE_CORRUPTED)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Translation table not defined
    /// </summary>
    public class ETranslationTableNotDefined : EProperty
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// A dictionary read on a property without a translation dictionary that returns this code,
        /// e.g. through EnumPropertyI64.getTranslationDictValues passing its result to
        /// raiseException, ends up here with the property's name.
        /// </summary>
        public ETranslationTableNotDefined(string propName) :
            base("Translation dictionary has not been defined for property " + propName, TPROPHANDLING_ERROR.PROPHANDLING_PROP_TRANSLATION_TABLE_NOT_DEFINED)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Invalid property value type
    /// </summary>
    public class EInvalidValueType : EProperty
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Raised for PROPHANDLING_INVALID_PROP_VALUE_TYPE with the property name resolved from the
        /// handle.
        /// </summary>
        public EInvalidValueType(string propName) :
            base("Property " + propName + " does not support this value type", TPROPHANDLING_ERROR.PROPHANDLING_INVALID_PROP_VALUE_TYPE)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Value too large
    /// </summary>
    public class EValTooLarge : EProperty
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Uses the text verbatim as the message; this is the overload ExceptionFactory calls, with
        /// the driver's last error text.
        /// </summary>
        public EValTooLarge(string msg) :
            base(msg, TPROPHANDLING_ERROR.PROPHANDLING_PROP_VAL_TOO_LARGE)
        {
        }

        /// <summary>
        /// Builds a comparison message, e.g. ("120", "100", "Gain") gives "The value 120 is higher
        /// than the maximum value(100) for property Gain".
        /// </summary>
        public EValTooLarge(string value, string maxValue, string propName) :
            base("The value " + value + " is higher than the maximum value(" + maxValue + ") for property " + propName, TPROPHANDLING_ERROR.PROPHANDLING_PROP_VAL_TOO_LARGE)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Value too small
    /// </summary>
    public class EValTooSmall : EProperty
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Uses the text verbatim; ExceptionFactory calls this overload with the driver's last
        /// error text.
        /// </summary>
        public EValTooSmall(string msg) :
            base(msg, TPROPHANDLING_ERROR.PROPHANDLING_PROP_VAL_TOO_SMALL)
        {
        }

        /// <summary>
        /// Unlike EValTooLarge, the value is wrapped in parentheses, e.g. ("-5", "0", "Gain") gives
        /// "The value(-5) is smaller than the minimum value(0) for property Gain".
        /// </summary>
        public EValTooSmall(string value, string minValue, string propName) :
            base("The value(" + value + ") is smaller than the minimum value(" + minValue + ") for property " + propName, TPROPHANDLING_ERROR.PROPHANDLING_PROP_VAL_TOO_SMALL)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Value validation failed
    /// </summary>
    public class EValidationFailed : EProperty
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// ExceptionFactory passes the last error text as propName, which is appended after the
        /// fixed sentence.
        /// </summary>
        public EValidationFailed(string propName) :
            base("The assigned value doesn't pass the validation test for property " + propName, TPROPHANDLING_ERROR.PROPHANDLING_PROP_VALIDATION_FAILED) { }
    };

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Base class for all exceptions thrown because performing an invalid PropertyList operation
    /// </summary>
    public class EPropertyList : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Internal constructor; groups errors from list operations such as lookup, registration
        /// and data access.
        /// </summary>
        internal EPropertyList(string errorString, TPROPHANDLING_ERROR errorCode) : base(errorString, errorCode)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Component not found
    /// </summary>
    public class EComponentNotFound : EPropertyList
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The given text is the entire message; since ExceptionFactory passes
        /// getLastErrorString(), the message is empty when that query fails and returns "".
        /// </summary>
        public EComponentNotFound(string msg) :
            base(msg, TPROPHANDLING_ERROR.PROPHANDLING_COMPONENT_NOT_FOUND)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: List entry occupied
    /// </summary>
    public class EListEntryOccupied : EPropertyList
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Fixed message with no component or list name, matching the factory's parameterless call.
        /// </summary>
        public EListEntryOccupied() :
            base("List entry occupied already", TPROPHANDLING_ERROR.PROPHANDLING_LIST_ENTRY_OCCUPIED)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Invalid component ID
    /// </summary>
    public class EComponentIDInvalid : EPropertyList
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Fixed message; the factory adds neither a name nor the driver's text for this code.
        /// </summary>
        public EComponentIDInvalid() :
            base("Invalid component ID", TPROPHANDLING_ERROR.PROPHANDLING_COMPONENT_ID_INVALID)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Invalid property list ID
    /// </summary>
    public class EInvalidListID : EPropertyList
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Default fixed message; when a caller has driver text, the string overload below is used
        /// instead.
        /// </summary>
        public EInvalidListID() :
            base("Invalid property list ID", TPROPHANDLING_ERROR.PROPHANDLING_LIST_ID_INVALID)
        {
        }

        /// <summary>
        /// ExceptionFactory uses this overload, so the driver's last error text replaces the
        /// default message.
        /// </summary>
        public EInvalidListID(string msg) :
            base(msg, TPROPHANDLING_ERROR.PROPHANDLING_LIST_ID_INVALID)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Cannot access data
    /// </summary>
    public class ECantAccessData : EPropertyList
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The text is appended after "Cannot access data from "; the factory passes the last error
        /// text as the path.
        /// </summary>
        public ECantAccessData(string path) :
            base("Cannot access data from " + path, TPROPHANDLING_ERROR.PROPHANDLING_LIST_CANT_ACCESS_DATA)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Cannot register component in the current list
    /// </summary>
    public class ECantRegisterComponent : EPropertyList
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Default fixed message for callers without further detail.
        /// </summary>
        public ECantRegisterComponent() :
            base("Cannot register component in the current list.", TPROPHANDLING_ERROR.PROPHANDLING_CANT_REGISTER_COMPONENT)
        {
        }

        /// <summary>
        /// Verbatim message; ExceptionFactory uses this overload with the driver's last error text.
        /// </summary>
        public ECantRegisterComponent(string msg) :
            base(msg, TPROPHANDLING_ERROR.PROPHANDLING_CANT_REGISTER_COMPONENT)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Base class for all exceptions thrown because of an invalid Method
    /// </summary>
    public class EMethod : EComponent
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Internal constructor; groups errors tied to callable method components.
        /// </summary>
        internal EMethod(string errorString, TPROPHANDLING_ERROR errorCode) : base(errorString, errorCode)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Invalid method pointer.
    /// </summary>
    public class EMethodPtrInvalid : EMethod
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The method name comes from the object handle via Component.factory in ExceptionFactory.
        /// </summary>
        public EMethodPtrInvalid(string methodName) :
            base("The function pointer for Method " + methodName + " is invalid", TPROPHANDLING_ERROR.PROPHANDLING_METHOD_PTR_INVALID)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Invalid parameter list
    /// </summary>
    public class EInvalidParameterList : EMethod
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Default fixed message; the factory uses the string overload instead.
        /// </summary>
        public EInvalidParameterList() :
            base("The functions parameter list is invalid", TPROPHANDLING_ERROR.PROPHANDLING_METHOD_INVALID_PARAM_LIST)
        {
        }

        /// <summary>
        /// Verbatim message, filled by ExceptionFactory with the driver's last error text.
        /// </summary>
        public EInvalidParameterList(string msg) :
            base(msg, TPROPHANDLING_ERROR.PROPHANDLING_METHOD_INVALID_PARAM_LIST)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Unsupported parameter
    /// </summary>
    public class EUnsupportedParameter : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Derives directly from EPropertyHandling, so a catch on EComponent does not receive it;
        /// the message is fixed and the factory adds no detail.
        /// </summary>
        public EUnsupportedParameter() :
            base("Unsupported parameter", TPROPHANDLING_ERROR.PROPHANDLING_UNSUPPORTED_PARAMETER)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Size missmatch
    /// </summary>
    public class ESizeMismatch : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Verbatim message; the factory supplies the driver's last error text.
        /// </summary>
        public ESizeMismatch(string errorString) :
            base(errorString, TPROPHANDLING_ERROR.PROPHANDLING_SIZE_MISMATCH)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Implementation missing
    /// </summary>
    public class EImplementationMissing : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Default fixed message for callers without driver text.
        /// </summary>
        public EImplementationMissing() :
            base("This feature has not been implemented so far", TPROPHANDLING_ERROR.PROPHANDLING_IMPLEMENTATION_MISSING)
        {
        }

        /// <summary>
        /// Verbatim message; this is the overload ExceptionFactory calls.
        /// </summary>
        public EImplementationMissing(string msg) :
            base(msg, TPROPHANDLING_ERROR.PROPHANDLING_IMPLEMENTATION_MISSING)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Invalid input parameter
    /// </summary>
    public class EInvalidInputParameter : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Default message for callers without driver text.
        /// </summary>
        public EInvalidInputParameter() :
            base("One or more of the input parameters are invalid ( unassigned pointers? )", TPROPHANDLING_ERROR.PROPHANDLING_INVALID_INPUT_PARAMETER)
        {
        }

        /// <summary>
        /// Verbatim message, used by ExceptionFactory with the last error text.
        /// </summary>
        public EInvalidInputParameter(string msg) :
            base(msg, TPROPHANDLING_ERROR.PROPHANDLING_INVALID_INPUT_PARAMETER)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Input buffer too small
    /// </summary>
    public class EInputBufferTooSmall : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// EnumPropertyI64's dictionary string readers grow their buffer sixfold and retry on this
        /// code instead of raising it, but calls that hand any non-zero result straight to
        /// ExceptionFactory, such as getTranslationDictValues, surface it here.
        /// </summary>
        public EInputBufferTooSmall() : base("The user supplied input buffer was too small for the result", TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL) { }
    };

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Wrong parameter count
    /// </summary>
    public class EWrongParamCount : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Default fixed message.
        /// </summary>
        public EWrongParamCount() : base("Wrong parameter count", TPROPHANDLING_ERROR.PROPHANDLING_WRONG_PARAM_COUNT) { }
        /// <summary>
        /// Verbatim message; ExceptionFactory uses this overload with the last error text.
        /// </summary>
        public EWrongParamCount(string msg) : base(msg, TPROPHANDLING_ERROR.PROPHANDLING_WRONG_PARAM_COUNT) { }
    };

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Unsupported operation
    /// </summary>
    public class EUnsupportedOperation : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Fixed message; the factory adds neither a name nor driver text for
        /// PROPHANDLING_UNSUPPORTED_OPERATION.
        /// </summary>
        public EUnsupportedOperation() : base("This component does not support this operation", TPROPHANDLING_ERROR.PROPHANDLING_UNSUPPORTED_OPERATION) { }
    };

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Cannot serialize data
    /// </summary>
    public class ECantSerializeData : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// With boMsgIsNameOnly true the text is quoted as a list name, e.g. ("Settings", true)
        /// gives "No serialize rights for list 'Settings'"; with false the text becomes the whole
        /// message.
        /// </summary>
        public ECantSerializeData(string msg, bool boMsgIsNameOnly)
            : base((boMsgIsNameOnly ? "No serialize rights for list '" + msg + "'" : msg), TPROPHANDLING_ERROR.PROPHANDLING_CANT_SERIALIZE_DATA)
        {
        }
        /// <summary>
        /// Chains with true, so ExceptionFactory, which passes the component name from the handle,
        /// always produces the quoted list-name form.
        /// </summary>
        public ECantSerializeData(string listName) : this(listName, true) { }
    };

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Invalid file content
    /// </summary>
    public class EInvalidFileContent : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The text is placed where a file path goes; ExceptionFactory passes the driver's last
        /// error text there.
        /// </summary>
        public EInvalidFileContent(string path) :
            base("The file " + path + " does not contain valid data for this operation", TPROPHANDLING_ERROR.PROPHANDLING_INVALID_FILE_CONTENT)
        {
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Exception: Can't allocate new list
    /// </summary>
    public class ECantAllocateNewList : EPropertyHandling
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Fixed message; the factory raises it for PROPHANDLING_CANT_ALLOCATE_LIST without extra
        /// detail.
        /// </summary>
        public ECantAllocateNewList() :
            base("Cannot allocate a new list until an old one has been deleted.", TPROPHANDLING_ERROR.PROPHANDLING_CANT_ALLOCATE_LIST)
        {
        }
    }
} // namespace ellevo.impact.acquire

/*
 * Property is the base of the typed wrappers around a property handle. It answers the questions
 * common to all types (value count, dictionary size, whether limits exist) and reads and writes
 * any value as a string. Native calls work on hObj_ and return a TPROPHANDLING_ERROR, and any code
 * other than PROPHANDLING_NO_ERROR is passed to ExceptionFactory.raiseException. The 32-bit and
 * 64-bit integer entry points are declared protected here so that the generic enum property
 * classes can call them. The typed classes below add no state: they fix the value type through
 * their base class, or add read and write methods for strings and pointers.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Base class for all properties: the type independent access (string values, value count, dictionary and limits).
    /// </summary>
    public class Property : Component
    //-----------------------------------------------------------------------------
    {
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetValCount")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetValCount(int hProp, uint* pValCount);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetDictSize")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetDictSize(int hProp, uint* pDictSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_HasMinValue")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_HasMinValue(int hProp, int* pResult);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_HasMaxValue")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_HasMaxValue(int hProp, int* pResult);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_HasStepWidth")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_HasStepWidth(int hProp, int* pResult);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetS")]
        private static extern TPROPHANDLING_ERROR OBJ_GetS(int hProp, [Out] StringBuilder buf, UIntPtr bufSize, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_SetS")]
        private static extern TPROPHANDLING_ERROR OBJ_SetS(int hProp, string val, int index);

        // the integer accesses of EnumPropertyI<T> and EnumPropertyI64<T> (a generic class cannot hold a DllImport)
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetI")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_GetI(int hProp, int* pVal, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_SetI")]
        protected static extern TPROPHANDLING_ERROR OBJ_SetI(int hProp, int val, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetIArray")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_GetIArray(int hProp, int* pVal, int valCount, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_SetIArray")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_SetIArray(int hProp, int* pVal, int valCount, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetIDictEntry")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_GetIDictEntry(int hProp, [Out] StringBuilder translationString, UIntPtr translationStringBufSize, int* pValue, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetIDictEntries")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_GetIDictEntries(int hProp, byte** pTranslationArray, UIntPtr sizePerTranslationBuf, int* pValArray, UIntPtr arraySizes);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetI64")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_GetI64(int hProp, long* pVal, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_SetI64")]
        protected static extern TPROPHANDLING_ERROR OBJ_SetI64(int hProp, long val, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetI64Array")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_GetI64Array(int hProp, long* pVal, int valCount, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_SetI64Array")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_SetI64Array(int hProp, long* pVal, int valCount, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetI64DictEntry")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_GetI64DictEntry(int hProp, [Out] StringBuilder translationString, UIntPtr translationStringBufSize, long* pValue, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetI64DictEntries")]
        protected static extern unsafe TPROPHANDLING_ERROR OBJ_GetI64DictEntries(int hProp, byte** pTranslationArray, UIntPtr sizePerTranslationBuf, long* pValArray, UIntPtr arraySizes);

        /// <summary>
        /// Attaches to an existing property handle.
        /// </summary>
        public Property(int hProp) : base(hProp) { }

        /// <summary>
        /// Leaves the handle unset; ComponentLocator.bindComponent gives it one later, as Device
        /// and the settings classes do with their fields.
        /// </summary>
        public Property() { }

        //-----------------------------------------------------------------------------
        // the answer of one of the OBJ_Has... queries
        private bool isSet(TPROPHANDLING_ERROR err, int result)
        //-----------------------------------------------------------------------------
        {
            if (err != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(err, hObj_);
            }
            return result != 0;
        }

        /// <summary>
        /// C# evaluates arguments left to right, so OBJ_HasMaxValue has written result before
        /// result is read as the second argument of isSet; the two properties below rely on the
        /// same order.
        /// </summary>
        public unsafe bool hasMaxValue { get { int result; return isSet(OBJ_HasMaxValue(hObj_, &result), result); } }

        public unsafe bool hasMinValue { get { int result; return isSet(OBJ_HasMinValue(hObj_, &result), result); } }

        public unsafe bool hasStepWidth { get { int result; return isSet(OBJ_HasStepWidth(hObj_, &result), result); } }

        /// <summary>
        /// Derived from dictSize, so it makes one library call and reports errors the same way.
        /// </summary>
        public bool hasDict { get { return dictSize > 0; } }

        //-----------------------------------------------------------------------------
        public unsafe int dictSize
        //-----------------------------------------------------------------------------
        {
            get
            {
                uint size;
                TPROPHANDLING_ERROR result;
                if ((result = OBJ_GetDictSize(hObj_, &size)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                {
                    ExceptionFactory.raiseException(result, hObj_);
                }
                return (int)size;
            }
        }

        //-----------------------------------------------------------------------------
        public unsafe int valCount
        //-----------------------------------------------------------------------------
        {
            get
            {
                uint count;
                TPROPHANDLING_ERROR result;
                if ((result = OBJ_GetValCount(hObj_, &count)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                {
                    ExceptionFactory.raiseException(result, hObj_);
                }
                return (int)count;
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>The number of values from <paramref name="start"/> up to <paramref name="end"/> (exclusive, -1: the last value).</summary>
        protected int valuesToRead(int start, int end)
        //-----------------------------------------------------------------------------
        {
            return (end < 0 ? valCount : end) - start;
        }

        /// <summary>
        /// Reads the first value.
        /// </summary>
        public string readS() { return readS(0); }

        //-----------------------------------------------------------------------------
        /// <summary>Reads the value at <paramref name="index"/> as a string (-1: maximum, -2: minimum, -3: step width).</summary>
        public string readS(int index)
        //-----------------------------------------------------------------------------
        {
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            TPROPHANDLING_ERROR result;
            while ((result = OBJ_GetS(hObj_, str, (UIntPtr)str.Capacity, index)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj_);
            }
            return str.ToString();
        }

        /// <summary>
        /// Writes the first value and returns this, so calls can be chained.
        /// </summary>
        public Property writeS(string value) { return writeS(value, 0); }

        //-----------------------------------------------------------------------------
        /// <summary>Writes a value given as a string (a translation dictionary entry or a number).</summary>
        public Property writeS(string value, int index)
        //-----------------------------------------------------------------------------
        {
            TPROPHANDLING_ERROR result;
            if ((result = OBJ_SetS(hObj_, value, index)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj_);
            }
            return this;
        }
    }

    //-----------------------------------------------------------------------------
    /// <summary>A 32-bit signed integer property.</summary>
    public class PropertyI : EnumPropertyI<int>
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Adds only constructors to EnumPropertyI&lt;int&gt;: the handle form attaches at once,
        /// and the parameterless form waits for bindComponent.
        /// </summary>
        public PropertyI(int hProp) : base(hProp) { }

        public PropertyI() { }
    }

    //-----------------------------------------------------------------------------
    /// <summary>A 64-bit signed integer property.</summary>
    public class PropertyI64 : EnumPropertyI64<long>
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Adds only constructors to EnumPropertyI64&lt;long&gt;, in the same two forms as
        /// PropertyI.
        /// </summary>
        public PropertyI64(int hProp) : base(hProp) { }

        public PropertyI64() { }
    }

    //-----------------------------------------------------------------------------
    /// <summary>A floating point property.</summary>
    public class PropertyF : EnumPropertyF
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Adds only constructors to EnumPropertyF.
        /// </summary>
        public PropertyF(int hProp) : base(hProp) { }

        public PropertyF() { }
    }

    //-----------------------------------------------------------------------------
    /// <summary>An integer property with the values <see cref="TBoolean"/>.</summary>
    public class PropertyIBoolean : EnumPropertyI<TBoolean>
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Adds only constructors to EnumPropertyI&lt;TBoolean&gt;.
        /// </summary>
        public PropertyIBoolean(int hProp) : base(hProp) { }

        public PropertyIBoolean() { }
    }

    //-----------------------------------------------------------------------------
    /// <summary>A string property.</summary>
    public class PropertyS : Property
    //-----------------------------------------------------------------------------
    {
        public PropertyS(int hProp) : base(hProp) { }

        public PropertyS() { }

        /// <summary>
        /// The value is already text, so reading is readS with no conversion.
        /// </summary>
        public string read() { return readS(0); }

        public string read(int index) { return readS(index); }

        /// <summary>
        /// Writes through writeS but returns PropertyS, so chained calls keep the string type.
        /// </summary>
        public PropertyS write(string value) { writeS(value, 0); return this; }

        public PropertyS write(string value, int index) { writeS(value, index); return this; }
    }

    //-----------------------------------------------------------------------------
    /// <summary>A pointer property.</summary>
    public class PropertyPtr : Property
    //-----------------------------------------------------------------------------
    {
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetP")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetP(int hProp, IntPtr* pVal, int index);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_SetP")]
        private static extern TPROPHANDLING_ERROR OBJ_SetP(int hProp, IntPtr val, int index);

        public PropertyPtr(int hProp) : base(hProp) { }

        public PropertyPtr() { }

        /// <summary>
        /// Reads the first pointer.
        /// </summary>
        public IntPtr read() { return read(0); }

        //-----------------------------------------------------------------------------
        public unsafe IntPtr read(int index)
        //-----------------------------------------------------------------------------
        {
            IntPtr val;
            TPROPHANDLING_ERROR result;
            if ((result = OBJ_GetP(hObj_, &val, index)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj_);
            }
            return val;
        }

        public PropertyPtr write(IntPtr value) { return write(value, 0); }

        //-----------------------------------------------------------------------------
        public PropertyPtr write(IntPtr value, int index)
        //-----------------------------------------------------------------------------
        {
            TPROPHANDLING_ERROR result;
            if ((result = OBJ_SetP(hObj_, value, index)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj_);
            }
            return this;
        }
    }
}

using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// A class that represents an enumerated 64-bit signed integer property
    /// </summary>
    /// <include file="../../Doc/ExampleStrings.xdoc" path="//example_string[@name='enum']/*"/>
    public class EnumPropertyI64<T> : Property where T : struct, IConvertible
    //-----------------------------------------------------------------------------
    {

        //-----------------------------------------------------------------------------
        /// <summary>Returns the values from <paramref name="start"/> up to <paramref name="end"/> (exclusive, -1: the last value).</summary>
        public unsafe long[] read(int start, int end)
        //-----------------------------------------------------------------------------
        {
            // The count comes from valuesToRead, so an end of -1 reaches the last value; a count
            // of zero gives an empty array.
            long[] values = new long[valuesToRead(start, end)];
            // Pinning stops the garbage collector from moving the array while the native call
            // writes into it. For an empty array the pinned pointer is null and a length of 0 is
            // passed with it.
            fixed (long* pValues = values)
            {
                TPROPHANDLING_ERROR result;
                // Any result other than PROPHANDLING_NO_ERROR is handed to ExceptionFactory
                // together with the handle of this property.
                if ((result = OBJ_GetI64Array(hObj_, pValues, values.Length, start)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                {
                    ExceptionFactory.raiseException(result, hObj_);
                }
            }
            return values;
        }

        /// <summary>
        /// Converts a raw 64-bit value read from the property into T.
        /// </summary>
        private static T longToT(long i)
        {
            // Convert.ChangeType cannot produce an enum type, so enum types take the Enum.ToObject
            // path, which accepts the long for any underlying type.
            if (typeof(T).IsEnum)
            {
                return (T)Enum.ToObject(typeof(T), i);
            }
            else
            {
                // For numeric T the conversion is overflow-checked. A value that does not fit T,
                // such as 5000000000 for T = int, throws OverflowException.
                return (T)Convert.ChangeType(i, typeof(T));
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Constructor of class EnumPropertyI64
        /// </summary>
        /// <remarks>
        /// This constructor is called automatically when using the property. Never create an instance of this type yourself.
        /// </remarks>
        /// <param name="hProp">handle to a property</param>
        public EnumPropertyI64(int hProp) : base(hProp)
        {}

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Constructor of class EnumPropertyI64
        /// </summary>
        /// <remarks>
        /// This constructor is called automatically when using the property. Never create an instance of this type yourself.
        /// </remarks>
        public EnumPropertyI64() { }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Reads the value of this property.
        /// </summary>
        /// <param name="prop">the property to convert to long</param>
        /// <returns>the value of this property</returns>
        public static implicit operator T( EnumPropertyI64<T> prop)
        //-----------------------------------------------------------------------------
        {
            // Reads index 0. Converting a null property to T throws NullReferenceException.
            return prop.read();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Return the translation dictionary of this property.
        /// </summary>
        /// <remarks>
        /// This function will return the translation dictionary of this property if it contains a translation dictionary. It is recommended to check for the existence of such a dictionary by calling 'hasDict()' prior to calling this function.
        /// </remarks>
        /// <param name="sequence">A list of std::pair<std::string, int64_type> each pair containing the string representation of an element in the range [0;<tt>getTranslationDictSize()</tt>[  at first and its relating numerical value at second</param>
        /// <returns></returns>
        public unsafe EnumPropertyI64<T> getTranslationDict(List<KeyValuePair<string, T>> sequence)
        //-----------------------------------------------------------------------------
        {
            // Starting with the buffer-too-small code makes the loop run at least once.
            TPROPHANDLING_ERROR result = TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL;
            UIntPtr bufSize = (UIntPtr)dictSize;

            // The numeric values land here. Stack memory needs no pinning, and its size stays
            // dictSize across all passes.
            long* pValues = stackalloc long[dictSize];
            // One pointer per entry, each aimed at its own row inside a single byte block.
            byte*[] pvStrings = new byte*[dictSize];
            int stringBufferSize = DEFAULT_STRING_SIZE_LIMIT;
            while (result == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                fixed (byte** p = pvStrings)
                {
                    // A new block is allocated on every pass, so the row pointers are rebuilt
                    // inside this fixed block. Pointers from an earlier pass would point into a
                    // block that is no longer pinned. For example, with 3 entries and rows of 256
                    // bytes the block holds 768 bytes, and the rows begin at offsets 0, 256 and
                    // 512.
                    fixed (byte* stringArray = new byte[stringBufferSize * dictSize])
                    {
                        for (int i = 0; i < dictSize; i++)
                        {
                            pvStrings[i] = stringArray + (i * stringBufferSize);
                        }
                        UIntPtr stringBufSize = (UIntPtr)stringBufferSize;
                        // One native call fills all rows and values at once. If any row is too
                        // short, the whole pass is repeated with larger rows.
                        if ((result = OBJ_GetI64DictEntries(hObj_, p, stringBufSize, pValues, bufSize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
                        {
                            // Each retry makes every row six times longer, e.g. 256, then 1536,
                            // then 9216 bytes, and the whole block grows by the same factor times
                            // dictSize.
                            stringBufferSize *= 6;
                            // Jumps back to the loop test, which still holds because result keeps
                            // the buffer-too-small code.
                            continue;
                        }

                        if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        {
                            ExceptionFactory.raiseException(result, hObj_);
                        }

                        // One char buffer is reused for all entries. UTF-8 never yields more chars
                        // than bytes, so stringBufferSize chars can hold any decoded row.
                        char[] charArray = new char[stringBufferSize];
                        fixed (char* pCharArray = charArray)
                        {
                            for (int i = 0; i < dictSize; i++)
                            {
                                // The whole row is decoded, trailing zero bytes included. new
                                // string(char*) stops at the first '\0', so the zero padding and
                                // any characters left over from a longer earlier entry do not
                                // become part of the string.
                                Encoding.UTF8.GetChars(pvStrings[i], stringBufferSize, pCharArray, stringBufferSize);
                                // Entries are appended in native order, and the list is not
                                // cleared first, so calling twice with the same list doubles its
                                // content.
                                sequence.Add(new KeyValuePair<string, T>(new string(pCharArray), longToT(pValues[i])) );
                            }
                        }
                    }
                }
            }
            // Returns this so calls can be chained.
            return this;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the translation dictionary string of this property.
        /// </summary>
        /// <returns>the translation dictionary string</returns>
        public String getTranslationDictString()
        //-----------------------------------------------------------------------------
        {
            return getTranslationDictString(0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the translation dictionary string of this property at the index specified.
        /// </summary>
        /// <param name="index">specify the index that should be considered</param>
        /// <returns>the translation dictionary string</returns>
        public unsafe String getTranslationDictString(int index)
        //-----------------------------------------------------------------------------
        {
            // The capacity doubles as the buffer size passed to the native call.
            StringBuilder result = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            TPROPHANDLING_ERROR err;
            // A null value pointer asks for the string only. Each too-small result makes the
            // buffer six times larger and repeats the call until any other result comes back.
            for (; (err = OBJ_GetI64DictEntry(hObj_, result, (UIntPtr)result.Capacity, null, index)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL; )
            {
                // the byte buffer provided was not large enough
                result.Capacity *= 6;
            }

            if (err != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(err, hObj_);
            }

            return result.ToString();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the translation dictionary string of this property.
        /// </summary>
        /// <param name="sequence">A list of strings containing the string representation of an element in the range [0;<tt>getTranslationDictSize()</tt>[  at first and its relating numerical value at second</param>
        /// <returns></returns>
        public unsafe EnumPropertyI64<T> getTranslationDictStrings(List<string> sequence)
        //-----------------------------------------------------------------------------
        {
            UIntPtr bufSize = (UIntPtr)dictSize;
            TPROPHANDLING_ERROR result = TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL;
            // Same row layout and sixfold retry as getTranslationDict, but without a value buffer.
            byte*[] pvStrings = new byte*[dictSize];
            int stringBufferSize = DEFAULT_STRING_SIZE_LIMIT;
            while (result == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                fixed (byte** p = pvStrings)
                {
                    fixed (byte* stringArray = new byte[stringBufferSize * dictSize])
                    {
                        for (int i = 0; i < dictSize; i++)
                        {
                            pvStrings[i] = stringArray + (i * stringBufferSize);
                        }
                        UIntPtr stringBufSize = (UIntPtr)stringBufferSize;
                        // A null value pointer asks for the strings only.
                        if ((result = OBJ_GetI64DictEntries(hObj_, p, stringBufSize, null, bufSize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
                        {
                            stringBufferSize *= 6;
                            continue;
                        }

                        if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        {
                            ExceptionFactory.raiseException(result, hObj_);
                        }

                        char[] charArray = new char[stringBufferSize];
                        fixed (char* pCharArray = charArray)
                        {
                            for (int i = 0; i < dictSize; i++)
                            {
                                Encoding.UTF8.GetChars(pvStrings[i], stringBufferSize, pCharArray, stringBufferSize);
                                // Appended without clearing the list; each string ends at the
                                // first '\0' of its decoded row.
                                sequence.Add(new string(pCharArray) );
                            }
                        }
                    }
                }
            }
            return this;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the translation dictionary value of this property.
        /// <remarks>
        ///   The dictionary value is only needed as additional information when using the function getTranslationDict or if the translation dictionary is not a value range, e.g. not continuous.
        /// </remarks>
        /// </summary>
        /// <returns>the translation dictionary value</returns>
        public T getTranslationDictValue()
        //-----------------------------------------------------------------------------
        {
            return getTranslationDictValue(0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the translation dictionary values of this property.
        /// <remarks>
        ///   The dictionary value is only needed as additional information when using the function getTranslationDict or if the translation dictionary is not a value range, e.g. not continuous.
        /// </remarks>
        /// </summary>
        /// <param name="index">specify the index that should be considered</param>
        /// <returns>the translation dictionary value</returns>
        public unsafe T getTranslationDictValue(int index)
        //-----------------------------------------------------------------------------
        {
            long result;
            TPROPHANDLING_ERROR err;
            // A null string buffer of size zero asks for the numeric value only.
            if ((err = OBJ_GetI64DictEntry(hObj_, null, UIntPtr.Zero, &result, index)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(err, hObj_);
            }

            // Goes through longToT, so a value outside the range of a numeric T throws
            // OverflowException.
            return longToT(result);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the list of translation dictionary values for this property.
        /// </summary>
        /// <param name="sequence">A list of longs containing the numerical value of an element in the range [0;<tt>getTranslationDictSize()</tt>[ </param>
        /// <returns></returns>
        public unsafe EnumPropertyI64<T> getTranslationDictValues(List<T> sequence)
        //-----------------------------------------------------------------------------
        {
            TPROPHANDLING_ERROR result = TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL;
            UIntPtr bufSize = (UIntPtr)dictSize;
            // Values only: the string array is null with size 0, and this path makes one call
            // without a retry loop.
            long* pValues = stackalloc long[dictSize];
            UIntPtr stringBufSize = (UIntPtr)0;
            if ((result = OBJ_GetI64DictEntries(hObj_, null, stringBufSize, pValues, bufSize)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj_);
            }
            for (int i = 0; i < dictSize; i++)
            {
                // Appended to whatever the list already holds.
                sequence.Add(longToT(pValues[i]) );
            }

            return this;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Reads the value of this property.
        /// </summary>
        /// <returns>The value of this property</returns>
        public T read()
        //-----------------------------------------------------------------------------
        {
            return read(0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Reads a value of this property at a certain position.
        /// </summary>
        /// <param name="index">Index of the entry in the property to read.</param>
        /// <returns>the value specified</returns>
        public unsafe T read(int index)
        //-----------------------------------------------------------------------------
        {
            long result;
            TPROPHANDLING_ERROR err;
            // Negative indices are passed on unchanged; maxValue, minValue and stepWidth use -1,
            // -2 and -3.
            if ((err = OBJ_GetI64(hObj_, &result, index)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(err, hObj_);
            }

            return longToT(result);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Reads the value(s) of the property. If the property is an array property then all elements of the array are returned.
        /// </summary>
        /// <param name="sequence">A list of int containing the numerical value of an element in the property</param>
        public void read(List<T> sequence)
        //-----------------------------------------------------------------------------
        {
            read(sequence, 0, -1);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Reads the value(s) of the property. If the property is an array property then all elements of the array starting from <paramref name="start"/> until the end of the array are returned.
        /// </summary>
        /// <param name="sequence">A list of int containing the numerical value of an element in the property</param>
        /// <param name="start">start index </param>
        public void read(List<T> sequence, int start)
        //-----------------------------------------------------------------------------
        {
            read(sequence, start, -1);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Reads the value(s) of the property. If the property is an array property then all elements of the array starting from <paramref name="start"/> until the element <paramref name="end"/> are returned.
        /// </summary>
        /// <param name="sequence">A list of int containing the numerical value of an element in the property</param>
        /// <param name="start">start index</param>
        /// <param name="end">stop index</param>
        public void read(List<T> sequence, int start, int end)
        //-----------------------------------------------------------------------------
        {
            // The list is cleared first, so afterwards it holds only the values from this read,
            // unlike the translation dictionary methods, which append.
            sequence.Clear();
            // An end of -1 reads through the last value.
            long[] values = this.read(start, end);
            foreach (long valueLong in values)
            {
                int value = (int)valueLong;
                sequence.Add(longToT(value) );
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Writes a value to this property. 
        /// </summary>
        /// <remarks>
        /// This method supports direct assignment, e.g.
        ///   Component pWidth = new Component(hDev, "Width");
        ///   pWidth = 50;
        /// </remarks>
        /// <param name="value">the value to write</param>
        /// <returns></returns>
        public EnumPropertyI64<T> write(T value)
        //-----------------------------------------------------------------------------
        {
            return this.write(value, 0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Writes a value to this property at a specified position
        /// </summary>
        /// <remarks>
        /// This method can only be applied when the property is a array valued property. <paramref name="index"/> specifies the position inside the array property into which the new value should be written.
        /// </remarks>
        /// <param name="index">position in the property into which the new value should be written </param>
        /// <param name="value">the value to write</param>
        /// <returns></returns>
        public unsafe EnumPropertyI64<T> write(T value, int index)
        //-----------------------------------------------------------------------------
        {
            TPROPHANDLING_ERROR result;
            // A null format provider is enough for integral conversion. For T = ulong, or an enum
            // based on ulong, a value above long.MaxValue throws OverflowException before anything
            // is written.
            if ((result = OBJ_SetI64(hObj_, value.ToInt64(null), index)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj_);
            }

            return this;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Writes a list of values to this property at the beginning of the property
        /// </summary>
        /// <param name="sequence">the list of values to write</param>
        /// <returns></returns>
        public EnumPropertyI64<T> write(List<T> sequence)
        //-----------------------------------------------------------------------------
        {
            return this.write(sequence, 0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Writes a list of values to this property beginning at a specified start position
        /// </summary>
        /// <param name="sequence">the list of values to write</param>
        /// <param name="start">position in the property into which the new list of values should be written </param>
        /// <returns></returns>
        public unsafe EnumPropertyI64<T> write(List<T> sequence, int start)
        //-----------------------------------------------------------------------------
        {
            // All values are converted before the single array write, so a conversion failure
            // happens before this call writes anything to the property.
            long[] values = new long[sequence.Count];
            for (int i = 0; i < sequence.Count; i++)
            {
                values[i] = sequence[i].ToInt64(null);
            }
            // One native call writes the whole list, beginning at start.
            return this.write(values, start);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Writes a list of values to this property at the beginning of the property
        /// </summary>
        /// <param name="values">the list of values to write</param>
        /// <returns></returns>
        public EnumPropertyI64<T> write(long[] values)
        //-----------------------------------------------------------------------------
        {
            return write(values, 0);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Writes a list of values to this property at a specified start position
        /// </summary>
        /// <param name="values">the list of values to write</param>
        /// <param name="start">position in the property into which the new list of values should be written </param>
        /// <returns></returns>
        public unsafe EnumPropertyI64<T> write(long[] values, int start)
        //-----------------------------------------------------------------------------
        {
            TPROPHANDLING_ERROR result;
            // The array stays pinned for the duration of the call; an empty array gives a null
            // pointer with length 0.
            fixed (long* pValues = values)
            {
                if ((result = OBJ_SetI64Array(hObj_, pValues, values.Length, start)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                {
                    ExceptionFactory.raiseException(result, hObj_);
                }
            }
            return this;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the maximum value for this property.
        /// </summary>
        public T maxValue
        //-----------------------------------------------------------------------------
        {
            // Index -1 reads the maximum rather than an array element.
            get { return read(-1); }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the minimum value for this property.
        /// </summary>
        public T minValue
        //-----------------------------------------------------------------------------
        {
            // Index -2 reads the minimum rather than an array element.
            get { return read(-2); }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the step width for this property.
        /// </summary>
        public T stepWidth
        //-----------------------------------------------------------------------------
        {
            // Index -3 reads the step width rather than an array element.
            get { return read(-3); }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the numerical parts of the translation dictionary of this property
        /// </summary>
        public ReadOnlyCollection<T> listOfValidValues
        //-----------------------------------------------------------------------------
        {
            get
            {
                // A new list is built on every access, so each get queries the native dictionary
                // again, and a collection already returned does not see later changes.
                List<T> validValues = new List<T>();
                getTranslationDictValues(validValues);
                return new ReadOnlyCollection<T>(validValues);
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Returns the string parts of the translation dictionary of this property
        /// </summary>
        public ReadOnlyCollection<string> listOfValidStrings
        //-----------------------------------------------------------------------------
        {
            get
            {
                // Built anew on every access, like listOfValidValues.
                List<string> validStrings = new List<string>();
                getTranslationDictStrings(validStrings);
                return new ReadOnlyCollection<string>(validStrings);
            }
        }
    };
} // namespace ellevo.impact.acquire

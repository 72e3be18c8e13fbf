/*
 * Wraps an integer-valued property handle as a typed property of T, which is normally an enum.
 * Reads fetch ints through the OBJ_* calls on hObj_ and convert each one with intToT. Writes turn
 * T into an int with IConvertible.ToInt32 before passing it down. Each native call returns a
 * TPROPHANDLING_ERROR, and any code other than PROPHANDLING_NO_ERROR goes to
 * ExceptionFactory.raiseException together with the handle. The translation-dictionary methods
 * read the property's pairs of display string and integer value, growing their string buffers
 * sixfold whenever the native side reports PROPHANDLING_INPUT_BUFFER_TOO_SMALL. The write methods
 * and the list-filling dictionary methods return this, so calls can be chained.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    public class EnumPropertyI<T> : Property where T : struct, IConvertible
    //-----------------------------------------------------------------------------
    {

        //-----------------------------------------------------------------------------
        public unsafe int[] read(int start, int end)
        //-----------------------------------------------------------------------------
        {
            // The element count comes from valuesToRead for the range. The array is pinned below
            // so the native side can fill it in place, given values.Length and the first element
            // start.
            int[] values = new int[valuesToRead(start, end)];
            fixed (int* pValues = values)
            {
                TPROPHANDLING_ERROR result;
                if ((result = OBJ_GetIArray(hObj_, pValues, values.Length, start)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                {
                    ExceptionFactory.raiseException(result, hObj_);
                }
            }
            return values;
        }

        /// <summary>
        /// Converts a raw int from the native layer into T. For an enum, Enum.ToObject accepts any
        /// int even when no member carries it, so 7 on an enum without a member 7 comes back as
        /// (T)7 instead of failing. For other struct types Convert.ChangeType does the work and can
        /// throw, e.g. OverflowException when T is byte and the value is 300.
        /// </summary>
        private static T intToT(int i)
        {
            if (typeof(T).IsEnum)
            {
                return (T)Enum.ToObject(typeof(T), i);
            }
            else
            {
                return (T)Convert.ChangeType(i, typeof(T));
            }
        }

        //-----------------------------------------------------------------------------
        public EnumPropertyI(int hProp) : base(hProp)
        {}

        //-----------------------------------------------------------------------------
        public EnumPropertyI() { }

        //-----------------------------------------------------------------------------
        public static implicit operator T( EnumPropertyI<T> prop)
        //-----------------------------------------------------------------------------
        {
            // Reads element 0 on every conversion, so each implicit use queries the native
            // property again. Converting a null reference throws NullReferenceException.
            return prop.read();
        }

        //-----------------------------------------------------------------------------
        public unsafe EnumPropertyI<T> getTranslationDict(List<KeyValuePair<string, T>> sequence)
        //-----------------------------------------------------------------------------
        {
            // Starting from the too-small code makes the while loop run at least once.
            TPROPHANDLING_ERROR result = TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL;
            UIntPtr bufSize = (UIntPtr)dictSize;

            // Holds one int per dictionary entry on the stack and is reused across retries, since
            // only the string buffer grows.
            int* pValues = stackalloc int[dictSize];
            byte*[] pvStrings = new byte*[dictSize];
            int stringBufferSize = DEFAULT_STRING_SIZE_LIMIT;
            while (result == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                fixed (byte** p = pvStrings)
                {
                    // A fresh block of stringBufferSize bytes per entry is allocated on each pass,
                    // and every pvStrings slot is pointed at its own stretch. With 3 entries and a
                    // slot size of 64, the slots start at offsets 0, 64 and 128.
                    fixed (byte* stringArray = new byte[stringBufferSize * dictSize])
                    {
                        for (int i = 0; i < dictSize; i++)
                        {
                            pvStrings[i] = stringArray + (i * stringBufferSize);
                        }
                        UIntPtr stringBufSize = (UIntPtr)stringBufferSize;
                        if ((result = OBJ_GetIDictEntries(hObj_, p, stringBufSize, pValues, bufSize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
                        {
                            // Each slot is six times larger on the next try (L, then 6L, then
                            // 36L), and the whole block is rebuilt because the pinned array of the
                            // failed pass is dropped.
                            stringBufferSize *= 6;
                            continue;
                        }

                        if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        {
                            ExceptionFactory.raiseException(result, hObj_);
                        }

                        // One char buffer is reused for every entry. new string(char*) stops at
                        // the first null char, so each key ends at the first zero byte in its slot
                        // and later bytes in the slot are ignored.
                        char[] charArray = new char[stringBufferSize];
                        fixed (char* pCharArray = charArray)
                        {
                            for (int i = 0; i < dictSize; i++)
                            {
                                Encoding.UTF8.GetChars(pvStrings[i], stringBufferSize, pCharArray, stringBufferSize);
                                // Entries are appended in the order the native call returned them.
                                // sequence is not cleared first, so filling the same list twice
                                // yields every pair twice.
                                sequence.Add(new KeyValuePair<string, T>(new string(pCharArray), intToT(pValues[i])) );
                            }
                        }
                    }
                }
            }
            return this;
        }

        //-----------------------------------------------------------------------------
        public String getTranslationDictString()
        //-----------------------------------------------------------------------------
        {
            return getTranslationDictString(0);
        }

        //-----------------------------------------------------------------------------
        public unsafe String getTranslationDictString(int index)
        //-----------------------------------------------------------------------------
        {
            StringBuilder result = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            TPROPHANDLING_ERROR err;
            // The null value pointer asks OBJ_GetIDictEntry for the string of entry index only.
            // The StringBuilder capacity is multiplied by six until the native side stops
            // reporting a too-small buffer.
            for (; (err = OBJ_GetIDictEntry(hObj_, result, (UIntPtr)result.Capacity, null, index)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL; )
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
        public EnumPropertyI<T> getTranslationDictStrings(List<string> sequence)
        //-----------------------------------------------------------------------------
        {
            // Reuses getTranslationDict and keeps only the keys, so their order follows the native
            // dictionary and they are appended to sequence rather than replacing its contents.
            List<KeyValuePair<string, T>> dict = new List<KeyValuePair<string, T>>();
            getTranslationDict(dict);
            foreach (KeyValuePair<string, T> entry in dict)
            {
                sequence.Add(entry.Key);
            }
            return this;
        }

        //-----------------------------------------------------------------------------
        public T getTranslationDictValue()
        //-----------------------------------------------------------------------------
        {
            return getTranslationDictValue(0);
        }

        //-----------------------------------------------------------------------------
        public unsafe T getTranslationDictValue(int index)
        //-----------------------------------------------------------------------------
        {
            int result;
            TPROPHANDLING_ERROR err;
            // A null string buffer of size zero requests only the integer of entry index, so no
            // resize loop is needed.
            if ((err = OBJ_GetIDictEntry(hObj_, null, UIntPtr.Zero, &result, index)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(err, hObj_);
            }

            return intToT(result);
        }

        //-----------------------------------------------------------------------------
        public unsafe EnumPropertyI<T> getTranslationDictValues(List<T> sequence)
        //-----------------------------------------------------------------------------
        {
            TPROPHANDLING_ERROR result = TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL;
            UIntPtr bufSize = (UIntPtr)dictSize;
            int* pValues = stackalloc int[dictSize];
            UIntPtr stringBufSize = (UIntPtr)0;
            // Values alone are fetched in a single call with a null string array and a zero string
            // size. No retry is needed because only the dictSize-long int buffer is filled.
            if ((result = OBJ_GetIDictEntries(hObj_, null, stringBufSize, pValues, bufSize)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj_);
            }
            for (int i = 0; i < dictSize; i++)
            {
                sequence.Add(intToT(pValues[i]) );
            }

            return this;
        }

        //-----------------------------------------------------------------------------
        public T read()
        //-----------------------------------------------------------------------------
        {
            return read(0);
        }

        //-----------------------------------------------------------------------------
        public unsafe T read(int index)
        //-----------------------------------------------------------------------------
        {
            int result;
            TPROPHANDLING_ERROR err;
            // OBJ_GetI writes the int at index into result through its address. A non-zero code is
            // passed on with hObj_ ahead of the conversion.
            if ((err = OBJ_GetI(hObj_, &result, index)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(err, hObj_);
            }

            return intToT(result);
        }

        //-----------------------------------------------------------------------------
        public void read(List<T> sequence)
        //-----------------------------------------------------------------------------
        {
            read(sequence, 0, -1);
        }

        //-----------------------------------------------------------------------------
        public void read(List<T> sequence, int start)
        //-----------------------------------------------------------------------------
        {
            read(sequence, start, -1);
        }

        //-----------------------------------------------------------------------------
        public void read(List<T> sequence, int start, int end)
        //-----------------------------------------------------------------------------
        {
            // Unlike the dictionary fillers, this replaces sequence's contents, so the list is
            // already empty before the native read runs.
            sequence.Clear();
            int[] values = this.read(start, end);
            foreach (int value in values)
            {
                sequence.Add(intToT(value) );
            }
        }

        //-----------------------------------------------------------------------------
        public EnumPropertyI<T> write(T value)
        //-----------------------------------------------------------------------------
        {
            return this.write(value, 0);
        }

        //-----------------------------------------------------------------------------
        public unsafe EnumPropertyI<T> write(T value, int index)
        //-----------------------------------------------------------------------------
        {
            TPROPHANDLING_ERROR result;
            // ToInt32 with a null format provider yields the enum's numeric value. For an enum
            // whose underlying type is wider than int, a value outside int's range throws
            // OverflowException rather than being truncated.
            if ((result = OBJ_SetI(hObj_, value.ToInt32(null), index)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(result, hObj_);
            }

            return this;
        }

        //-----------------------------------------------------------------------------
        public EnumPropertyI<T> write(List<T> sequence)
        //-----------------------------------------------------------------------------
        {
            return this.write(sequence, 0);
        }

        //-----------------------------------------------------------------------------
        public unsafe EnumPropertyI<T> write(List<T> sequence, int start)
        //-----------------------------------------------------------------------------
        {
            // Converts each element in list order, then hands the whole array to write(int[],
            // start) as a single native call.
            int[] values = new int[sequence.Count];
            for (int i = 0; i < sequence.Count; i++)
            {
                values[i] = sequence[i].ToInt32(null);
            }
            return this.write(values, start);
        }

        //-----------------------------------------------------------------------------
        public EnumPropertyI<T> write(int[] values)
        //-----------------------------------------------------------------------------
        {
            return write(values, 0);
        }

        //-----------------------------------------------------------------------------
        public unsafe EnumPropertyI<T> write(int[] values, int start)
        //-----------------------------------------------------------------------------
        {
            TPROPHANDLING_ERROR result;
            // For an empty array, fixed yields a null pointer and a length of 0 is passed. A null
            // array throws NullReferenceException when values.Length is evaluated.
            fixed (int* pValues = values)
            {
                if ((result = OBJ_SetIArray(hObj_, pValues, values.Length, start)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                {
                    ExceptionFactory.raiseException(result, hObj_);
                }
            }
            return this;
        }

        //-----------------------------------------------------------------------------
        public T maxValue
        //-----------------------------------------------------------------------------
        {
            // Negative indices address the property's limits instead of an element: -1 here, -2
            // for minValue and -3 for stepWidth, each converted through intToT like any other
            // value.
            get { return read(-1); }
        }

        //-----------------------------------------------------------------------------
        public T minValue
        //-----------------------------------------------------------------------------
        {
            get { return read(-2); }
        }

        //-----------------------------------------------------------------------------
        public T stepWidth
        //-----------------------------------------------------------------------------
        {
            get { return read(-3); }
        }

        //-----------------------------------------------------------------------------
        public ReadOnlyCollection<T> listOfValidValues
        //-----------------------------------------------------------------------------
        {
            get
            {
                // Builds a new list on every access, so each get repeats the native query and
                // returns a read-only snapshot.
                List<T> validValues = new List<T>();
                getTranslationDictValues(validValues);
                return new ReadOnlyCollection<T>(validValues);
            }
        }

        //-----------------------------------------------------------------------------
        public ReadOnlyCollection<string> listOfValidStrings
        //-----------------------------------------------------------------------------
        {
            get
            {
                // Goes through the full string-and-value fetch of getTranslationDict and discards
                // the values, so it costs as much as reading the whole dictionary.
                List<string> validStrings = new List<string>();
                getTranslationDictStrings(validStrings);
                return new ReadOnlyCollection<string>(validStrings);
            }
        }
    };
} // namespace ellevo.impact.acquire

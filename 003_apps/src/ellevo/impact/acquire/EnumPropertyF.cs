using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace ellevo.impact.acquire
{
    /// <summary>
    /// Floating-point enumerated property. Every native call returns a TPROPHANDLING_ERROR, and any
    /// result other than PROPHANDLING_NO_ERROR is turned into an exception by ExceptionFactory.
    /// </summary>
    public class EnumPropertyF : Property
    {
        #region construction
        public EnumPropertyF( int hProp ) : base( hProp ) { }
        public EnumPropertyF() : base() { }
        #endregion

        /// <summary>
        /// Reads element 0, so the conversion can throw just like read().
        /// </summary>
        public static implicit operator double( EnumPropertyF prop )
        {
            return prop.read();
        }

        #region translation dict
        [DllImport( "mvDeviceManager.dll", CharSet = CharSet.Ansi )]
        private static extern TPROPHANDLING_ERROR OBJ_GetFDictEntry( int hProp, [Out] StringBuilder translationString,
                                                                     UIntPtr translationStringBufSize, int _leaveAtZero_,
                                                                     int index );

        [DllImport( "mvDeviceManager.dll" )]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetFDictEntry( int hProp, int _leaveAtZero_1,
                                                                            int _leaveAtZero_2, double* pValue,
                                                                            int index );

        [DllImport( "mvDeviceManager.dll", CharSet = CharSet.Ansi )]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetFDictEntries( int hProp, byte** pTranslationArray,
                                                                              UIntPtr sizePerTranslationBuf,
                                                                              double* pValArray,
                                                                              UIntPtr arraySizes );

        /**
            \brief Returns the translation dict string value for a given \p index.

            The index parameter defines the translation dict array index of the translation value this method will return but can be left out.
            If it is left out the first translation dict index (0) will be assumed which is the default in most cases.

            This method will throw an exception if the underlying value cannot be converted to a string.

            \sa Int64Property::getValue, Int64Property::hasDict, Int64Property::getTranslationDictString, Int64Property::getTranslationDictValue
        */
        public string getTranslationDictString() { return getTranslationDictString( 0 ); }
        public string getTranslationDictString( int index )
        {
            // Starts at DEFAULT_STRING_SIZE_LIMIT characters and passes the current capacity as
            // the buffer size, so the native side never writes past it.
            StringBuilder sb = new StringBuilder( DEFAULT_STRING_SIZE_LIMIT );
            TPROPHANDLING_ERROR result = OBJ_GetFDictEntry( hObj_, sb, ( UIntPtr )sb.Capacity, 0, index );
            // Retries until the string fits. Capacity grows sixfold each round, so C becomes 6C
            // and then 36C. Any other error ends the loop and is raised below.
            while( result == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL )
            {
                sb.Capacity = sb.Capacity * 6;
                result = OBJ_GetFDictEntry( hObj_, sb, ( UIntPtr )sb.Capacity, 0, index );
            }
            if( result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR )
            {
                ExceptionFactory.raiseException( result, hObj_ );
            }
            return sb.ToString();
        }

        /**
            \brief Returns the translation dict value value for a given \p index but translated into a the underlying values value space.

            The index parameter defines the translation dict array index of the translation value this method will return but can be left out.
            If it is left out the first translation dict index (0) will be assumed which is the default in most cases.

            \sa Int64Property::getValue, Int64Property::hasDict, Int64Property::getTranslationDictValue, Int64Property::getTranslationDictValue
        */
        public double getTranslationDictValue() { return getTranslationDictValue( 0 ); }
        public unsafe double getTranslationDictValue( int index )
        {
            double dblVal;
            // Zero for the string buffer and its size asks only for the numeric entry at index.
            TPROPHANDLING_ERROR result = OBJ_GetFDictEntry( hObj_, 0, 0, &dblVal, index );
            if( result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR )
            {
                ExceptionFactory.raiseException( result, hObj_ );
            }
            return dblVal;
        }

        /**
            \brief Populates the supplied generic List with all available translation dict values the component provides.

            \sa Int64Property::getValues, Int64Property::hasDict, Int64Property::getTranslationDictString
        */
        public unsafe void getTranslationDictValues( List<double> sequence )
        {
            TPROPHANDLING_ERROR result = TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL;
            UIntPtr arraySizes = ( UIntPtr )dictSize;
            // One slot per dictionary entry is allocated on the stack, so the buffer's lifetime
            // ends with this call.
            double* valueArray = stackalloc double[ dictSize ];
            UIntPtr stringListInTotalSize = UIntPtr.Zero;
            // A null string array with a zero size fetches only the values. arraySizes tells the
            // native side how many doubles valueArray can hold.
            result = OBJ_GetFDictEntries( hObj_, null, stringListInTotalSize, valueArray, arraySizes );
            if( result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR )
            {
                ExceptionFactory.raiseException( result, hObj_ );
            }
            // Appends to sequence without clearing it, so existing entries are kept.
            for( int i = 0; i < dictSize; i++ )
            {
                sequence.Add( valueArray[ i ] );
            }
        }
        #endregion

        #region get/set/isValid
        [DllImport( "mvDeviceManager.dll" )]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetF( int hProp, double* pVal, int index );

        [DllImport( "mvDeviceManager.dll" )]
        private static extern TPROPHANDLING_ERROR OBJ_SetF( int hProp, double val, int index );

        /**
            \brief Reads the underlying value.

            Reads the underlying value a return it.
            The second parameter supplied defines an index into an underlying array, in most cases this can be left out and `-1` (request all) or `0` (request first element)
            will be assumed. If the element specified with the \p index parameter is not valid (not available) for the current property an exception will be thrown.
        */
        public double read() { return read( 0 ); }
        /// <summary>
        /// Besides element indices, the negative values -1, -2 and -3 are used by maxValue,
        /// minValue and stepWidth to read the current limits.
        /// </summary>
        public unsafe double read( int index )
        {
            double dblVal;
            // dblVal is only meaningful when the call succeeds; otherwise the exception leaves
            // before it is returned.
            TPROPHANDLING_ERROR result = OBJ_GetF( hObj_, &dblVal, index );
            if( result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR )
            {
                ExceptionFactory.raiseException( result, hObj_ );
            }
            return dblVal;
        }

        /**
            \brief Returns the maximum allowed value for this property at the moment.

            \return Maximum current allowed value.
        */
        public double maxValue { get { return read( -1 ); } }

        /**
            \brief Returns the minimum allowed value for this property at the moment.

            \return Minimum current allowed value.
        */
        public double minValue { get { return read( -2 ); } }

        /**
            \brief Returns the step width of this numeric property object.

            \return Step Width.
        */
        public double stepWidth { get { return read( -3 ); } }

        /**
            \brief Returns all available values of this property.

            \param[in] sequence A generic List of double where the values will be stored in.
        */
        public void read( List<double> sequence ) { read( sequence, 0, -1 ); }
        /// <summary>
        /// An end of -1 is passed through to valuesToRead as the end of the requested range.
        /// </summary>
        public void read( List<double> sequence, int start ) { read( sequence, start, -1 ); }
        /**
            \brief Returns the available values of this property that have been specified by \p start and \p end.

            If the index of one of this parameters is not legal (not available) for this property the whole operation will throw an exception.

            \param[in] sequence A generic List of double where the values will be stored in.
            \param[in] start Start index of the index range to request.
            \param[in] end End index of the index range to request.
        */
        public void read( List<double> sequence, int start, int end )
        {
            // The list is cleared before reading, so if the read throws, sequence is left empty
            // rather than holding old values.
            sequence.Clear();
            double[] valsArray = read( start, end );
            sequence.AddRange( valsArray );
        }

        /**
            \brief Returns the available values of this property that have been specified by \p start and \p end.

            If the index of one of this parameters is not legal (not available) for this property the whole operation will throw an exception.

            \return Array of double with the requested values of this property.
        */
        public unsafe double[] read( int start, int end )
        {
            // The array size comes from valuesToRead, and the same count is passed to the native
            // call so it writes exactly num doubles.
            int num = valuesToRead( start, end );
            double[] arr = new double[ num ];
            // Pinning keeps arr from moving while the native side writes into it. pDouble is only
            // valid inside this block.
            fixed( double* pDouble = arr )
            {
                // start is the first element index; the native call fills num consecutive elements
                // from there.
                TPROPHANDLING_ERROR result = OBJ_GetFArray( hObj_, pDouble, num, start );
                if( result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR )
                {
                    ExceptionFactory.raiseException( result, hObj_ );
                }
            }
            return arr;
        }
        [DllImport( "mvDeviceManager.dll" )]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetFArray( int hProp, double* pVal, int valCount, int index );

        [DllImport( "mvDeviceManager.dll" )]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_SetFArray( int hProp, double* pVal, int valCount, int index );

        /**
            \brief Tries to write the supplied \p value to the underlying value of the object.

            \param[in] value The value to write to the object.

            \return Newly modified `this` object reference
            \sa isValid
        */
        public EnumPropertyF write( double value ) { return write( value, 0 ); }
        /**
            \brief Tries to write the supplied \p value to the underlying value at position \p index of the object.

            If the index is not valid for this property (not available) an exception will be thrown.

            \param[in] value The value to write to the object.
            \param[in] index The index of the value inside the underlying value space.

            \return Newly modified `this` object reference
            \sa isValid
        */
        public EnumPropertyF write( double value, int index )
        {
            // index selects the element to set. An unavailable index fails here and is raised as
            // an exception.
            TPROPHANDLING_ERROR result = OBJ_SetF( hObj_, value, index );
            if( result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR )
            {
                // The attempted value is passed along so the exception can report what was
                // rejected.
                ExceptionFactory.raiseException( result, hObj_, value.ToString() );
            }
            // Returns this so writes can be chained.
            return this;
        }

        /**
            \brief Tries to write the sequence of double to the underlying value of the object.

            The generic List must have exactly the same size as the underlying value space.

            \param[in] sequence A List of double which will be written to the object.

            \return Newly modified `this` object reference
            \sa isValid
        */
        public EnumPropertyF write( List<double> sequence ) { return write( sequence, 0 ); }
        /**
            \brief Tries to write the sequence of double to the underlying value of the object at position \p start.

            The generic List must have exactly the same size as the underlying value space.
            Setting the \p start parameter other than `0` will result in an offset inside the underlying array.

            \param[in] sequence A List of double which will be written to the object.
            \param[in] start The first index of the value inside the underlying value space.

            \return Newly modified `this` object reference
            \sa isValid
        */
        public EnumPropertyF write( List<double> sequence, int start ) { return write( sequence.ToArray(), start ); }

        /**
            \brief Tries to write the array of double values to the underlying value of the object.

            The array must have exactly the same size as the underlying value space.

            \param[in] values The array of double to write to the object.
            \sa isValid
        */
        public void write( double[] values ) { write( values, 0 ); }
        /**
            \brief Tries to write the array of double values to the underlying value of the object at position \p start.

            The array must have exactly the same size as the underlying value space.
            Setting the \p start parameter other than `0` will result in an offset inside the underlying array.

            \param[in] values An array of double which will be written to the object.
            \param[in] start The first index of the value inside the underlying value space.

            \return Newly modified `this` object reference
            \sa isValid
        */
        public unsafe EnumPropertyF write( double[] values, int start )
        {
            // The array is pinned for the duration of the native write; its length becomes the
            // element count.
            fixed( double* pDouble = values )
            {
                // start offsets into the property's value array, and values.Length elements are
                // written from there.
                TPROPHANDLING_ERROR result = OBJ_SetFArray( hObj_, pDouble, values.Length, start );
                if( result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR )
                {
                    ExceptionFactory.raiseException( result, hObj_, values.ToString() );
                }
            }
            // Only reached when the native write reported no error.
            return this;
        }
        #endregion
    }
}

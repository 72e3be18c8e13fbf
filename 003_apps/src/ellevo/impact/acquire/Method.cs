using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Text;


namespace ellevo.impact.acquire
{
    /// <summary>
    /// <p class="title">A driver feature that exists in the form of a function call.</p>
    /// Some components can be seen as functions. Parameters passed to those are represented as
    /// properties of the corresponding component and the value returned will be a so called 'result'
    /// which also can be accessed in the form of a property. In order to use such a function you must
    /// at least pass the name of the 'method' that should be called and the values to the properties
    /// the method expects to receive. In order to query the result the property returned by
    /// <a class="el" href="struct_Only_mvDeviceManager.html#structOnly__mvDeviceManager_1SS_215">Method.getResultList</a>
    /// is used for this purpose
    /// @b Example:
    /// @code
    /// // first write some property values into methods known to accept these
    /// int currentBalckLevel = -1;
    /// int devHandle = -1;
    /// DMR_Open( "MY_DEVICE_SERIAL", null, out devHandle );
    /// Property brightness( "Brightness", -1, devHandle );
    /// if( brightness.isValid )
    /// {
    ///    brightness.write( 10 ); // assuming this method expects to receive a value
    /// }
    /// Method callRead( "Read", -1, devHandle );
    /// if( callRead.isValid ) // 'isValid' tells you if a feature with the name given has been found on the device
    /// {
    ///    if( callRead.call() == (int)TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR ) // 'execute' will return a value != PROPHANDLING_NO_ERROR if the call failed
    ///    {
    ///        Property src( "CurrentBlackLevel", callRead.getResultList() );
    ///        if( src.isValid && src.read( ref currentBalckLevel ) == Property.TPROPERTYREAD_ERROR.PROPERTYREAD_NO_ERROR )
    ///        {
    ///            System.Console.WriteLine("Result was: " + currentBalckLevel);>
    ///        }
    ///    }
    /// }
    /// @endcode
    /// </summary>
    public class Method : Component
    {
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Creates a <a class="el" href="classmv_1_1impact_1_1acquire_1_1Method.html">Method</a> object</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        public Method(int hMeth)
            : base(hMeth)
        {
            // A handle that is not a method is reported through ExceptionFactory with
            // PROPHANDLING_NOT_A_METHOD.
            if (!isMeth)
            {
                ExceptionFactory.raiseException(TPROPHANDLING_ERROR.PROPHANDLING_NOT_A_METHOD, hMeth);
            }
        }

        /// <summary>
        /// <p class="title">Creates an unlinked <a class="el" href="classmv_1_1impact_1_1acquire_1_1Method.html">Method</a> object</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        public Method()
        { }

        //-----------------------------------------------------------------------------
        static Boolean isCharacterInStringList(String c, List<String> strings)
        {
            // Each delimiter is a one character string, so Contains here tests whether that
            // character appears anywhere in any parameter. An empty list gives false.
            foreach (var s in strings)
            {
                if (s.Contains(c))
                {
                    return true;
                }
            }
            return false;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Executes this method call.</p>
        /// <p class="details">This function tries to automatically determine the delimiter used
        /// to separate the parameters passed to the method call.Possible matches are:
        /// <ol class="detailed_list">
        /// <li>(space)</li>
        /// <li>$</li>
        /// <li>%</li>
        /// <li>&amp;</li>
        /// <li>!</li>
        /// <li>?</li>
        /// <li>=</li>
        /// <li>*</li>
        /// <li>#</li>
        /// <li>:</li>
        /// <li>;</li>
        /// <li>(</li>
        /// <li>)</li>
        /// </ol>
        /// The first entry not yet (after starting to copy the parameter list into a temporary buffer) occurring
        /// in the string passed will define the delimiter used for this parameter.
        /// @b Example:
        /// @code
        /// List parameterList = new List();
        /// parameterList.Add("A");
        /// parameterList.Add("B");
        /// parameterList.Add("C");
        /// // will result in "A B C" (single space)
        /// @endcode
        /// </p>
        /// </summary>
        ///
        /// <returns>
        /// If the execution of the driver method has been successful the return value will
        ///be equal to <a class="el" href="group__PropHandling.html#ga9d1a81479e70d228c2372b8dfa6c2aedae79e54e7dfb149368fcde26732202c2c">TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR</a>.
        ///Otherwise the return value will specify the error code(e.g. <a class="el" href="group__PropHandling.html#ga9d1a81479e70d228c2372b8dfa6c2ae45860dcb5ea6e6535de4760e039c0883e">TPROPHANDLING_ERROR.PROPHANDLING_ACCESS_DENIED</a>
        ///if the method could not be executed in the current state of the device due to access restrictions).
        /// </returns>
        ///
        /// <exception cref="EInvalidData">EInvalidData Invalid/corrupt xml-data has been supplied.</p>
        /// <p class="exception">EInvalidObject If the current object is invalid or read-only (for write access).</p>
        /// <p class="exception">EInvalidObjectHandle If the current object handle is invalid.</p>
        /// <p class="exception">EInvalidParameterList A parameter list defining the parameters of the method call could not be analysed.</p>
        ///
        /// <param name="callParams">
        ///   <p style="margin-bottom:3px">
        ///    [in, optional] A list of strings defining the parameters of the method call.
        ///   </p>
        /// </param>
        public int call(List<String> callParams)
        {
            // The order is the priority: the first character that appears in no parameter becomes
            // the delimiter.
            String[] delimiterCharacters = { " ", "$", "%", "&", "!", "?", "=", "*", "#", ":", ";", "(", ")" };

            // A null list throws NullReferenceException here.
            int size = callParams.Count;
            //if the list only contains one entry we don't have to check for any delimiter.
            if (size == 0)
            {
                // An empty list becomes a call with a null parameter string and a null delimiter.
                return call();
            }
            else if (size == 1)
            {
                // A single parameter is passed unchanged, with a space as delimiter, exactly as
                // call(String) does.
                return call(callParams[0]);
            }
            else
            {
                // For example, "a b" and "c" contain a space but no "$", so the call becomes "a
                // b$c" with delimiter "$".
                foreach (String delim in delimiterCharacters)
                {
                    if (!isCharacterInStringList(delim, callParams))
                    {
                        // DEFAULT_STRING_SIZE_LIMIT is only the initial capacity; the builder
                        // grows for longer lists.
                        StringBuilder delimitedParamString = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
                        // don't want to add the delimiter to the list's end
                        for (int ii = 0; ii < callParams.Count; ii++)
                        {
                            if (delimitedParamString.Length != 0)
                            {
                                delimitedParamString.Append(delim);
                            }
                            delimitedParamString.Append(callParams[ii]);
                        }
                        // The chosen delimiter is sent along with the joined string.
                        return call(delimitedParamString.ToString(), delim);
                    }
                }
                // Reached only when every one of the thirteen characters occurs in at least one
                // parameter.
                throw new EInvalidParameterList("A valid parameter delimiter could not be determined from the internal list('" + String.Join("", delimiterCharacters) + "'). At least one occurrence of each of these characters has been detected in parameter list passed to this function");
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Executes this method call.</p>
        /// </summary>
        ///
        /// <returns>
        /// If the execution of the driver method has been successful the return value will
        ///be equal to <a class="el" href="group__PropHandling.html#ga9d1a81479e70d228c2372b8dfa6c2aedae79e54e7dfb149368fcde26732202c2c">TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR</a>.
        ///Otherwise the return value will specify the error code(e.g. <a class="el" href="group__PropHandling.html#ga9d1a81479e70d228c2372b8dfa6c2ae45860dcb5ea6e6535de4760e039c0883e">TPROPHANDLING_ERROR.PROPHANDLING_ACCESS_DENIED</a>
        ///if the method could not be executed in the current state of the device due to access restrictions).
        /// </returns>
        ///
        /// <exception cref="EInvalidData">EInvalidData Invalid/corrupt xml-data has been supplied.</p>
        /// <p class="exception">EInvalidObject If the current object is invalid or read-only (for write access).</p>
        /// <p class="exception">EInvalidObjectHandle If the current object handle is invalid.</p>
        public int call()
        {
            return call(null, null);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Executes this method call.</p>
        /// </summary>
        ///
        /// <returns>
        /// If the execution of the driver method has been successful the return value will
        ///be equal to <a class="el" href="group__PropHandling.html#ga9d1a81479e70d228c2372b8dfa6c2aedae79e54e7dfb149368fcde26732202c2c">TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR</a>.
        ///Otherwise the return value will specify the error code(e.g. <a class="el" href="group__PropHandling.html#ga9d1a81479e70d228c2372b8dfa6c2ae45860dcb5ea6e6535de4760e039c0883e">TPROPHANDLING_ERROR.PROPHANDLING_ACCESS_DENIED</a>
        ///if the method could not be executed in the current state of the device due to access restrictions).
        /// </returns>
        ///
        /// <exception cref="EInvalidData">EInvalidData Invalid/corrupt xml-data has been supplied.</p>
        /// <p class="exception">EInvalidObject If the current object is invalid or read-only (for write access).</p>
        /// <p class="exception">EInvalidObjectHandle If the current object handle is invalid.</p>
        ///
        /// <param name="callParams">
        ///   <p style="margin-bottom:3px">
        ///    [in, optional] A string defining the parameters of the method call. Parameters must be separated by a blank
        ///   </p>
        /// </param>
        public int call(String callParams)
        {
            return call(callParams, " ");
        }

        /// <summary>
        /// Bound to the same native entry point as OBJ_Execute below, but with raw character
        /// pointers instead of marshalled strings.
        /// </summary>
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_Execute")]
        static extern unsafe TPROPHANDLING_ERROR OBJ_ExecuteVoid(int hMeth, char* callParams, char* delimiter, int* pResult);

        /// <summary>
        /// The runtime marshals the strings, and null strings pass as null pointers.
        /// </summary>
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_Execute")]
        static extern unsafe TPROPHANDLING_ERROR OBJ_Execute(int hMeth, String callParams, String delimiter, int* pResult);

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Executes this method call.</p>
        /// </summary>
        ///
        /// <returns>
        /// If the execution of the driver method has been successful the return value will
        ///be equal to <a class="el" href="group__PropHandling.html#ga9d1a81479e70d228c2372b8dfa6c2aedae79e54e7dfb149368fcde26732202c2c">TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR</a>.
        ///Otherwise the return value will specify the error code(e.g. <a class="el" href="group__PropHandling.html#ga9d1a81479e70d228c2372b8dfa6c2ae45860dcb5ea6e6535de4760e039c0883e">TPROPHANDLING_ERROR.PROPHANDLING_ACCESS_DENIED</a>
        ///if the method could not be executed in the current state of the device due to access restrictions).
        /// </returns>
        ///
        /// <exception cref="EInvalidData">EInvalidData Invalid/corrupt xml-data has been supplied.</p>
        /// <p class="exception">EInvalidObject If the current object is invalid or read-only (for write access).</p>
        /// <p class="exception">EInvalidObjectHandle If the current object handle is invalid.</p>
        ///
        /// <param name="callParams">
        ///   <p style="margin-bottom:3px">
        ///    [in, optional] A string defining the parameters of the method call or null if no parameters are required.
        ///   </p>
        /// </param>
        /// <param name="delimiter">
        ///   <p style="margin-bottom:3px">
        ///    [in] The delimiter to be used to separate the parameters corresponding to this call.
        ///   </p>
        /// </param>
        public unsafe int call(String callParams, String delimiter)
        {
            int result;
            TPROPHANDLING_ERROR error;
            // Any error code other than PROPHANDLING_NO_ERROR goes to ExceptionFactory. The int
            // returned is the result value written by OBJ_Execute, not the error code.
            if ((error = OBJ_Execute(hObj_, callParams, delimiter, &result)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
            {
                ExceptionFactory.raiseException(error, hObj_);
            }
            return result;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return the method's parameter list.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <value>
        /// A string defining a method's parameter list.
        /// </value>
        public String paramList
        {
            // Queried anew on every access; nothing is cached.
            get { return StringQueryExtension.getStr(TStringQuery.methParamString, hObj_); }
        }
    }
}

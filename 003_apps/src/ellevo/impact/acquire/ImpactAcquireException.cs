using System;
using System.Runtime.InteropServices;

namespace ellevo.impact.acquire
{

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Base class for all managed exceptions
    /// </summary>
    public class ImpactAcquireException : Exception
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// Native lookup in mvDeviceManager that maps an integer error code to a text. The returned
        /// pointer is only read here and never released by this class.
        /// </summary>
        [DllImport("mvDeviceManager", EntryPoint="DMR_ErrorCodeToString")]
        private static extern IntPtr DMR_ErrorCodeToString(int errorCode);

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Constructor of base exception class. Typically derived exceptions are called.
        /// </summary>
        /// <param name="errorString">the error string</param>
        /// <param name="errorCode">the integer error code</param>
        public ImpactAcquireException(string errorString, int errorCode) : base(errorString)
        //-----------------------------------------------------------------------------
        {
            this.errorCode_ = errorCode;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Query a string identifying an error code and rendering it human readable)
        /// </summary>
        /// <param name="errorCode">the error code to query</param>
        /// <returns>the error code as string</returns>
        public static String getErrorCodeAsString(int errorCode)
        //-----------------------------------------------------------------------------
        {
            // Marshal.PtrToStringAnsi copies the native characters into a new managed string. If
            // the native call returns IntPtr.Zero, this method returns null.
            return Marshal.PtrToStringAnsi(DMR_ErrorCodeToString(errorCode));
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Query a string identifying an device manager error code and rendering it human readable)
        /// </summary>
        /// <param name="errorCode">the error code to query</param>
        /// <returns>the error code as string</returns>
        public static String getErrorCodeAsString(TDMR_ERROR errorCode)
        //-----------------------------------------------------------------------------
        {
            return Marshal.PtrToStringAnsi(DMR_ErrorCodeToString((int)errorCode));
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Query a string identifying a properties handling error code and rendering it human readable)
        /// </summary>
        /// <param name="errorCode">the error code to query</param>
        /// <returns>the error code as string</returns>
        public static String getErrorCodeAsString(TPROPHANDLING_ERROR errorCode)
        //-----------------------------------------------------------------------------
        {
            // Both enum overloads cast to int and use the same native function as the int
            // overload. The function is never told which enum the value came from.
            return Marshal.PtrToStringAnsi(DMR_ErrorCodeToString((int)errorCode));
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Get the error string of the exception
        /// </summary>
        public String errorString
        //-----------------------------------------------------------------------------
        {
            // This is Exception.Message, so it holds the errorString passed to the constructor.
            get { return this.Message; }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Get the error code of the exception
        /// </summary>
        public int errorCode
        //-----------------------------------------------------------------------------
        {
            get { return this.errorCode_; }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// Get the error code of the exception as string
        /// </summary>
        public String errorCodeAsString
        //-----------------------------------------------------------------------------
        {
            // Calls into the native library on every read, because the text is not cached in the
            // exception.
            get { return Marshal.PtrToStringAnsi(DMR_ErrorCodeToString(this.errorCode_)); }
        }

        private readonly int errorCode_; // this is readonly and can only be modified by the constructor
    };

    //-----------------------------------------------------------------------------
    /// <summary>
    /// Devicemanager Exception
    /// <remarks>base class for all devicemanager exceptions</remarks>
    /// </summary>
    public class EDeviceManager : ImpactAcquireException
    //-----------------------------------------------------------------------------
    {
        /// <summary>
        /// The TDMR_ERROR value is stored as int, so errorCode returns an int and callers must cast
        /// it back to compare with TDMR_ERROR members.
        /// </summary>
        public EDeviceManager(string errorString, TDMR_ERROR errorCode) : base(errorString, (int)errorCode)
        {
        }
    }
} // namespace ellevo.impact.acquire

using System.Linq;
using System.Runtime.CompilerServices;

namespace ellevo.impact.acquire
{
    //=============================================================================
    //================= welbeRo::acquire::CameraSettingsBlueLYNX ===================
    //=============================================================================
    /// <summary>
    /// \brief Includes settings used by the driver to determine how to configure frame
    /// grabbers and cameras.
    /// </summary>
    /// <remarks>
    /// <para>
    /// This is especially useful when working with device specific interfaces (<see cref="Device.interfaceLayout"/>) and/or
    /// drivers. These drivers use the settings from an object of this class to determine the modus operandi to use when
    /// parameterizing e.g. a camera. Although recommended the usage of this interface is not always necessary as factory default settings are
    /// also available as configuration files in the driver specific resource directory for camera drivers that depend on the
    /// object of this class (<see cref="Statistics.driverDir"/>) and can be selected from the appropriate drop-down box in the
    /// <b>Device Configuration Dialog</b>.
    /// </para>
    /// <para>
    /// To create a valid and useable <c>welbeRo::acquire::CameraSettingsBlueLYNX</c> object for a device, write e.g. the following code:
    /// \code
    /// Device* pDev = ...;
    /// // do some other stuff first
    /// 
    /// // create a settings interface to parameterize BlueLYNX devices
    /// CameraSettingsBlueLYNX camSetBlueLYNX( pDev );
    /// 
    /// // do some other stuff
    /// \endcode
    /// </para>
    /// </remarks>
    public sealed class CameraSettingsBlueLYNX : CameraSettingsBase
    {
        //-----------------------------------------------------------------------------
        public CameraSettingsBlueLYNX( Device device ) : this( device, "Base" ) {}
        
        /// <summary>
        /// These fields are readonly and created by their initializers, so each instance already
        /// exists when the constructor binds it. Replacing a field later would leave it unbound.
        /// </summary>
        public readonly EnumPropertyI<TAutoOffsetCalibration> offsetAutoCalibration = new EnumPropertyI<TAutoOffsetCalibration>();
        public readonly PropertyI lineDelay_clk = new PropertyI();
        public readonly EnumPropertyI<TBlueLYNXCameraFlashMode> flashMode = new EnumPropertyI<TBlueLYNXCameraFlashMode>();
        public readonly PropertyI flashOutputMask = new PropertyI();
        public readonly EnumPropertyI<TBlueLYNXCameraDataClipMode> dataClipMode = new EnumPropertyI<TBlueLYNXCameraDataClipMode>();
        public readonly PropertyI preFlashMode = new PropertyI();
        public readonly PropertyI flashTime_lines = new PropertyI();
        public readonly PropertyI preExposeErase = new PropertyI();
        public readonly PropertyI inputThreshold_mV = new PropertyI();
        
        //=============================================================================
        //================= implementation CameraSettingsBlueLYNX ===============
        //=============================================================================
        public CameraSettingsBlueLYNX( Device device, string settingName ) : base( device, settingName )
        //-----------------------------------------------------------------------------
        {
            // The locator is built on hObj_, which the base constructor sets for the setting named
            // by settingName. So every property below binds inside that setting ("Base" when the
            // one-argument constructor is used).
            ComponentLocator locator = new ComponentLocator( hObj_ );
            // Each string must match the driver's property name exactly, including case and
            // suffix. The field passed in is the object the binding attaches to, so a field and
            // its name must stay paired.
            locator.bindComponent( offsetAutoCalibration, "OffsetAutoCalibration" );
            locator.bindComponent( lineDelay_clk, "LineDelay_clk" );
            locator.bindComponent( flashMode, "FlashMode" );
            locator.bindComponent( flashOutputMask, "FlashOutputMask" );
            locator.bindComponent( dataClipMode, "DataClipMode" );
            locator.bindComponent( preFlashMode, "PreFlashMode" );
            locator.bindComponent( flashTime_lines, "FlashTime_lines" );
            locator.bindComponent( preExposeErase, "PreExposeErase" );
            locator.bindComponent( inputThreshold_mV, "InputThreshold_mV" );
            
        }
    } // class CameraSettingsBlueLYNX
    //-----------------------------------------------

    //-----------------------------------------------
    /// \brief Defines the BlueLYNX flash output mode
    public enum TBlueLYNXCameraFlashMode
    {
            /// <summary>
            /// Off is fixed at 0 and the members after it count up, giving On = 1 and Software = 2.
            /// Inserting or reordering members shifts those values.
            /// </summary>
            blcfmOff=0,
            blcfmOn,
            blcfmSoftware,
    };
    //-----------------------------------------------
    /// \brief Defines whether BlueLYNX data clipping mode is on or off
    public enum TBlueLYNXCameraDataClipMode
    {
            /// <summary>
            /// Off is 0 and On is 1; a new member inserted before On would shift On's value.
            /// </summary>
            blcdcmOff=0,
            blcdcmOn,
    };

} // namespace ellevo.impact.acquire

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Text;

namespace ellevo.impact.acquire {
    //-----------------------------------------------------------------------------
    // begin of file - header/interface section
    //-----------------------------------------------------------------------------
    /// <summary>
    /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span>
    /// Brief description not available... - <font color="#CCFFCC"><span class="OpenAPIGeneratorBriefHighLightText">future extension or internal use only</span></font>
    /// </p>
    /// <p>Class that encapsulates several <a href="CameraSettingsBlueFOX.html#3.7.0.0">CameraSettingsBlueFOX</a> functions in a separate object</p>
    /// <p>Class that encapsulates several <a href="CameraSettingsBlueFOX.html#3.7.0.0">CameraSettingsBlueFOX</a> functions in a separate object and is class that encapsulates the device specific HDR settings.</p>
    /// </summary>
    public sealed class CameraSettingsBlueFOX : CameraSettingsBlueDevice
    {
        // generic properties
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Selects an offset auto calibration mode.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TAutoOffsetCalibration> offsetAutoCalibration = new EnumPropertyI<TAutoOffsetCalibration>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Offset black level in percent.</font></p>
        /// </summary>
        public readonly PropertyI offsetBlackLevel_pc = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Offset correction in percent.</font></p>
        /// </summary>
        public readonly PropertyF offsetCorrection_pc = new PropertyF();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">(Read-Only) Offset black level in percent.</font></p>
        /// </summary>
        public readonly PropertyI offsetAutoBlackLevel = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Selects an auto offset black level mode with different speed.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TBlueFOXOffsetAutoBlackSpeed> offsetAutoBlackSpeed = new EnumPropertyI<TBlueFOXOffsetAutoBlackSpeed>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Blind zone between two consecutive lines.</font></p>
        /// </summary>
        public readonly PropertyI lineDelay_clk = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Device specific advanced options.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TDeviceAdvancedOptions> advancedOptions = new EnumPropertyI<TDeviceAdvancedOptions>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Delay from the end of the expose process to the start of the flash output.</font></p>
        /// </summary>
        public readonly PropertyI flashToExposeDelay_us = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Start of integration, when flash begins to glow.</font></p>
        /// </summary>
        public readonly PropertyI exposeToFlashDelay_us = new PropertyI();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Set the input or output signal and its trigger edge to define how your component controls flash.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraFlashMode> flashMode = new EnumPropertyI<TCameraFlashMode>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Flash mode.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraFlashType> flashType = new EnumPropertyI<TCameraFlashType>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Selects the shutter mode of the camera.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraShutterMode> shutterMode = new EnumPropertyI<TCameraShutterMode>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Defines the working mode of the camera's input.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TCameraTriggerSource> triggerSource = new EnumPropertyI<TCameraTriggerSource>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Defines the sensor timing mode of the camera.</font></p>
        /// </summary>
        public readonly EnumPropertyI<TBlueFOXSensorTiming> sensorTimingMode = new EnumPropertyI<TBlueFOXSensorTiming>();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Invert the image horizontally by mirroring the pixels.</font></p>
        /// </summary>
        public readonly PropertyIBoolean reverseX = new PropertyIBoolean();
        /// <summary>
        /// <p class="OpenAPIGeneratorBrief"><span class='OpenAPIGeneratorBriefHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p><font color="#FF8000">Invert the image vertically by mirroring the pixels.</font></p>
        /// </summary>
        public readonly PropertyIBoolean reverseY = new PropertyIBoolean();

        /// <summary>
        /// Uses the "Base" setting, as the one-argument ImageDestination constructor does.
        /// </summary>
        public CameraSettingsBlueFOX(Device device) : this(device, "Base")
        {
        }

        /// <summary>
        /// The base constructor runs first and sets hObj_ to the list for the given setting. All
        /// bindings below and the HDRControl depend on that handle already being set.
        /// </summary>
        public CameraSettingsBlueFOX(Device device, String settingName) : base(device, settingName)
        {
            // A plain ComponentLocator rooted at hObj_, so each name below is resolved relative to
            // that list.
            ComponentLocator locator = new ComponentLocator(hObj_);
            // common properties
            locator.bindComponent(this.offsetAutoCalibration, "OffsetAutoCalibration");
            locator.bindComponent(this.offsetBlackLevel_pc, "OffsetBlackLevel_pc");
            locator.bindComponent(this.offsetCorrection_pc, "OffsetCorrection_pc");
            locator.bindComponent(this.offsetAutoBlackLevel, "OffsetAutoBlackLevel");
            locator.bindComponent(this.offsetAutoBlackSpeed, "OffsetAutoBlackSpeed");
            locator.bindComponent(this.lineDelay_clk, "LineDelay_clk");
            locator.bindComponent(this.advancedOptions, "AdvancedOptions");
            locator.bindComponent(this.flashToExposeDelay_us, "FlashToExposeDelay_us");
            locator.bindComponent(this.exposeToFlashDelay_us, "ExposeToFlashDelay_us");
            locator.bindComponent(this.flashMode, "FlashMode");
            locator.bindComponent(this.flashType, "FlashType");
            locator.bindComponent(this.shutterMode, "ShutterMode");
            locator.bindComponent(this.triggerSource, "TriggerSource");
            locator.bindComponent(this.sensorTimingMode, "SensorTimingMode");
            locator.bindComponent(this.reverseX, "ReverseX");
            locator.bindComponent(this.reverseY, "ReverseY");

            // Created once, after the property bindings, from the same handle. getHDRControl hands
            // out this instance on every call.
            HDRControl_ = new HDRControl(hObj_);
        }

        /// <summary>
        /// <p class="DriverAPIBrief"><span class='DriverAPIHighLightText'>[<font color="#FF4000">C#</font>/<font color="#FF8000">VB.net</font>]</span>
        /// Provides access to device specific HDR settings in an object that facilitates handling.</p>
        /// <p>This function can be used to optain control over device specific HDR settings in an object that facilitates the handling of these settings. For further information and code examples, please
        /// see the &quot;HDR_UserData&quot; example.</p>
        /// </summary>
        /// <returns>
        /// <p>An object, which lets you control device specific HDR settings for the selected device.</p>
        /// </returns>
        /// <since>
        /// <p class="versionlabel"><span class="version">introduced with: </span><span class="version-content">welbeRo Acquire 2.16.1</span></p>
        /// </since>
        public HDRControl getHDRControl()
        {
            // Always the object built in the constructor, so every caller shares one instance.
            return HDRControl_;
        }

        /// <summary>
        /// readonly, so the HDR object cannot be replaced after construction.
        /// </summary>
        private readonly HDRControl HDRControl_;
    }

    /// <summary>
    /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
    /// <p>
    /// A generic class, that servers as a base for other classes, that model specific
    /// components.
    /// </p>
    /// <p>
    /// <div class="versionRemark">
    /// <p class="versionlabel"><span class="version">introduced with: </span><span class="version-content">3.0.0.0</span></p></div>
    /// </p>
    /// </summary>
    public class Component : ComponentAccess
    {
        // the default size for a string buffer
        internal const int DEFAULT_STRING_SIZE_LIMIT = 8192;
        // the factor used to extend a string buffer that was too small
        internal const int BUFFER_INCREMENT_FACTOR = 6;

        /// <summary>
        /// Every entry point below reports its outcome as a TPROPHANDLING_ERROR and returns data
        /// through pointer or StringBuilder arguments. Callers compare the code with
        /// PROPHANDLING_NO_ERROR.
        /// </summary>
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetNextSibling")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetNextSibling(int hObj, int* pNextSibling);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetFirstSibling")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetFirstSibling(int hObj, int* pFirstSibling);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetLastSibling")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetLastSibling(int hObj, int* pLastSibling);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetFirstChild")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetFirstChild(int hObj, int* pFirstChild);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetParent")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetParent(int hObj, int* pParent);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_CheckHandle")]
        private static extern TPROPHANDLING_ERROR OBJ_CheckHandle(int hObj, THandleCheckMode mode);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetFlags")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetFlags(int hObj, TComponentFlag* pFlags);
        /// <summary>
        /// The string variants take a buffer size. Callers pass the StringBuilder's capacity and
        /// retry with a larger one on PROPHANDLING_INPUT_BUFFER_TOO_SMALL.
        /// </summary>
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetFlagsS")]
        private static extern TPROPHANDLING_ERROR OBJ_GetFlagsS(int hProp, string separator, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetVisibility")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetVisibility(int hObj, TComponentVisibility* pVisibility);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_VisibilityToString")]
        private static extern TPROPHANDLING_ERROR OBJ_VisibilityToString(TComponentVisibility visibility, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetVisibilityS")]
        private static extern TPROPHANDLING_ERROR OBJ_GetVisibilityS(int hProp, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetRepresentation")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetRepresentation(int hObj, TComponentRepresentation* pRepresentation);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_RepresentationToString")]
        private static extern TPROPHANDLING_ERROR OBJ_RepresentationToString(TComponentRepresentation representation, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetRepresentationS")]
        private static extern TPROPHANDLING_ERROR OBJ_GetRepresentationS(int hProp, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetTypeS")]
        private static extern TPROPHANDLING_ERROR OBJ_GetTypeS(int hProp, [Out] StringBuilder buf, UIntPtr bufSize);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_IsDefault")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_IsDefault(int hObj, int* pResult);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_RestoreDefault")]
        private static extern TPROPHANDLING_ERROR OBJ_RestoreDefault(int hObj);
        /// <summary>
        /// pFeatureCount is passed as a UIntPtr holding the address of a ulong count, not the count
        /// itself. selectedFeatureCount passes a null pFeatures and reads the count back from that
        /// address.
        /// </summary>
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetSelectedFeatures")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetSelectedFeatures(int hObj, int index, int* pFeatures, UIntPtr pFeatureCount);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetSelectingFeatures")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetSelectingFeatures(int hObj, int index, int* pFeatures, UIntPtr pFeatureCount);

        // used to set private properties in derived classes
        internal void setHandle(int hObj)
        {
            // Lets derived classes built with the parameterless constructor, whose handle is -1,
            // attach a handle later.
            hObj_ = hObj;
        }

        // base for iterator 'properties'
        private class IttTarget
        {
            /// <summary>
            /// Pairs a native navigation function with a name, so goTo can run any of them through
            /// one code path.
            /// </summary>
            public IttTarget(string n, GetItt f)
            {
                name = n;
                func = f;
            }

            public readonly string name;
            public readonly unsafe GetItt func;

            /// <summary>
            /// Matches the signature of the sibling, first-child and parent imports, so those
            /// method groups convert to it directly.
            /// </summary>
            public unsafe delegate TPROPHANDLING_ERROR GetItt(int hObj, int* pInt);
        }

        private static class target
        {
            /// <summary>
            /// Built once for the type and shared by all Component instances.
            /// </summary>
            public static readonly unsafe IttTarget firstSibling = new IttTarget("FirstSibling", OBJ_GetFirstSibling);
            public static readonly unsafe IttTarget nextSibling = new IttTarget("NextSibling", OBJ_GetNextSibling);
            public static readonly unsafe IttTarget lastSibling = new IttTarget("LastSibling", OBJ_GetLastSibling);
            public static readonly unsafe IttTarget firstChild = new IttTarget("FirstChild", OBJ_GetFirstChild);
            public static readonly unsafe IttTarget parent = new IttTarget("Parent", OBJ_GetParent);
        }

        // goto the appropriate component
        private Component goTo(IttTarget iterator)
        {
            int target;
            unsafe
            {
                // The error code is not checked here; the handle left in target is judged by
                // factory instead.
                TPROPHANDLING_ERROR result = iterator.func(hObj, &target);
            }
            // factory runs the full handle check. A navigation that yields a handle failing that
            // check returns an empty Component with handle -1 instead of throwing.
            return factory(target);
        }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component(int hObj) : base(hObj)
        {
            // nothing to do
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component() { } // this constructor is for internal use only

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public static Component operator ++ (Component ci)
        {
            // Returns a new object and leaves ci untouched; "c++" works because C# assigns the
            // result back to the variable. When factory rejects the handle the result is the empty
            // Component.
            return ci.nextSibling;
        }

        // a factory for components.
        public static Component factory(int hObj)
        {
            // check handle
            if (OBJ_CheckHandle(hObj, THandleCheckMode.hcmFull) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                return new Component();

            // create object
            switch (ComponentTypeExtension.getType(hObj))
            {
                // Only these concrete kinds get a wrapper. factory never creates EnumPropertyI,
                // PropertyIBoolean or other specialised wrappers, so an int property always comes
                // back as a plain PropertyI.
                case TComponentType.ctList:
                    return new ComponentList(hObj);
                case TComponentType.ctMeth:
                    return new Method(hObj);
                case TComponentType.ctPropInt:
                    return new PropertyI(hObj);
                case TComponentType.ctPropInt64:
                    return new PropertyI64(hObj);
                case TComponentType.ctPropFloat:
                    return new PropertyF(hObj);
                case TComponentType.ctPropString:
                    return new PropertyS(hObj);
                case TComponentType.ctPropPtr:
                    return new PropertyPtr(hObj);
                default:
                    // A temporary Component is built only to read type and name for the message.
                    // Its constructor checks the handle again and may raise before the
                    // ArgumentException is thrown.
                    Component temp = new Component(hObj);
                    throw new System.ArgumentException(String.Format("Internal Error: Unhandled component type {0} detected at component {1}", temp.type.ToString(), temp.name));
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p>
        /// Returns the flags as a human readable string
        /// </p>
        /// </summary>
        public string flagsAsString()
        {
            // Uses " | " between flag names.
            return flagsAsString(" | ");
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p>
        /// Returns the flags as a human readable string and separated them a user defined separator.
        /// </p>
        /// </summary>
        public string flagsAsString(string separator)
        {
            // Starts at 8192 characters. On each PROPHANDLING_INPUT_BUFFER_TOO_SMALL the capacity
            // grows sixfold (8192, 49152, 294912, ...) and the call is repeated until any other
            // code comes back.
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            TPROPHANDLING_ERROR result;
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            while ((result = OBJ_GetFlagsS(hObj_, separator, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                // insize must be recomputed after growing, or the native side would still be told
                // the old size.
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            // Any error other than a too-small buffer is raised with this component's handle.
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
            return str.ToString();
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component restoreDefault()
        {
            TPROPHANDLING_ERROR result;
            if ((result = OBJ_RestoreDefault(hObj_)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
            // Returns this so calls can be chained.
            return this;
        }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p>
        /// There are two different uses:
        ///
        /// 1. An array of accessible properties
        ///
        /// 2. An enumeration of one selected property
        /// </p>
        /// <p>
        /// </p>
        /// <b>Example for an array of accessible properties:</b>
        /// <p>
        /// <pre>
        /// // If a list of component uses a controller component, then this
        /// // list has a list of accessible prperties
        /// List_HWP
        ///   Controller: Controller
        ///
        /// // This is the controller property, which holds an array of
        /// // accessible properties
        /// Controller: List_HWP
        ///   SelectedFeature: 0
        ///   AccessibleFeature[0]: DigitalInput
        ///   AccessibleFeature[1]: Counter
        ///
        /// // Here you can acces the accessible properties with name and index via
        /// // SelectedFeature
        /// </pre>
        /// </p>
        /// <p>
        /// </p>
        /// <b> Example for an selected property:</b>
        /// <p>
        /// <pre>
        /// // This is the list, that represents the enumeration values.
        /// DigitalInput_Polarity
        ///   Controller: DigitalInput
        ///
        /// // This is you enumeration description with value name and value
        /// DigitalInput_Polarity
        ///   SelectFeature: 1
        ///   SelectingFeature[0]: Normal
        ///   SelectingFeature[1]: Inverted
        ///
        /// // Now, the enumeration value is selected by using Component.selectedFeature(int idx)
        ///
        /// // Here you can change the controller property
        /// DigitalInput
        ///   Polarity: Inverted
        ///
        /// // Now the Polarity is expected to be inverted
        /// </pre>
        /// </p>
        /// </summary>
        public Component selectedFeature(int index)
        {
            int feature;
            TPROPHANDLING_ERROR result;
            unsafe
            {
                // count is 1, so at most one handle is requested into feature. size holds the
                // address of count, not its value.
                ulong count = 1;
                UIntPtr size = new UIntPtr(&count);
                if ((result = OBJ_GetSelectedFeatures(hObj, index, &feature, size)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
            }
            // The handle goes through factory, so one that fails the full check gives an empty
            // Component rather than an exception.
            return factory(feature);
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// <p>
        /// There are two different uses:
        ///
        /// 1. An array of accessible properties
        ///
        /// 2. An enumeration of one selected property
        /// </p>
        /// <p>
        /// </p>
        /// <b>Example for an array of accessible properties:</b>
        /// <p>
        /// <pre>
        /// // If a list of component uses a controller component, then this
        /// // list has a list of accessible prperties
        /// List_HWP
        ///   Controller: Controller
        ///
        /// // This is the controller property, which holds an array of
        /// // accessible properties
        /// Controller: List_HWP
        ///   SelectedFeature: 0
        ///   AccessibleFeature[0]: DigitalInput
        ///   AccessibleFeature[1]: Counter
        ///
        /// // Here you can acces the accessible properties with name and index via
        /// // SelectedFeature
        /// </pre>
        /// </p>
        /// <p>
        /// </p>
        /// <b> Example for an selected property:</b>
        /// <p>
        /// <pre>
        /// // This is the list, that represents the enumeration values.
        /// DigitalInput_Polarity
        ///   Controller: DigitalInput
        ///
        /// // This is you enumeration description with value name and value
        /// DigitalInput_Polarity
        ///   SelectFeature: 1
        ///   SelectingFeature[0]: Normal
        ///   SelectingFeature[1]: Inverted
        ///
        /// // Now, the enumeration value is selected by using Component.selectedFeature(int idx)
        ///
        /// // Here you can change the controller property
        /// DigitalInput
        ///   Polarity: Inverted
        ///
        /// // Now the Polarity is expected to be inverted
        /// </pre>
        /// </p>
        /// </summary>
        public Component selectingFeature(int index)
        {
            int feature;
            TPROPHANDLING_ERROR result;
            unsafe
            {
                // Same steps as selectedFeature, using the selecting-feature query.
                ulong count = 1;
                UIntPtr size = new UIntPtr(&count);
                if ((result = OBJ_GetSelectingFeatures(hObj, index, &feature, size)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
            }
            return factory(feature);
        }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string visibilityAsString()
        {
            // Same grow-and-retry loop as flagsAsString, growing 8192 characters by a factor of 6
            // each time.
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            TPROPHANDLING_ERROR result;
            while ((result = OBJ_GetVisibilityS(hObj, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
            return str.ToString();
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public static string visibilityAsString(TComponentVisibility visibility)
        {
            // Static form that converts a visibility value without any component, so errors are
            // raised without a handle.
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            TPROPHANDLING_ERROR result;
            while ((result = OBJ_VisibilityToString(visibility, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result);
            return str.ToString();
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string representationAsString()
        {
            // Same grow-and-retry loop as flagsAsString.
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            TPROPHANDLING_ERROR result;
            while ((result = OBJ_GetRepresentationS(hObj, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
            return str.ToString();
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public static string representationAsString(TComponentRepresentation representation)
        {
            // Static form like visibilityAsString(TComponentVisibility); errors are raised without
            // a handle.
            StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
            UIntPtr insize = new UIntPtr((ulong)str.Capacity);
            TPROPHANDLING_ERROR result;
            while ((result = OBJ_RepresentationToString(representation, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
            {
                str.Capacity *= BUFFER_INCREMENT_FACTOR;
                insize = new UIntPtr((ulong)str.Capacity);
            }
            if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result);
            return str.ToString();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>

        public Component firstSibling { get { return goTo(target.firstSibling); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component lastSibling { get { return goTo(target.lastSibling); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component nextSibling { get { return goTo(target.nextSibling); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component firstChild { get { return goTo(target.firstChild); } }


        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public Component parent { get { return goTo(target.parent); } }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string docString { get { return StringQueryExtension.getStr(TStringQuery.objDocString, hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public TComponentFlag flags
        {
            get
            {
                TComponentFlag flags;
                TPROPHANDLING_ERROR result;
                unsafe
                {
                    // Failures go to ExceptionFactory instead of yielding a default, and isVisible
                    // and isWriteable read their bits through this getter.
                    if ((result = OBJ_GetFlags(hObj, &flags)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return flags;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isDefault
        {
            get
            {
                int result;
                TPROPHANDLING_ERROR errorResult;
                unsafe
                {
                    if ((errorResult = OBJ_IsDefault(hObj_, &result)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(errorResult, hObj_);
                }
                // Any nonzero value from the native side counts as true.
                return result != 0;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isList { get { return ComponentTypeExtension.check(TComponentType.ctList, hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isMeth { get { return ComponentTypeExtension.check(TComponentType.ctMeth, hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isProp { get { return ComponentTypeExtension.check(TComponentType.ctProp, hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isValid
        {
            get
            {
                // Never calls ExceptionFactory; a failing check only gives false. This uses
                // hcmFull, like factory, while the ComponentAccess constructor uses hcmOwnerList.
                return OBJ_CheckHandle(hObj, THandleCheckMode.hcmFull) == TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isVisible { get { return ((flags & TComponentFlag.cfInvisible) == 0); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public bool isWriteable { get { return ((flags & TComponentFlag.cfWriteAccess) != 0); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public TComponentVisibility visibility
        {
            get
            {
                TComponentVisibility visibility;
                TPROPHANDLING_ERROR result;
                unsafe
                {
                    if ((result = OBJ_GetVisibility(hObj, &visibility)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return visibility;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public TComponentRepresentation representation
        {
            get
            {
                TComponentRepresentation representation;
                TPROPHANDLING_ERROR result;
                unsafe
                {
                    if ((result = OBJ_GetRepresentation(hObj, &representation)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return representation;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe uint selectedFeatureCount
        {
            get
            {
                TPROPHANDLING_ERROR result;
                // count starts at 0 and a null buffer is passed, so only the number of entries
                // comes back through size.
                ulong count = 0;
                UIntPtr size = new UIntPtr(&count);
                if ((result = OBJ_GetSelectedFeatures(hObj, 0, null, size)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
                // The native count is a ulong; the cast keeps only its low 32 bits.
                return (uint)count;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe uint selectingFeatureCount
        {
            get
            {
                TPROPHANDLING_ERROR result;
                ulong count = 0;
                // Count-only query like selectedFeatureCount, for the selecting features.
                UIntPtr size = new UIntPtr(&count);
                if ((result = OBJ_GetSelectingFeatures(hObj, 0, null, size)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
                return (uint)count;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe ReadOnlyCollection<Component> selectedFeatures
        {
            get
            {
                List<Component> com = new List<Component>();
                // The count comes from a separate native query made before the entries are
                // fetched.
                ulong count = selectedFeatureCount;
                // With no entries the stackalloc and the native fetch are skipped and an empty
                // read-only collection is returned.
                if (count > 0)
                {
                    // size points at count, which tells the native side how many ints the stack
                    // buffer holds.
                    UIntPtr size = new UIntPtr(&count);
                    // attention! Only ints (int) and offs (unsigned) should be stored in this.
                    int* features = stackalloc int[(int)count];

                    unsafe
                    {
                        TPROPHANDLING_ERROR result = OBJ_GetSelectedFeatures(hObj, 0, features, size);
                        if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                            ExceptionFactory.raiseException(result, hObj_);
                    }
                    // Each handle is wrapped through factory, so entries that fail the full handle
                    // check appear as empty Components.
                    for (ulong i = 0; i < count; i++)
                        com.Add(factory(features[i]));
                }
                // Wrapped read-only so callers cannot add or remove entries. The list is rebuilt
                // from native calls on every get.
                return new ReadOnlyCollection<Component>(com);
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe ReadOnlyCollection<Component> selectingFeatures
        {
            get
            {
                List<Component> com = new List<Component>();
                // Same steps as selectedFeatures, using the selecting-feature query.
                ulong count = selectingFeatureCount;
                if (count > 0)
                {
                    UIntPtr size = new UIntPtr(&count);
                    // attention! Only ints (int) and offs (unsigned) should be stored in this.
                    int* features = stackalloc int[(int)count];

                    unsafe
                    {
                        TPROPHANDLING_ERROR result = OBJ_GetSelectingFeatures(hObj, 0, features, size);
                        if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                            ExceptionFactory.raiseException(result, hObj_);
                    }
                    for (ulong i = 0; i < count; i++)
                        com.Add(factory(features[i]));
                }
                return new ReadOnlyCollection<Component>(com);
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public TComponentType type { get { return ComponentTypeExtension.getType(hObj); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string typeAsString
        {
            get
            {
                // Same grow-and-retry loop as flagsAsString.
                StringBuilder str = new StringBuilder(DEFAULT_STRING_SIZE_LIMIT);
                UIntPtr insize = new UIntPtr((ulong)str.Capacity);
                TPROPHANDLING_ERROR result;
                while ((result = OBJ_GetTypeS(hObj, str, insize)) == TPROPHANDLING_ERROR.PROPHANDLING_INPUT_BUFFER_TOO_SMALL)
                {
                    str.Capacity *= BUFFER_INCREMENT_FACTOR;
                    insize = new UIntPtr((ulong)str.Capacity);
                }
                if (result != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                    ExceptionFactory.raiseException(result, hObj_);
                return str.ToString();
            }
        }
    }

    /// <summary>
    /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
    /// </summary>
    public abstract class ComponentAccess
    {
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available... It is used internally or by
        /// other parts of the framework. You do not need it when using welbeRo Acquire.</p>
        /// </summary>
        protected internal int hObj_;

        /// <summary>
        /// Component's import of the same entry point is private, so this class declares its own.
        /// </summary>
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_CheckHandle")]
        private static extern TPROPHANDLING_ERROR OBJ_CheckHandle(int hObj, THandleCheckMode mode);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetChangedCounter")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetChangedCounter(int hObj, uint* pChangedCounter);
        [DllImport("mvDeviceManager", EntryPoint = "OBJ_GetChangedCounterAttr")]
        private static extern unsafe TPROPHANDLING_ERROR OBJ_GetChangedCounterAttr(int hObj, uint* pChangedCounter);

        /// <summary>
        /// This constructor is used by derived classes
        /// </summary>
        protected ComponentAccess(int hObj)
        {
            // The handle is stored before the check so the raised error can refer to it.
            hObj_ = hObj;
            // check for handle to be valid
            TPROPHANDLING_ERROR result;
            // Checks with hcmOwnerList, whereas factory and isValid use hcmFull.
            if ((result = OBJ_CheckHandle(hObj_, THandleCheckMode.hcmOwnerList)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                ExceptionFactory.raiseException(result, hObj_);
        }
        /// <summary>
        /// This constructor must not be called, except from derived classes!
        /// </summary>
        protected ComponentAccess()
        {
            // -1 marks a wrapper with no handle yet. setHandle or a direct write to hObj_ binds it
            // later.
            hObj_ = -1;
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe uint changedCounter
        {
            // Read from the native side on every access; nothing is cached.
            get
            {
                TPROPHANDLING_ERROR result;
                uint count = 0;
                unsafe
                {
                    if ((result = OBJ_GetChangedCounter(hObj_, &count)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return count;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public unsafe uint changedCounterAttr
        {
            get
            {
                uint val;
                TPROPHANDLING_ERROR result;
                unsafe
                {
                    if ((result = OBJ_GetChangedCounterAttr(hObj_, &val)) != TPROPHANDLING_ERROR.PROPHANDLING_NO_ERROR)
                        ExceptionFactory.raiseException(result, hObj_);
                }
                return val;
            }
        }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public int hObj { get { return hObj_; } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string name { get { return StringQueryExtension.getStr(TStringQuery.objName, hObj_); } }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
        /// </summary>
        public string displayName { get { return StringQueryExtension.getStr(TStringQuery.objDisplayName, hObj_); } }

        //-----------------------------------------------------------------------------
    }

    //-----------------------------------------------------------------------------
    /// <summary>
    /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
    /// <font color="#FF8000">VB.net</font>]</span> Brief description not available...</p>
    /// <p>
    /// This class contains information about the component that was changed via Property::writeSDKBinary and Property::writeSDK(Prop Type) respectively.
    /// </p>
    /// </summary>
    public class ComponentChangedEventArgs : System.EventArgs
    {
        /// <summary>
        /// The component is fixed at construction; userData is passed through exactly as given.
        /// </summary>
        private readonly Component component_;
        private object userData_;
        /// <summary>
        /// This constructor should not need to be called from user code.
        /// </summary>
        public ComponentChangedEventArgs(Component component, object userData) { component_ = component; userData_ = userData; }

        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available... </p>
        /// </summary>
        public Component component { get { return component_; } }
        /// <summary>
        /// <p class="ComponentBrief"><span class='ComponentHighLightText'>[<font color="#FF4000">C#</font>/
        /// <font color="#FF8000">VB.net</font>]</span> Brief description not available... </p>
        /// </summary>
        public object userData { get { return userData_; } }
    }
}

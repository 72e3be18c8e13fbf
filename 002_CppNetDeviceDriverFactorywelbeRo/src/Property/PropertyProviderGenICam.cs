/*
 * Organises a camera device's components into named groups and presents them in a Windows Forms
 * property browser. Each provider stores the device, builds the component list `cc`, then files
 * every component into one of its readonly `ComponentCollection` fields by comparing the
 * component's parent name with a `PropertyParent` member. It exposes each group as a read-only
 * property with a category string and `PropListConverter`, so a group shows as one expandable row.
 * `ComponentCollection` implements `ICustomTypeDescriptor` and turns each entry into a child row
 * through `ComponentPropertyDescriptor`. That descriptor reads values as strings, writes integer,
 * float and 64-bit values clamped to known limits, and invokes method components when their row is
 * set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
//-----------------------------------------------------------------------------
namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    using Property = ellevo.impact.acquire.Property;

    /// <summary>
    /// Provider for the device's grouped feature tree: after construction every component in `cc`
    /// sits in at most one of the eighteen collections below, chosen by its parent's name.
    /// </summary>
    public class PropertyProviderGenICam : PropertyProviderBase
    {
        #region Private member variables
        /// <summary>
        /// Each of the eighteen collections holds the components whose parent name equals one
        /// `PropertyParent` member's text; a collection stays empty if the device reports nothing
        /// under that parent.
        /// </summary>
        private readonly ComponentCollection ccDeviceControl;
        private readonly ComponentCollection ccImageFormatControl;
        private readonly ComponentCollection ccAcquisitionControl;
        private readonly ComponentCollection ccCounterAndTimerControl;
        private readonly ComponentCollection ccAnalogControl;
        private readonly ComponentCollection ccmvLogicGateControl;
        private readonly ComponentCollection ccColorTransformationControl;
        private readonly ComponentCollection ccmvFFCControl;
        private readonly ComponentCollection ccChunkDataControl;
        private readonly ComponentCollection ccFileAccessControl;
        private readonly ComponentCollection ccDigitalIOControl;
        private readonly ComponentCollection ccLUTControl;
        private readonly ComponentCollection ccTransportLayerControl;
        private readonly ComponentCollection ccUserSetControl;
        private readonly ComponentCollection ccDevice;
        private readonly ComponentCollection ccDataStream;
        private readonly ComponentCollection ccmvPacketResend;
        private readonly ComponentCollection ccCurrentImageLayout;
        #endregion
        //-----------------------------------------------------------------------------
        public PropertyProviderGenICam(ref ellevo.impact.acquire.Device device)
        {
            // The device is stored before `CreatePropertyList` runs, so that call can already use
            // `pDevice`.
            pDevice = device;

            // Every collection must exist before `SortPropertyEx` runs, because it calls `Add` on
            // them; a collection left null would make the first matching component throw
            // `NullReferenceException`.
            ccDeviceControl = new ComponentCollection();
            ccImageFormatControl = new ComponentCollection();
            ccAcquisitionControl = new ComponentCollection();
            ccCounterAndTimerControl = new ComponentCollection();
            ccAnalogControl = new ComponentCollection();
            ccmvLogicGateControl = new ComponentCollection();
            ccColorTransformationControl = new ComponentCollection();
            ccmvFFCControl = new ComponentCollection();
            ccChunkDataControl = new ComponentCollection();
            ccFileAccessControl = new ComponentCollection();
            ccDigitalIOControl = new ComponentCollection();
            ccLUTControl = new ComponentCollection();
            ccTransportLayerControl = new ComponentCollection();
            ccUserSetControl = new ComponentCollection();
            ccDevice = new ComponentCollection();
            ccDataStream = new ComponentCollection();
            ccmvPacketResend = new ComponentCollection();
            ccCurrentImageLayout = new ComponentCollection();
            // The list must be built before it is sorted: `SortPropertyEx` only reads `cc`, so
            // swapping these two calls would sort whatever `cc` held at that moment.
            CreatePropertyList();
            SortPropertyEx();
        }
        //-----------------------------------------------------------------------------
        private void SortPropertyEx()
        {
            // Each component's parent name is compared by exact, case-sensitive string equality
            // with the `ToString()` text of a `PropertyParent` member; for example, a parent named
            // "LUTControl" sends the component to `ccLUTControl`. A component whose parent matches
            // none of the eighteen names lands in no collection and so appears under none of the
            // properties. Every component in `cc` needs a non-null `parent`, since `.name` is read
            // unconditionally.
            foreach (Component c in cc)
            {
                // The else-if chain stops at the first equal name, so a component is added at most
                // once per pass, even if the chain were extended with a repeated name.
                if (c.parent.name == PropertyParent.DeviceControl.ToString())
                {
                    ccDeviceControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.ImageFormatControl.ToString())
                {
                    ccImageFormatControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.AcquisitionControl.ToString())
                {
                    ccAcquisitionControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.CounterAndTimerControl.ToString())
                {
                    ccCounterAndTimerControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.AnalogControl.ToString())
                {
                    ccAnalogControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.mvLogicGateControl.ToString())
                {
                    ccmvLogicGateControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.ColorTransformationControl.ToString())
                {
                    ccColorTransformationControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.mvFFCControl.ToString())
                {
                    ccmvFFCControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.ChunkDataControl.ToString())
                {
                    ccChunkDataControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.FileAccessControl.ToString())
                {
                    ccFileAccessControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.DigitalIOControl.ToString())
                {
                    ccDigitalIOControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.LUTControl.ToString())
                {
                    ccLUTControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.TransportLayerControl.ToString())
                {
                    ccTransportLayerControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.UserSetControl.ToString())
                {
                    ccUserSetControl.Add(c);
                }
                else if (c.parent.name == PropertyParent.Device.ToString())
                {
                    ccDevice.Add(c);
                }
                else if (c.parent.name == PropertyParent.DataStream.ToString())
                {
                    ccDataStream.Add(c);
                }
                else if (c.parent.name == PropertyParent.mvPacketResend.ToString())
                {
                    ccmvPacketResend.Add(c);
                }
                else if (c.parent.name == PropertyParent.CurrentImageLayout.ToString())
                {
                    ccCurrentImageLayout.Add(c);
                }
            }
        }
        #region GenICam Properties
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection DeviceControl
        {
            // The getter returns the live collection, not a copy, so changes made through the
            // browser rows reach the device components directly. All eighteen properties share the
            // category "Setting/Camera/GenICam", so they are listed together.
            get { return ccDeviceControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection ImageFormatControl
        {
            // Same pattern as above: a read-only view of the components filed under this parent
            // name.
            get { return ccImageFormatControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection AcquisitionControl
        {
            // Components under the acquisition parent; `PropListConverter` summarises their
            // current values when the row is collapsed.
            get { return ccAcquisitionControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection CounterAndTimerControl
        {
            // Components under the counter and timer parent, expanded through
            // `ComponentCollection.GetProperties`.
            get { return ccCounterAndTimerControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection AnalogControl
        {
            // Components under the analog parent; the row is read-only, but its children can still
            // be written if writeable.
            get { return ccAnalogControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection mvLogicGateControl
        {
            // The property name keeps the `mv` prefix so that it matches the `PropertyParent`
            // member used to fill it.
            get { return ccmvLogicGateControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection ColorTransformationControl
        {
            // Components under the colour transformation parent.
            get { return ccColorTransformationControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection mvFFCControl
        {
            // Components under the `mvFFCControl` parent, named to match the `PropertyParent`
            // member.
            get { return ccmvFFCControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection ChunkDataControl
        {
            // Components under the chunk data parent.
            get { return ccChunkDataControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection FileAccessControl
        {
            // Components under the file access parent.
            get { return ccFileAccessControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection DigitalIOControl
        {
            // Components under the digital I/O parent.
            get { return ccDigitalIOControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection LUTControl
        {
            // Components under the LUT parent.
            get { return ccLUTControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection TransportLayerControl
        {
            // Components under the transport layer parent.
            get { return ccTransportLayerControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection UserSetControl
        {
            // Components under the user set parent.
            get { return ccUserSetControl; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection Device
        {
            // Components whose parent is named "Device"; this property shares that name but holds
            // a collection, not the `pDevice` object.
            get { return ccDevice; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection DataStream
        {
            // Components under the data stream parent.
            get { return ccDataStream; }
        }

        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection mvPacketResend
        {
            // Components under the `mvPacketResend` parent.
            get { return ccmvPacketResend; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera/GenICam")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection CurrentImageLayout
        {
            // Components under the current image layout parent; this is the last group the sorter
            // recognises.
            get { return ccCurrentImageLayout; }
        }
        #endregion
    }
    //-----------------------------------------------------------------------------
    public class PropertyProviderVirtualDevice : PropertyProviderBase
    {
        #region Private member variables
        /*
         * Aoi properties.
         */
        private readonly ComponentCollection ccAoi;
        /*
         * Virtual Camera properties.
         */
        private readonly ComponentCollection ccCamera;
        /*
         * Pseudo features.
         */
        private readonly ComponentCollection ccPseudoFeatures;
		#endregion
		//-----------------------------------------------------------------------------
		public PropertyProviderVirtualDevice(ref ellevo.impact.acquire.Device device)
        {
            // The same construction order as the GenICam provider: store the device, create the
            // three target collections, build `cc`, then sort into them.
            pDevice = device;                    
            ccAoi = new ComponentCollection();
            ccCamera = new ComponentCollection();
            ccPseudoFeatures = new ComponentCollection();
            CreatePropertyList();
            SortPropertiesEx();
        }
        //-----------------------------------------------------------------------------
        private void SortPropertiesEx()
        {
            // Three independent `if` tests run for each component, not an else-if chain. Because
            // the three parent names are different strings, a component still matches at most one
            // of them. Components with any other parent are not shown through this provider.
            foreach ( Component c in cc )
            {
                if (c.parent.name == PropertyParent.PseudoFeatures.ToString())
                {
                    ccPseudoFeatures.Add(c);
                }              
                if (c.parent.name == PropertyParent.Aoi.ToString())
                {
                    ccAoi.Add(c);
                }
                if (c.parent.name == PropertyParent.Camera.ToString())
                {
                    ccCamera.Add(c);
                }
            }
        }
        #region Virtual Device
        //-----------------------------------------------------------
        [Category("Setting/Camera")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection PseudoFeatures
        {
            // Returns the live collection under category "Setting/Camera", which puts these rows
            // in a different group from the GenICam provider's rows.
            get { return ccPseudoFeatures; }
        }
        //-----------------------------------------------------------
        [Category("Setting/Camera")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection Aoi
        {
            // Components whose parent is named "Aoi".
            get { return ccAoi; }
        }
        //-----------------------------------------------------------------------------
        [Category("Setting/Camera")]
        [TypeConverter(typeof(PropListConverter))]
        public ComponentCollection Camera
        {
            // Components whose parent is named "Camera".
            get { return ccCamera; }
        }
        #endregion
    }
    //-----------------------------------------------------------------------------
    #region Component Collection / Converter
    //-----------------------------------------------------------------------------
    public class ComponentCollection : CollectionBase, ICustomTypeDescriptor
    {
        //------------------------------------------
        public void Add(Component comp)
        {
            // `CollectionBase` does not reject duplicates, so adding the same component twice
            // gives it two child rows with different `#` names.
            List.Add(comp);
        }
        //------------------------------------------
        public void Remove(Component comp)
        {
            // Removes only the first equal entry and shifts later entries down one index.
            // Descriptors built earlier address entries by index, so call `GetProperties` again
            // after removing.
            List.Remove(comp);
        }
        //------------------------------------------
        public Component this[int index]
        {
            get
            {
                // The cast assumes only `Component` objects were stored, which `Add` enforces. An
                // index outside `0..Count-1` throws from `CollectionBase`.
                return (Component)List[index];
            }
        }
        //------------------------------------------
        public String GetClassName()
        {
            // Passing `true` (noCustomTypeDesc) makes `TypeDescriptor` use the class's static
            // metadata instead of calling back into this `ICustomTypeDescriptor`, which would
            // otherwise loop forever. The same flag is used in the calls below.
            return TypeDescriptor.GetClassName(this, true);
        }
        //------------------------------------------
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }
        //------------------------------------------
        public String GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }
        //------------------------------------------
        public TypeConverter GetConverter()
        {
            // No converter attribute is on this class, so the `PropListConverter` the browser uses
            // comes from the `TypeConverter` attribute on each provider property.
            return TypeDescriptor.GetConverter(this, true);
        }
        //------------------------------------------
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }
        //------------------------------------------
        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }
        //------------------------------------------
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }
        //------------------------------------------
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }
        //------------------------------------------
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }
        //------------------------------------------
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Descriptors receive this collection as their component argument, but they ignore it
            // and use the collection stored at their construction.
            return this;
        }
        //------------------------------------------
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attribute filter is ignored, so a filtered request still gets every entry.
            return GetProperties();
        }
        //------------------------------------------
        public PropertyDescriptorCollection GetProperties()
        {
            // Builds one descriptor per entry, named by position: a collection of three gives
            // "#0", "#1" and "#2", and their display names come from the components' own names. An
            // empty collection gives an empty set, so expanding its row shows no children.
            PropertyDescriptorCollection pds = new PropertyDescriptorCollection(null);
            for (int i = 0; i < List.Count; i++)
                pds.Add(new ComponentPropertyDescriptor(this, i));
            return pds;
        }
    }
    //-----------------------------------------------------------------------------
    internal class ComponentPropertyDescriptor : PropertyDescriptor
    {
        /// <summary>
        /// The collection and position this descriptor reads from; both are fixed at construction,
        /// so the row follows whatever component sits at that index.
        /// </summary>
        private readonly ComponentCollection collection;
        /// <summary>
        /// The -1 default is always replaced by the constructor.
        /// </summary>
        private readonly int index = -1;
        //------------------------------------------
        public ComponentPropertyDescriptor(ComponentCollection coll, int idx)
            : base("#" + idx.ToString(), null)
        {
            this.collection = coll;
            this.index = idx;
        }
        //------------------------------------------
        public override AttributeCollection Attributes
        {
            get
            {
                // The browser receives no attributes, so these rows carry no category or editor
                // hints of their own.
                return new AttributeCollection(null);
            }
        }
        //------------------------------------------
        public override bool CanResetValue(object component)
        {
            return true;
        }
        //------------------------------------------
        public override Type ComponentType
        {
            get
            {
                // Maps the component kind to a .NET type. An integer property with a translation
                // dictionary reports `System.Enum`, a method reports `Button`, and an unrecognised
                // kind logs a console line and falls back to `Int32`. `PropertyType` below uses a
                // different mapping for integers and methods.
                Component c = this.collection[index];

                switch (c.type)
                {
                    case TComponentType.ctPropInt:
                        {
                            if (((PropertyI)c).hasDict)
                                return typeof(System.Enum);
                            else
                                return typeof(Int32);
                        }
                    case TComponentType.ctPropFloat:
                        return typeof(float);
                    case TComponentType.ctPropString:
                        return typeof(string);
                    case TComponentType.ctPropInt64:
                        return typeof(Int64);
                    case TComponentType.ctPropPtr:
                        return typeof(IntPtr);
                    case TComponentType.ctMeth:
                        return typeof(System.Windows.Forms.Button);
                    default:
                        Console.WriteLine(c.type.ToString() + " is not supported.");
                        return typeof(Int32);
                }
            }
        }
        //------------------------------------------
        public override string DisplayName
        {
            get
            {
                // The browser shows the component's own name rather than the "#index" name.
                return collection[index].name;
            }
        }

        public override string Description
        {
            get
            {
                // Starts from the component's doc string. Only the branch for the text "propInt64"
                // adds anything: for each dictionary entry it appends " [value] ". For example, a
                // doc string of "Mode" with dictionary values 0 and 1 becomes "Mode\nValues:  [0]
                // [1] ".
                string desc = string.Empty;

                ellevo.impact.acquire.Component c = this.collection[index];
                // The switch compares the text of the type value, not the enum value itself, so
                // these branches depend on the exact strings returned by `ToString()`.
                switch (c.type.ToString())
                {
                    case "propInt":
                        desc = c.docString;
                        break;
                    case "propInt64":
                        PropertyI64 pI64 = (PropertyI64)c;
                        desc = c.docString;
                        if (pI64.dictSize > 0)
                        {
                            desc += "\n";
                            desc += "Values: ";
                            for (int i = 0; i < pI64.dictSize; i++)
                            {
                                desc += " [" + pI64.getTranslationDictValue(i).ToString() + "] ";
                            }
                        }
                        break;
                    default:
                        desc = c.docString;
                        break;
                }

                return desc;
            }
        }

        //------------------------------------------
        public override object GetValue(object component)
        {
            // Every property kind returns its `readS()` string, even where `PropertyType` reports
            // a number; the row therefore shows the device's own formatting of the value.
            Component c = this.collection[index];
                
            switch ( c.type )
            {
                case TComponentType.ctPropInt:
                case TComponentType.ctPropFloat:
                case TComponentType.ctPropString:
                case TComponentType.ctPropInt64:
                case TComponentType.ctPropPtr:
                    return ((Property)c).readS();
                // Method components have no value to read, so 0 is shown.
                case TComponentType.ctMeth:
                    return 0;
                default:
                    Console.WriteLine(c.type.ToString() + " is not supported.");
                    return 0;
            }
        }
        //------------------------------------------
        public override bool IsReadOnly
        {
            get
            {
                // Read-only status follows the component's current `isWriteable` flag. It is read
                // each time the browser asks, so it can change between refreshes.
                return (!collection[index].isWriteable);
            }
        }
        //------------------------------------------
        public override string Name
        {
            get
            {
                return "#" + index.ToString();
            }
        }
        //------------------------------------------
        public override Type PropertyType
        {
            get
            {
                // Unlike `ComponentType`, integers here are always `Int32`, even with a
                // dictionary, and methods report `UInt32`. The fallback for unknown kinds is the
                // same console line and `Int32`.
                Component c = this.collection[index];

                switch (c.type)
                {
                    case TComponentType.ctPropInt:
                        return typeof(Int32);
                    case TComponentType.ctPropFloat:
                        return typeof(float);
                    case TComponentType.ctPropString:
                        return typeof(string);
                    case TComponentType.ctPropInt64:
                        return typeof(Int64);
                    case TComponentType.ctPropPtr:
                        return typeof(IntPtr);
                    case TComponentType.ctMeth:
                        return typeof(UInt32);
                    default:
                        Console.WriteLine(c.type.ToString() + " is not supported.");
                        return typeof(Int32);
                }
            }
        }
        //------------------------------------------
        public override void ResetValue(object component)
        {
        }
        //------------------------------------------
        public override bool ShouldSerializeValue(object component)
        {
            // Always reports the value as worth persisting, whatever it currently holds.
            return true;
        }
        //------------------------------------------
        public override void SetValue(object component, object value)
        {
            // Nothing is written unless the component is a property (`isProp`). Within each
            // numeric kind, nothing is written unless the component is writeable. In that case the
            // incoming value is checked against whichever limits the property declares.
            ellevo.impact.acquire.Component c = this.collection[index];
            if (c.isProp)
            {
                switch (c.type)
                {
                    case TComponentType.ctPropInt:
                        {
                            if (c.isWriteable)
                            {
                                // Unboxing with `(int)` succeeds only if `value` is a boxed
                                // `Int32`; a boxed `long` or a string throws
                                // `InvalidCastException` before any write.
                                int newVal = (int)value;
                                PropertyI iProp = (PropertyI)c;
                                // The current value is saved first, so the one-sided and unbounded
                                // branches can write it back if the new value is rejected.
                                int oldVal = iProp.read();
                                // With both limits known, the value is clamped rather than
                                // rejected. With min 0 and max 100, 42 is written as is, 150 is
                                // written as 100 and -5 is written as 0. These writes have no
                                // try/catch, so an exception from `write` reaches the caller.
                                if (iProp.hasMaxValue && iProp.hasMinValue)
                                {
                                    if (newVal >= iProp.minValue && newVal <= iProp.maxValue)
                                    {
                                        iProp.write(newVal);
                                    }
                                    else if (newVal > iProp.maxValue)
                                    {
                                        iProp.write(iProp.maxValue);
                                    }
                                    else if (newVal < iProp.minValue)
                                    {
                                        iProp.write(iProp.minValue);
                                    }
                                }
                                else
                                {
                                    // With only a maximum, values above it are clamped. Other
                                    // values are tried, and if the write throws, the old value is
                                    // written back and the exception is discarded.
                                    if (iProp.hasMaxValue)
                                    {
                                        if (newVal > iProp.maxValue) iProp.write(iProp.maxValue);
                                        else
                                        {
                                            try { iProp.write(newVal); }
                                            catch { iProp.write(oldVal); }
                                        }

                                    }
                                    else if (iProp.hasMinValue)
                                    {
                                        // With only a minimum, the same approach applies from
                                        // below: values under the minimum are written as the
                                        // minimum, and others are tried with a fallback to the old
                                        // value.
                                        if (newVal < iProp.minValue) iProp.write(iProp.minValue);
                                        else
                                        {
                                            try { iProp.write(newVal); }
                                            catch { iProp.write(oldVal); }
                                        }
                                    }
                                    else
                                    {
                                        // With no limits, the write is attempted as is, and the
                                        // old value is restored if it throws.
                                        try { iProp.write(newVal); }
                                        catch { iProp.write(oldVal); }
                                    }
                                }
                            }
                            break;
                        }
                    case TComponentType.ctPropFloat:
                        {
                            if (c.isWriteable)
                            {
                                double newVal = Convert.ToDouble(value);
                                PropertyF fProp = (PropertyF)c;
                                double oldVal = fProp.read();
                                // The clamping rules are the same as for integers. For example,
                                // with min 0.5 and max 2.0, an input of 3 is written as 2.0 and
                                // 0.1 is written as 0.5.
                                if (fProp.hasMaxValue && fProp.hasMinValue)
                                {
                                    if (newVal >= fProp.minValue && newVal <= fProp.maxValue)
                                    {
                                        fProp.write(newVal);
                                    }
                                    else if (newVal > fProp.maxValue)
                                    {
                                        fProp.write(fProp.maxValue);
                                    }
                                    else if (newVal < fProp.minValue)
                                    {
                                        fProp.write(fProp.minValue);
                                    }
                                }
                                else
                                {
                                    if (fProp.hasMaxValue)
                                    {
                                        if (newVal > fProp.maxValue) fProp.write(fProp.maxValue);
                                        else
                                        {
                                            try { fProp.write(newVal); }
                                            catch { fProp.write(oldVal); }
                                        }

                                    }
                                    else if (fProp.hasMinValue)
                                    {
                                        if (newVal < fProp.minValue) fProp.write(fProp.minValue);
                                        else
                                        {
                                            try { fProp.write(newVal); }
                                            catch { fProp.write(oldVal); }
                                        }
                                    }
                                    else
                                    {
                                        try { fProp.write(newVal); }
                                        catch { fProp.write(oldVal); }
                                    }
                                }
                            }
                            break;
                        }
                    case TComponentType.ctPropString:
                        {
                            // The string case only writes a console line.
                            Console.WriteLine("Write [String] not yet supported.");
                            break;
                        }
                    case TComponentType.ctPropInt64:
                        {
                            if (c.isWriteable)
                            {
                                // Unboxing with `(long)` requires a boxed `Int64`; a boxed `int`
                                // throws `InvalidCastException` here, even though its value would
                                // fit.
                                long newVal = (long)value;
                                PropertyI64 iProp = (PropertyI64)c;
                                long oldVal = iProp.read();
                                // The rules match the 32-bit path: clamp when both limits exist,
                                // clamp on one side or try and restore otherwise, with `oldVal` as
                                // the fallback.
                                if (iProp.hasMaxValue && iProp.hasMinValue)
                                {
                                    if (newVal >= iProp.minValue && newVal <= iProp.maxValue)
                                    {
                                        iProp.write(newVal);
                                    }
                                    else if (newVal > iProp.maxValue)
                                    {
                                        iProp.write(iProp.maxValue);
                                    }
                                    else if (newVal < iProp.minValue)
                                    {
                                        iProp.write(iProp.minValue);
                                    }
                                }
                                else
                                {
                                    if (iProp.hasMaxValue)
                                    {
                                        if (newVal > iProp.maxValue) iProp.write(iProp.maxValue);
                                        else
                                        {
                                            try { iProp.write(newVal); }
                                            catch { iProp.write(oldVal); }
                                        }

                                    }
                                    else if (iProp.hasMinValue)
                                    {
                                        if (newVal < iProp.minValue) iProp.write(iProp.minValue);
                                        else
                                        {
                                            try { iProp.write(newVal); }
                                            catch { iProp.write(oldVal); }
                                        }
                                    }
                                    else
                                    {
                                        try { iProp.write(newVal); }
                                        catch { iProp.write(oldVal); }
                                    }
                                }
                            }
                            break;
                        }
                    case TComponentType.ctPropPtr:
                        {
                            // The pointer case only writes a console line.
                            Console.WriteLine("Write [Ptr] not yet supported.");
                            break;
                        }
                    case TComponentType.ctMeth:
                        {
                            // For a method component, the incoming value is ignored; setting the
                            // row invokes the method once.
                            Method mProp = (Method)c;
                            mProp.call();
                            break;
                        }
                    default:
                        // Unknown kinds are logged and skipped, leaving the device unchanged.
                        Console.WriteLine(c.type.ToString() + " is not supported.");
                        break;
                }
            }
        }
    }
    //-----------------------------------------------------------------------------
    internal class PropListConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Produces the text shown on a collapsed group row. Other conversions, and values that are
        /// not a `ComponentCollection`, go to the `ExpandableObjectConverter` base, which still
        /// lets the row expand into its children.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(String) && value is ComponentCollection)
            {
                String val = String.Empty;

                // Entries are visited in collection order, so the summary lists values in the same
                // order as the child rows "#0", "#1" and so on.
                foreach (Component c in (ComponentCollection)value)
                {
                    // Components that are not properties, such as methods, add nothing to the
                    // summary.
                    if (c.isProp)
                    {
                        switch (c.type)
                        {
                            case TComponentType.ctPropInt:
                                {
                                    // Each value is followed by ", ". The trailing separator is
                                    // trimmed after the loop.
                                    val += ((PropertyI)c).readS() + ", ";
                                    break;
                                }
                            case TComponentType.ctPropFloat:
                                {
                                    val += ((PropertyF)c).readS() + ", ";
                                    break;
                                }
                            case TComponentType.ctPropString:
                                {
                                    val += ((PropertyS)c).readS() + ", ";
                                    break;
                                }
                            case TComponentType.ctPropInt64:
                                {
                                    val += ((PropertyI64)c).readS() + ", ";
                                    break;
                                }
                            case TComponentType.ctPropPtr:
                                {
                                    val += ((PropertyPtr)c).readS() + ", ";
                                    break;
                                }
                            default:
                                // Unrecognised property kinds are logged and skipped, so they
                                // leave no gap or empty entry in the summary.
                                Console.WriteLine(c.type.ToString() + " is not supported.");
                                break;
                        }
                    }
                }
                // This cuts the string at its last comma, which is always the trailing separator.
                // For example, "10, 20, " has its last comma at index 6, and `Remove(6)` leaves
                // "10, 20". If nothing was appended, no comma is found and the empty string is
                // returned.
                int lastIndex = val.LastIndexOf(',');
                if (lastIndex > -1)
                    val = val.Remove(lastIndex);
                return val;
            }
            // Conversions other than to `String` of a collection fall through here unchanged.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    #endregion
}

namespace ellevo.impact.acquire.GenICam
{
    /// <summary>
    /// Logic gate routing features of one setting. Two naming schemes sit side by side: the AND/OR
    /// selectors with numbered sources, and the AND/OR term selectors with Src0 and Src1. Per the
    /// summaries, each selector picks the gate that the sources after it configure.
    /// </summary>
    public class mvLogicGateControl : ComponentCollection
    {
        /// <summary>
        ///  selects the and gate on which the AND Source signals are applied upon.
        /// </summary>
        public readonly PropertyI64 mvLogicGateANDSelector = new PropertyI64();
        /// <summary>
        ///  select the first and gates first line
        /// </summary>
        public readonly PropertyI64 mvLogicGateANDSource1 = new PropertyI64();
        /// <summary>
        ///  &#34;negates the and source line. if
        /// </summary>
        public readonly PropertyIBoolean mvANDSource1Inverter = new PropertyIBoolean();
        /// <summary>
        ///  selects the second and gates second line
        /// </summary>
        public readonly PropertyI64 mvLogicGateANDSource2 = new PropertyI64();
        /// <summary>
        ///  negates the and source2 line.
        /// </summary>
        public readonly PropertyIBoolean mvANDSource2Inverter = new PropertyIBoolean();
        /// <summary>
        ///  select or gate available to perform OR operation.
        /// </summary>
        public readonly PropertyI64 mvLogicGateORSelector = new PropertyI64();
        /// <summary>
        ///  select the three input or gates first line pin
        /// </summary>
        public readonly PropertyI64 mvLogicGateORSource1 = new PropertyI64();
        /// <summary>
        ///  selects the three input or gates second line pin
        /// </summary>
        public readonly PropertyI64 mvLogicGateORSource2 = new PropertyI64();
        /// <summary>
        ///  select the OR gates optional line pin, this can remain set to
        /// </summary>
        public readonly PropertyI64 mvLogicGateORSource3 = new PropertyI64();
        /// <summary>
        ///  select the OR gates optional line pin, this can remain set to
        /// </summary>
        public readonly PropertyI64 mvLogicGateORSource4 = new PropertyI64();
        /// <summary>
        ///  select the element to configure within the LogicGate function block.
        /// </summary>
        public readonly PropertyI64 mvLogicGateSourceSelector = new PropertyI64();
        /// <summary>
        ///  drop down of available sources to select one from for the selected logic gate
        /// </summary>
        public readonly PropertyI64 mvLogicGateSource = new PropertyI64();
        /// <summary>
        ///  negation of the selected source.
        /// </summary>
        public readonly PropertyIBoolean mvLogicGateSourceInverter = new PropertyIBoolean();
        /// <summary>
        ///  selects the and gate where source0 and source1 are applied upon.
        /// </summary>
        public readonly PropertyI64 mvLogicGateANDTermSelector = new PropertyI64();
        /// <summary>
        ///  selects the source signal to output to AND Term Source 0 line
        /// </summary>
        public readonly PropertyI64 mvLogicGateANDTermSrc0 = new PropertyI64();
        /// <summary>
        ///  selects the source signal to output to AND Term Source 1 line
        /// </summary>
        public readonly PropertyI64 mvLogicGateANDTermSrc1 = new PropertyI64();
        /// <summary>
        ///  selects the or gate where serctor output bit is operated upon.
        /// </summary>
        public readonly PropertyI64 mvLogicGateORTermSelector = new PropertyI64();
        /// <summary>
        ///  selects the source signal to output to OR Term Source 0 line
        /// </summary>
        public readonly PropertyI64 mvLogicGateORTermSrc0 = new PropertyI64();
        /// <summary>
        ///  selects the source signal to output to OR Term Source 1 line
        /// </summary>
        public readonly PropertyI64 mvLogicGateORTermSrc1 = new PropertyI64();
        public mvLogicGateControl(Device device) : this(device, "Base"){ }

        public mvLogicGateControl(Device device, string settingName) : base(device)
        {
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilGenICam);
            var locator = new DeviceComponentLocator(device, TDeviceListType.dltSetting, settingName);
            locator.bindSearchBase(locator.searchbase_id, "Camera/GenICam/mvLogicGateControl");
            hObj_ = locator.searchbase_id;
            // Write the selector before its sources, because the source values refer to whichever
            // gate the selector currently holds.
            locator.bindComponent(mvLogicGateANDSelector, "mvLogicGateANDSelector");
            locator.bindComponent(mvLogicGateANDSource1, "mvLogicGateANDSource1");
            // The two inverter features lack the "LogicGate" prefix. The lookup strings match the
            // fields exactly as written.
            locator.bindComponent(mvANDSource1Inverter, "mvANDSource1Inverter");
            locator.bindComponent(mvLogicGateANDSource2, "mvLogicGateANDSource2");
            locator.bindComponent(mvANDSource2Inverter, "mvANDSource2Inverter");
            locator.bindComponent(mvLogicGateORSelector, "mvLogicGateORSelector");
            locator.bindComponent(mvLogicGateORSource1, "mvLogicGateORSource1");
            locator.bindComponent(mvLogicGateORSource2, "mvLogicGateORSource2");
            // Per their summaries, OR sources 3 and 4 are optional inputs.
            locator.bindComponent(mvLogicGateORSource3, "mvLogicGateORSource3");
            locator.bindComponent(mvLogicGateORSource4, "mvLogicGateORSource4");
            // mvLogicGateSourceSelector picks an element within the block. mvLogicGateSource and
            // its inverter then apply to that element.
            locator.bindComponent(mvLogicGateSourceSelector, "mvLogicGateSourceSelector");
            locator.bindComponent(mvLogicGateSource, "mvLogicGateSource");
            locator.bindComponent(mvLogicGateSourceInverter, "mvLogicGateSourceInverter");
            // The term selectors choose the gate for their own Src0/Src1 pair, separate from the
            // selectors above.
            locator.bindComponent(mvLogicGateANDTermSelector, "mvLogicGateANDTermSelector");
            locator.bindComponent(mvLogicGateANDTermSrc0, "mvLogicGateANDTermSrc0");
            locator.bindComponent(mvLogicGateANDTermSrc1, "mvLogicGateANDTermSrc1");
            locator.bindComponent(mvLogicGateORTermSelector, "mvLogicGateORTermSelector");
            locator.bindComponent(mvLogicGateORTermSrc0, "mvLogicGateORTermSrc0");
            locator.bindComponent(mvLogicGateORTermSrc1, "mvLogicGateORTermSrc1");
        }
    }
}

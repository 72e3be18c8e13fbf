namespace ellevo.impact.acquire
{
    /// <summary>
    /// <p class="title">Handles lookup table related settings such as the LUT 'gamma' etc.</p>
    /// <p class="access">Accessible through all libraries.</p>
    /// </summary>
    public sealed class LUTParameters : ComponentCollection
    {

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">A gamma parameter used to define the overall gamma of a lookup table.</p>
        /// <p class="details">This property has the same effect as <a class="el" href="classmv_1_1impact_1_1acquire_1_1PropertyF.html#classmv_1_1impact_1_1acquire_1_1PropertyF_1SS_0">gamma</a>,
        /// but allows to specify smaller increments. The raw value written to
        /// this setting will be divided by 1000 to get a float value representing the
        /// gamma used to define a lookup table</p>
        /// </summary>
        public readonly PropertyF gamma = new PropertyF();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">The alpha factor used to calculate a gamma curve.</p>
        /// <p class="details">This property has the same effect as <a class="el" href="struct_Only_mvDeviceManager.html#structOnly__mvDeviceManager_1SS_416">gammaAlpha</a>,
        /// but allows to specify smaller increments. The raw value written to
        /// this setting will be divided by 1000 to get a float value used to calculate a gamma
        /// curve.</p>
        /// </summary>
        public readonly PropertyF gammaAlpha = new PropertyF();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Specifies the way the LUT gamma will be interpreted.</p>
        /// <p class="details">The current LUT gamma(<a class="el" href="classmv_1_1impact_1_1acquire_1_1PropertyF.html#classmv_1_1impact_1_1acquire_1_1PropertyF_1SS_0">gamma</a> or <a class="el" href="struct_Only_mvDeviceManager.html#structOnly__mvDeviceManager_1SS_947">LUT Gamma
        /// (extended resolution)</a>) can be applied in two ways - by scaling the linear input values (<a class="el" href="group__Lut.html#ga3ca5dafabd40f9ee7c298e908972c6c9a665ca27cbd860d38d34c2d841afff260">TLUTGammaMode.lgmScale</a>)
        /// or by applying the gamma curve to every possible input value as it is (<a class="el" href="group__Lut.html#ga3ca5dafabd40f9ee7c298e908972c6c9ac8cbc19ad11f88c8f5d148ce86814c57">TLUTGammaMode.lgmNormal</a>).</p>
        /// </summary>
        public readonly EnumPropertyI<TLUTGammaMode> gammaMode = new EnumPropertyI<TLUTGammaMode>();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">The gamma curve is explicitly upcounted up to this value. The gamma curve
        /// is then used for input values under this threshold. The slope of the straight
        /// line is determined by the first gamma calculated value.</p>
        /// </summary>
        public readonly PropertyI gammaStartThreshold = new PropertyI();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Swaps black and white for further signal processing.</p>
        /// </summary>
        public readonly PropertyIBoolean gammaInverter = new PropertyIBoolean();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This property is supplying the number of coefficients of the LUT.</p>
        /// </summary>
        public readonly PropertyI valueCount = new PropertyI();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Custom lookup table input values.</p>
        /// </summary>
        public readonly PropertyI inputValues = new PropertyI();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Custom lookup table output values.</p>
        /// </summary>
        public readonly PropertyI outputValues = new PropertyI();
        //------
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Direct lookup table input/output values.</p>
        /// <p class="details">Use this values to set the direct input and output lookup
        /// table values as one value. The low word of each int32, written to this
        /// setting, contains the input value, the high word the output one.</p>
        /// </summary>
        public readonly PropertyI directValues = new PropertyI();
        //------
        internal LUTParameters(int hList)
            : base(hList)
        {
            // Properties are looked up by these exact names inside the given list. A name the
            // device lacks leaves that field unbound, and its isValid is then false.
            ComponentLocator locator = new ComponentLocator(hList);
            // Per its description, gamma carries the value scaled by 1000, so a raw 1800 stands
            // for a gamma of 1.8.
            locator.bindComponent(gamma, "Gamma");
            // gammaAlpha uses the same scaling: a raw 500 stands for 0.5.
            locator.bindComponent(gammaAlpha, "GammaAlpha");
            locator.bindComponent(gammaMode, "GammaMode");
            locator.bindComponent(gammaStartThreshold, "GammaStartThreshold");
            locator.bindComponent(gammaInverter, "GammaInverter");
            locator.bindComponent(valueCount, "ValueCount");
            locator.bindComponent(inputValues, "InputValues");
            locator.bindComponent(outputValues, "OutputValues");
            // directValues packs both values into one int, the input in the low 16 bits and the
            // output in the high 16 bits. For example, input 10 with output 200 gives 200 * 65536
            // + 10 = 13107210.
            locator.bindComponent(directValues, "DirectValues");
        }
    }
}

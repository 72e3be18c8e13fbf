using System;
using System.Collections.Generic;
using System.Linq;


namespace ellevo.impact.acquire
{
    /// <summary>
    /// <p class="title">Used to configure digital outputs.</p>
    /// <p class="details">This class is a replacement for the <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalOutput.html">DigitalOutput</a> class and intended
    /// to provide more flexibility to configure the digital outputs.The original 'digital output' can be
    /// accessed through the readonly property 'state'.The output to be configured will be specified by passing
    /// a reference to a DigitalOutput of interest during all public function calls</p>
    /// <p class="access">Accessible through all libraries.</p>
    /// </summary>
    public sealed class OutputSignalGeneratorBlueDevice : ComponentCollection
    {
        /// <summary>
        /// Outputs are matched by DigitalOutput.description against the driver's object names, so
        /// only outputs whose description equals such a name are found. A null output or an unknown
        /// description returns null.
        /// </summary>
        private OutputProperties getOutputProperties(DigitalOutput output)
        {
            OutputProperties properties;
            if (output != null && mOutputs_.TryGetValue(output.description, out properties))
            {
                return properties;
            }
            return null;
        }
        
        private void addOutputProperty(int handle)
        {
            String strName = StringQueryExtension.getStr(TStringQuery.objName, handle);
            // Keyed by object name. A second output with the same name makes Dictionary.Add throw
            // ArgumentException.
            mOutputs_.Add(strName, new OutputProperties(handle));
        }
        
        /// <summary>
        /// Holds the Mode and Inverter properties of one output. Either may be missing, so every
        /// use checks isValid.
        /// </summary>
        private sealed class OutputProperties : ComponentCollection
        {
            internal readonly EnumPropertyI<TDeviceDigitalOutputMode> mode = new EnumPropertyI<TDeviceDigitalOutputMode>();
            internal readonly PropertyIBoolean inverter = new PropertyIBoolean();

            internal bool isInverted
            {
                // An output without an inverter counts as not inverted.
                get { return inverter.isValid && (TBoolean)(EnumPropertyI<TBoolean>)inverter == TBoolean.bTrue; }
            }
            
            internal OutputProperties(int hList)
                : base(hList)
            {
                ComponentLocator locator;
                // Names are resolved inside this output's own list.
                locator = new ComponentLocator(hObj_);
                locator.bindComponent(mode, "Mode");
                locator.bindComponent(inverter, "Inverter");
            }
        }

        readonly Dictionary<String, OutputProperties> mOutputs_ = new Dictionary<String, OutputProperties>();
        
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This function prepares the current object for operation</p>
        /// </summary>
        ///
        /// <param name="device">
        /// <p style="margin-bottom:3px">
        /// [in] A reference to an <a class="el" href="classDevice.html">Device</a> object.
        /// </p>
        /// </param>
        ///
        /// <exception cref="EAccessDenied">EAccessDenied Access to the interface layout is denied(for example it is still undetermined( <a class="el" href="struct_Only_mvDeviceManager.html#structOnly__mvDeviceManager_1SS_896">TDeviceInterfaceLayout.dilDefault</a>)</p>
        public OutputSignalGeneratorBlueDevice(Device device)
            : base(device)
        {
            // Construction stops here with EAccessDenied unless the layout is device specific,
            // before any list is read.
            device.validateInterfaceLayout(TDeviceInterfaceLayout.dilDeviceSpecific);
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltIOSubSystem);
            int outputs = locator.findComponent("DigitalOutputs");

            if (outputs != -1)
            {
                // The collection is pointed at the DigitalOutputs list so that enumerating this
                // yields one handle per output. Without the list, mOutputs_ stays empty: every
                // check then returns false or FEATURE_NOT_AVAILABLE, and getOutputMode throws.
                hObj_ = outputs;
                foreach (int digitalOutput in this)
                {
                    addOutputProperty(digitalOutput);
                }
            }
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This function clears all current settings for 'output' assigning it to no signal type.</p>
        /// </summary>
        ///
        /// <returns>
        ///   <p>zero if everything executed correctly otherwise an error is returned.</p>
        /// </returns>
        ///
        /// <exception cref="EAccessDenied">EAccessDenied Access to the current output has been denied, in most cases due to the mode being 'ddomExposureActive'
        /// and the current acquisition setup using this output already.</p>
        /// <p class="exception">EInvalidParameter The resulting mode(s) are not supported bu this device.</p>
        ///
        /// <param name="output">
        ///   <p style="margin-bottom:3px">
        ///    [in] A reference to an <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalOutput.html">DigitalOutput</a> object.
        ///   </p>
        /// </param>
        public int undefineSignal(DigitalOutput output)
        {
            // A null output is reported as an error code rather than an exception.
            if( output == null )
            {
                return (int)TDMR_ERROR.DMR_INVALID_ARGUMENT;
            }

            OutputProperties properties = getOutputProperties(output);
            // Unknown outputs and outputs without a Mode property both give
            // DMR_FEATURE_NOT_AVAILABLE.
            if (properties == null || (properties != null && !properties.mode.isValid))
            {
                return (int)TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE;
            }

            // Undefining means switching back to manual mode; the inverter setting is left as it
            // is.
            properties.mode.write(TDeviceDigitalOutputMode.ddomManual);
            return (int)TDMR_ERROR.DMR_NO_ERROR;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Configures the digital output to either be arbitrarily controlled by the user(<a class="el" href="group__SystemSettingsSignalGeneration.html#gga6601b60303c4b3a26c54f7e7b7538bd5af1ca8e501b7fb56cc33b70a7d62e263f">TDeviceDigitalOutputMode.ddomManual</a>) or indicating that an exposure is in progress(<a class="el" href="group__SystemSettingsSignalGeneration.html#gga6601b60303c4b3a26c54f7e7b7538bd5a42a91a9eae35e3fcb3a36d2fbd15f0dc">TDeviceDigitalOutputMode.ddomExposureActive</a>).
        /// The signal can also be inverted if needed(e.g. high pulse to low pulse)</p>
        /// </summary>
        ///
        /// <returns>
        ///   <p>zero if everything executed correctly otherwise an error is returned.</p>
        /// </returns>
        ///
        /// <exception cref="EAccessDenied">EAccessDenied Access to the current output has been denied, in most cases due to the mode being 'ddomExposureActive'
        /// and the current acquisition setup using this output already.</p>
        /// <p class="exception">EInvalidParameter The resulting mode(s) are not supported bu this device.</p>
        /// <p class="exception">EInvalidAddress If one of the function arguments it incorrect.</p>
        ///
        /// <param name="output">
        ///  <p style="margin-bottom:3px">
        ///  [in] A reference to an <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalOutput.html">DigitalOutput</a> object.
        ///  </p>
        /// </param>
        /// <param name="mode">
        /// <p style="margin-bottom:3px">
        /// [in] The mode to be assigned to this output.This can either be 'ddomManual'
        /// or 'ddomExposureActive'
        /// </p>
        /// </param>
        /// <param name="inverted">
        /// <p style="margin-bottom:3px">
        /// [in, optional] Is true if the resulting signal should be an inverted one.
        /// </p>
        /// </param>
        public int setOutputMode(DigitalOutput output, TDeviceDigitalOutputMode mode, bool inverted)
        {
            if (output == null)
            {
                return (int)TDMR_ERROR.DMR_INVALID_ARGUMENT;
            }

            OutputProperties properties = getOutputProperties(output);
            if (properties != null && properties.mode.isValid)
            {
                // The mode is written before the inverter is checked. If inversion is requested on
                // an output without an inverter, the new mode stays written and
                // FEATURE_NOT_AVAILABLE is returned.
                properties.mode.write(mode);
                // Requesting no inversion on an output without an inverter still succeeds.
                if (properties.inverter.isValid)
                {
                    properties.inverter.write(inverted ? TBoolean.bTrue : TBoolean.bFalse);
                }
                else if (inverted)
                {
                    return (int)TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE;
                }
                return (int)TDMR_ERROR.DMR_NO_ERROR;
            }
            return (int)TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Returns the mode currently assigned to the digital output specified.</p>
        /// </summary>
        ///
        /// <returns>
        ///   <p>A value from the enumeration <a class="el" href="group__SystemSettingsSignalGeneration.html#classmv_1_1impact_1_1acquire_1_1TDeviceDigitalOutputMode">TDeviceDigitalOutputMode</a>.</p>
        /// </returns>
        ///
        /// <exception cref="EDeviceManager">EDeviceManager Unsupported feature query.</p>
        ///
        /// <param name="output">
        /// <p style="margin-bottom:3px">
        /// [in] A reference to an <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalOutput.html">DigitalOutput</a> object.
        /// </p>
        /// </param>
        public TDeviceDigitalOutputMode getOutputMode(DigitalOutput output)
        {
            // Unlike the setters, this throws for a null or unknown output instead of returning a
            // code.
            OutputProperties properties = getOutputProperties(output);
            if (properties == null)
            {
                throw new EDeviceManager("Unsupported feature query(Could not obtain pointer to output properties)", TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE);
            }
            return properties.mode.read();
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Checks if the digital outputs specified supports the mode'ddomExposureActive'.</p>
        /// </summary>
        ///
        /// <returns>
        ///   <p>Is true of the digital output passed is able to output an exposure active signal</p>
        /// </returns>
        ///
        /// <param name="output">
        ///   <p style="margin-bottom:3px">
        ///    [in] A reference to an <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalOutput.html">DigitalOutput</a> object.
        ///   </p>
        /// </param>
        public bool canCreateExposeActiveSignal(DigitalOutput output)
        {
            OutputProperties properties = getOutputProperties(output);
            if (properties != null && properties.mode.isValid)
            {
                // Looks for ddomExposureActive among the modes offered for this output; the
                // current mode does not matter.
                int cnt = properties.mode.dictSize;
                for (int i = 0; i < cnt; i++)
                {
                    if (properties.mode.getTranslationDictValue(i) == TDeviceDigitalOutputMode.ddomExposureActive)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Checks if the digital output specified supports the possibility to invert the original signal.</p>
        /// <p class="details">This function returns true if it is possible to set the 'TBoolean' value ofthe
        /// 'inverter' property of the associated digital inputs output list. Some devices don't allow this.
        /// The return value is true if the property could be found <b> no matter which value is written and the device actually uses this setting.
        /// </b></p>
        /// </summary>
        ///
        /// <returns>
        ///   <p>Is true of the digital output passed is able to invert the original signal.</p>
        /// </returns>
        ///
        /// <param name="output">
        ///   <p style="margin-bottom:3px">
        ///    [in] A reference to an <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalOutput.html">DigitalOutput</a> object.
        ///   </p>
        /// </param>
        public bool canInvertSignal(DigitalOutput output)
        {
            OutputProperties properties = getOutputProperties(output);
            // Only the presence of the Inverter property is checked, not its value.
            return (properties != null && properties.inverter.isValid);
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This function determines if the signal type 'mode' is currently bound to
        /// the output 'output'.</p>
        /// </summary>
        ///
        /// <returns>
        ///   <p>returns true if mode is bound to output.</p>
        /// </returns>
        ///
        /// <param name="output">
        ///   <p style="margin-bottom:3px">
        ///    [in] A reference to an <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalOutput.html">DigitalOutput</a> object.
        ///   </p>
        /// </param>
        /// <param name="mode">
        ///   <p style="margin-bottom:3px">
        ///    [in] The mode to be checked.
        ///   </p>
        /// </param>
        public bool isOutputModeActive(DigitalOutput output, TDeviceDigitalOutputMode mode)
        {
            OutputProperties properties = getOutputProperties(output);
            // The cast reads the current value of the Mode property on each call.
            return (properties != null && properties.mode.isValid && ((TDeviceDigitalOutputMode)properties.mode == mode));
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">This function checks if the signal type of the digital output 'output'
        /// is currently inverted.</p>
        /// </summary>
        ///
        /// <returns>
        ///   <p>returns true of the signal is inverted.</p>
        /// </returns>
        ///
        /// <param name="output">
        ///   <p style="margin-bottom:3px">
        ///    [in] A reference to an <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalOutput.html">DigitalOutput</a> object.
        ///   </p>
        /// </param>
        public bool isSignalInverted(DigitalOutput output)
        {
            OutputProperties properties = getOutputProperties(output);
            // A valid Mode is required as well, so an output with an inverter but no Mode reports
            // false.
            return (properties != null && properties.mode.isValid && properties.isInverted);
        }
    }
}

using System;
using System.Runtime.InteropServices;


namespace ellevo.impact.acquire
{
    /// <summary>
    /// <p class="common_title"><span class="title_text">IO Device Sub System</span></p>
    /// <p class="common_description">This class allows to configure the digital inputs and outputs as well
    /// as several other IO related settings of a device.</p>
    /// <p class="common_usage">Usage/Description of 'pulse start configuration': in more complex
    /// applications it is sometimes required, that a trigger pulse starts more than one camera. In
    /// such scenerios this class will allow you to configure the pulse length and post trigger
    /// delay needed for several cameras and output channels as well as cameras that this software
    /// can control indirectly</p>
    /// <p class="common_example">Example code: an example can be found <a class="code_link" href="../../programming_guide/c_sharp/example_digital_IO_class.html">here</a>.</p>
    /// <p class="common_see">See also: RTCtrProgram DigitalOutput FrameExposeStart FrameExposeEnd</p>
    /// </summary>
    public class IOSubSystemCommon : IOSubSystem
    {
        /// <summary>
        /// Stays null when the device has no DigitalInputs list. readInputRegister then returns 0
        /// without refreshing.
        /// </summary>
        readonly ComponentList inputs_;

        /// <summary>
        /// <p class="title">Constructs an <a class="el" href="classIOSubSystem.html">IOSubSystem</a> object</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="device">
        /// <p style="margin-bottom:3px">
        /// [in] A reference to an <a class="el" href="classDevice.html">Device</a> object.
        /// </p>
        /// </param>
        ///
        /// <exception cref="EAccessDenied">EAccessDenied If the interface layout of the device is set to user defined.</p></exception>
        public IOSubSystemCommon(Device device)
            : base(device)
        {
            DeviceComponentLocator locator = new DeviceComponentLocator(device, TDeviceListType.dltIOSubSystem);
            int hList = locator.findComponent("PulseStartConfigurations");

            if( hList != -1 )
            {
                // Configurations are numbered in the order the list yields them, starting at 0.
                foreach (int pulseStartConfiguration in new ComponentList(hList))
                {
                    registerPulseStartConfiguration(pulseStartConfiguration);
                }
            }

            hList = locator.findComponent("DigitalInputs");
            if (hList != -1)
            {
                inputs_ = new ComponentList(hList);
                foreach (int digitalInput in inputs_)
                {
                    PropertyIBoolean reg = new PropertyIBoolean(digitalInput);
                    // Each input gets its own property, bound to its own handle. nr is always 0
                    // here, and the description is the component's object name.
                    registerDigitalInput(reg, 0, StringQueryExtension.getStr(TStringQuery.objName, digitalInput));
                }
            }

            hList = locator.findComponent("DigitalOutputs");
            if (hList != -1)
            {
                foreach (int digitalOutput in new ComponentList(hList))
                {
                    // Only children that are lists count as outputs, and each one's State property
                    // is the value used. Other children are skipped without leaving a gap in the
                    // output numbering.
                    if (ComponentTypeExtension.check(TComponentType.ctList, digitalOutput))
                    {
                        ComponentLocator digitalOutputLocator = new ComponentLocator(digitalOutput);
                        registerDigitalOutput(new PropertyIBoolean(digitalOutputLocator.findComponent("State")), 0, StringQueryExtension.getStr(TStringQuery.objName, digitalOutput));
                    }
                }
            }

            registerAllRTCtrPrograms(locator.findComponent("HardwareRealTimeController"));
        }

        //-----------------------------------------------------------------------------
        public sealed override UInt32 readInputRegister()
        {
            // Bit ii is the ii-th child of the DigitalInputs list, read after a driver refresh.
            // For example, children reading true, false, true give 5.
            UInt32 val = 0;
            if (inputs_ != null)
            {
                updateDigitalInputs();
                int ii = 0;
                foreach (int reg in inputs_)
                {
                    PropertyIBoolean inputReg = new PropertyIBoolean(reg);
                    val |= (uint)((inputReg.read() == TBoolean.bTrue ? 1 : 0) << ii);
                    ii++;
                }
            }

            return val;
        }

        //-----------------------------------------------------------------------------
        public sealed override UInt32 readOutputRegister()
        {
            UInt32 val = 0;
            int size = vOutputs_.Count;
            for (int ii = 0; ii < size; ii++)
            {
                // Bit ii mirrors vOutputs_[ii]; with no outputs the result is 0.
                val |= (uint)((vOutputs_[ii].get() ? 1 : 0) << ii);
            }

            return val;
        }

        //-----------------------------------------------------------------------------
        public sealed override void writeOutputRegister(UInt32 value)
        {
            writeOutputRegister(value, uint.MaxValue);
        }

        //-----------------------------------------------------------------------------
        public sealed override void writeOutputRegister(UInt32 value, UInt32 mask)
        {
            int size = vOutputs_.Count;
            for (int ii = 0; ii < size; ii++)
            {
                // Each output is written by its own set or reset call, and only where its mask bit
                // is 1. Bits at or beyond outputCount are ignored. For example, mask 0101 with
                // value 0100 resets output 0 and sets output 2.
                if ((mask & (UInt32)(0x1 << ii)) != 0)
                {
                    if ((value & (UInt32)(0x1 << ii)) == 0)
                    {
                        vOutputs_[ii].reset();
                    }
                    else
                    {
                        vOutputs_[ii].set();
                    }
                }
            }
        }
    }
}

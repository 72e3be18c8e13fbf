using System;
using System.Collections.Generic;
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
    public class IOSubSystemBlueFOX : IOSubSystem
    {

        //-----------------------------------------------------------------------------
        uint readRegister(PropertyIBoolean reg)
        {
            // Packs the boolean values of a register into one word, value ii going to bit ii. For
            // example, bTrue, bFalse, bTrue gives binary 101, which is 5, and an empty register
            // gives 0.
            List<TBoolean> vBin = new List<TBoolean>();
            reg.read(vBin);

            int size = vBin.Count;
            uint res = 0;
            for (int ii = 0; ii < size; ii++)
            {
                // The shift is done on int, so C# uses only the low five bits of ii. A register
                // with more than 32 values would fold back onto the low bits.
                res |= (uint)((vBin[ii] == TBoolean.bTrue ? 1 : 0) << ii);
            }

            return res;
        }
        //-----------------------------------------------------------------------------

        readonly PropertyIBoolean inputRegister_ = new PropertyIBoolean();
        readonly PropertyIBoolean outputRegister_ = new PropertyIBoolean();
        public readonly EnumPropertyI< TBlueFOXDigitalInputThreshold > digitalInputThreshold = new EnumPropertyI<TBlueFOXDigitalInputThreshold>();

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
        public IOSubSystemBlueFOX(Device device)
            : base(device)
        {
            // Each name is looked up in the IO subsystem list. A name the device does not offer
            // leaves that property invalid, and the isValid checks below rely on that.
            DeviceComponentLocator locator = new DeviceComponentLocator( device, TDeviceListType.dltIOSubSystem );
            locator.bindComponent(inputRegister_, "DigitalInputs");
            locator.bindComponent(outputRegister_, "DigitalOutputs");
            locator.bindComponent(digitalInputThreshold, "DigitalInputThreshold");

            // All inputs share the single inputRegister_ property and differ only by value index
            // ii. The description text is built exactly as written.
            if (inputRegister_.isValid)
            {
                uint regCount = inputRegister_.valCount;
                for (int ii = 0; ii < regCount; ii++)
                {
                    registerDigitalInput(inputRegister_, ii, "DigitialInput" + ii);
                }
            }

            // Same for outputs: one DigitalOutput per value of outputRegister_, all sharing that
            // property.
            if (outputRegister_.isValid)
            {
                uint regCount = outputRegister_.valCount;
                for (int ii = 0; ii < regCount; ii++)
                {
                    registerDigitalOutput(outputRegister_, ii, "DigitalOutput" + ii);
                }
            }

            // A missing controller list yields -1, which registerAllRTCtrPrograms treats as no
            // programs.
            registerAllRTCtrPrograms(locator.findComponent("HardwareRealTimeController"));
        }

        //-----------------------------------------------------------------------------
        public sealed override UInt32 readInputRegister()
        {
            // Refreshes the inputs first so the values read are current.
            updateDigitalInputs();
            return readRegister(inputRegister_);
        }

        //-----------------------------------------------------------------------------
        public sealed override UInt32 readOutputRegister()
        {
            return readRegister(outputRegister_);
        }

        //-----------------------------------------------------------------------------
        public sealed override void writeOutputRegister(UInt32 value)
        {
            writeOutputRegister(value, uint.MaxValue);
        }

        //-----------------------------------------------------------------------------
        public sealed override void writeOutputRegister(UInt32 value, UInt32 mask)
        {
            // & binds tighter than |, so this is (current & ~mask) | (value & mask), and bits
            // outside the mask keep their current state. For example, current 1100, mask 0011 and
            // value 0001 give 1101.
            UInt32 curValue = readRegister(outputRegister_) & (~mask) | (mask & value);
            // Only as many bits as there are registered outputs are written; higher bits of value
            // are dropped.
            int size = vOutputs_.Count;
            int[] src = new int[size];
            for (int ii = 0; ii < size; ii++)
            {
                // For example, curValue 1101 with four outputs gives src = {1, 0, 1, 1}, element
                // ii holding bit ii.
                src[ii] = (int)((UInt64)curValue >> ii) & 0x1;
            }

            // All outputs are written in one call, including the ones the mask left unchanged.
            outputRegister_.write(src);
        }
    }
}

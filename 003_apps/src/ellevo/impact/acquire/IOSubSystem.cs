using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;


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
    public abstract class IOSubSystem
    {
        /// <summary>
        /// Driver handle taken from the device once, in the constructor. Every native call below,
        /// and every DigitalInput and RTCtrProgram created here, is tied to it.
        /// </summary>
        protected readonly int hDrv_;

        /// <summary>
        /// The register methods below append to these lists, and these classes never clear them.
        /// The position an item lands at is the index callers later pass to input, output,
        /// getRTCtrProgram and the other accessors, so registration order is part of the public
        /// numbering.
        /// </summary>
        readonly protected List<DigitalInput> vInputs_ = new List<DigitalInput>();
        readonly protected List<DigitalOutput> vOutputs_ = new List<DigitalOutput>();
        readonly protected List<SyncOutput> vHDOutputs_ = new List<SyncOutput>();
        readonly protected List<SyncOutput> vVDOutputs_ = new List<SyncOutput>();
        readonly protected List<RTCtrProgram> RTCtrPrograms_ = new List<RTCtrProgram>();
        readonly protected List<PulseStartConfiguration> pulseStartConfigurations_ = new List<PulseStartConfiguration>();

        /// <summary>
        /// <p class="title">Constructs an <a class="el" href="classIOSubSystem.html">IOSubSystem</a> object</p>
        /// <p class="access">Accessible through all kind of libraries</p>
        /// </summary>
        ///
        /// <param name="device">
        /// <p style="margin-bottom:3px">
        /// [in] A reference to an <a class="el" href="classDevice.html">Device</a> object.
        /// </p>
        /// </param>
        ///
        /// <exception cref="EAccessDenied">EAccessDenied If the interface layout of the device is set to user defined.</p></exception>
        protected IOSubSystem( Device device )
        {
            // The layout check runs before the handle is copied, so a device whose interface
            // layout is not device specific never yields a half built subsystem. The documented
            // EAccessDenied comes from this call.
            device.validateInterfaceLayout( TDeviceInterfaceLayout.dilDeviceSpecific );
            hDrv_ = device.hDrv;
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Register a digital input.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="reg">
        ///   <p style="margin-bottom:3px">
        ///    [in] The digital input's register(<a class="el" href="classmv_1_1impact_1_1acquire_1_1PropertyIBoolean.html">PropertyIBoolean</a> object).
        ///   </p>
        /// </param>
        /// <param name="nr">
        ///   <p style="margin-bottom:3px">
        ///    [in] The digital input's index.
        ///   </p>
        /// </param>
        /// <param name="desc">
        ///   <p style="margin-bottom:3px">
        ///    [in] The digital input's description.
        ///   </p>
        /// </param>
        protected void registerDigitalInput(PropertyIBoolean reg, int nr, String desc)
        {
            // The nr argument is stored in the DigitalInput but does not decide the list position.
            // IOSubSystemCommon passes 0 for every input, yet each still gets its own index here.
            vInputs_.Add(new DigitalInput(hDrv_, reg, nr, desc));
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Register a digital output.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="reg">
        ///   <p style="margin-bottom:3px">
        ///    [in] The digital output register(<a class="el" href="classmv_1_1impact_1_1acquire_1_1PropertyIBoolean.html">PropertyIBoolean</a> object)
        ///   </p>
        /// </param>
        /// <param name="nr">
        ///   <p style="margin-bottom:3px">
        ///    [in] The digital output's index
        ///   </p>
        /// </param>
        /// <param name="desc">
        ///   <p style="margin-bottom:3px">
        ///    [in] The digital output's description
        ///   </p>
        /// </param>
        protected void registerDigitalOutput(PropertyIBoolean reg, int nr, String desc)
        {
            // Unlike inputs, outputs are created without the driver handle.
            vOutputs_.Add(new DigitalOutput(reg, nr, desc));
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Register a horizontal synchronization signal.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="hList">
        ///   <p style="margin-bottom:3px">
        ///    [in] The list's handle of the horizontal synchronization signal.
        ///   </p>
        /// </param>
		protected void registerHDOutput(int hList)
		{
			// Each call appends one entry, so the n-th registered horizontal signal is
			// HDOutput(n).
			vHDOutputs_.Add(new SyncOutput(hList));
		}

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Register a vertical synchronization signal.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="hList">
        ///   <p style="margin-bottom:3px">
        ///    [in] The list's handle of the vertical synchronization signal.
        ///   </p>
        /// </param>
		protected void registerVDOutput(int hList)
		{
			// Same rule as for horizontal signals: registration order gives the VDOutput index.
			vVDOutputs_.Add(new SyncOutput(hList));
		}

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Register a real-time controller program.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="hList">
        ///   <p style="margin-bottom:3px">
        ///    [in] The list's handle of the real-time controller program.
        ///   </p>
        /// </param>
        protected void registerRTCtrProgram(int hList)
        {
            // Appended in registration order, so RTCtrProgramCount grows by one per call.
            RTCtrPrograms_.Add(new RTCtrProgram(hDrv_, hList));
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Register a pulse start configuration.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="hList">
        ///   <p style="margin-bottom:3px">
        ///    [in] The list's handle of the pulse start configuration.
        ///   </p>
        /// </param>
        protected void registerPulseStartConfiguration(int hList) {
            // The count is read before Add, so the number handed to the new configuration equals
            // its own list position. The first one registered gets 0 and the third gets 2; keep
            // this order if the call is ever split up.
            pulseStartConfigurations_.Add(new PulseStartConfiguration(hList, pulseStartConfigurations_.Count));
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Register all real-time controller programs.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="hList">
        ///   <p style="margin-bottom:3px">
        ///    [in] The list's handle of the real-time controller programs.
        ///   </p>
        /// </param>
		protected unsafe void registerAllRTCtrPrograms(int hList)
		{
            // The incoming handle only sizes the loop. The same variable is then overwritten by
            // each DMR_FindList result.
            int componentHandle = hList;
            // -1 means the controller list was not found, and the device then gets no real-time
            // controller programs.
            if (componentHandle != -1) {
                ComponentList rtCtrPrograms = new ComponentList(componentHandle);
                // The size is read once, before the loop. The index goes into the flags argument
                // of DMR_FindList, with a null name, to pick the index-th list of type dltRTCtr.
                for (uint i = rtCtrPrograms.size, index = 0U; index < i; index++)
                {
                    // A failed lookup skips that index without an error. The number of registered
                    // programs can then be smaller than the list size, and later programs move
                    // down to fill the gap.
                    if (DMR_FindList(hDrv_, null, TDeviceListType.dltRTCtr, index, &componentHandle) == TDMR_ERROR.DMR_NO_ERROR)
                    {
                        registerRTCtrProgram(componentHandle);
                    }
                }
            }
		}

		//-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Update all digital inputs.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
		protected void updateDigitalInputs()
		{
			// Asks the driver to refresh the input states. The subclasses call this before reading
			// their input registers so the values are current.
			DMR_UpdateDigitalInputs(hDrv_);
		}

		//-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return a pulse start configuration.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="nr">
        ///   <p style="margin-bottom:3px">
        ///    [in] The pulse start configuration's index.
        ///   </p>
        /// </param>
        ///
        /// <returns>
        /// A <a class="el" href="classmv_1_1impact_1_1acquire_1_1PulseStartConfiguration.html">PulseStartConfiguration</a> object.
        /// </returns>
        ///
        public PulseStartConfiguration getPulseStartConfiguration(int nr) {
            // The index is the registration position. A value below 0, or at or beyond
            // pulseStartConfigurationCount, throws ArgumentOutOfRangeException from the list.
            return pulseStartConfigurations_[nr];
        }

		//-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return a real-time controller program.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="nr">
        ///   <p style="margin-bottom:3px">
        ///    [in] The real-time controller program's index.
        ///   </p>
        /// </param>
        ///
        /// <returns>
        /// A <a class="el" href="classmv_1_1impact_1_1acquire_1_1RTCtrProgram.html">RTCtrProgram</a> object.
        /// </returns>
		public RTCtrProgram getRTCtrProgram( int nr )
		{
            // Valid indices run from 0 to RTCtrProgramCount minus 1; anything else throws
            // ArgumentOutOfRangeException.
            return RTCtrPrograms_[nr];
		}
		
		//-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return a digital input.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="nr">
        ///   <p style="margin-bottom:3px">
        ///    [in] The digital input's index.
        ///   </p>
        /// </param>
        ///
        /// <returns>
        /// A <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalInput.html">DigitalInput</a> object.
        /// </returns>
		public DigitalInput input( int nr )
		{
			// Valid indices run from 0 to inputCount minus 1; anything else throws
			// ArgumentOutOfRangeException.
			return vInputs_[nr];
		}
		
		
		//-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return a digital output.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <param name="nr">
        ///   <p style="margin-bottom:3px">
        ///    [in] The digital output's index.
        ///   </p>
        /// </param>
        ///
        /// <returns>
        /// A <a class="el" href="classmv_1_1impact_1_1acquire_1_1DigitalOutput.html">DigitalOutput</a> object.
        /// </returns>
		public DigitalOutput output( int nr )
		{
			// Valid indices run from 0 to outputCount minus 1; anything else throws
			// ArgumentOutOfRangeException.
			return vOutputs_[nr];
		}
						
        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Read the input register.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <returns>
        /// The input register.
        /// </returns>
        public abstract UInt32 readInputRegister();

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Read the output register.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <returns>
        /// The output register.
        /// </returns>
        public abstract UInt32 readOutputRegister();

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Write the whole output register.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <exception cref="EAccessDenied">EAccessDenied If one or more bits within the mask refer to digital outputs that are currently bound to some acquisition device.</exception>
        ///
        /// <param name="value">
        ///   <p style="margin-bottom:3px">
        ///    [in] New value of the output register
        ///   </p>
        /// </param>
        public virtual void writeOutputRegister(UInt32 value)
        {
            // A mask of all ones means every bit of value is offered for writing. The subclasses
            // decide how many of those bits actually reach an output.
            writeOutputRegister( value, uint.MaxValue );
        }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Write a masked portion of the output register.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <exception cref="EAccessDenied">EAccessDenied If one or more bits within the mask refer to digital outputs that are currently bound to some acquisition device.</exception>
        ///
        /// <param name="value">
        ///   <p style="margin-bottom:3px">
        ///    [in] New value of the output register.
        ///   </p>
        /// </param>
        /// <param name="mask">
        ///   <p style="margin-bottom:3px">
        ///    [in] Mask used to write the value to the output register.
        ///   </p>
        /// </param>
        public abstract void writeOutputRegister(UInt32 value, UInt32 mask);

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return the number of digital inputs.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <value>
        /// The number of digital inputs
        /// </value>
        public int inputCount { get { return vInputs_.Count; } }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return the number of digital outputs.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <value>
        /// The number of digital outputs.
        /// </value>
        public int outputCount { get { return vOutputs_.Count; } }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return the number of real-time controller programs.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <value>
        /// The number of real-time controller programs.
        /// </value>
		public int RTCtrProgramCount { get { return RTCtrPrograms_.Count; } }

        //-----------------------------------------------------------------------------
        /// <summary>
        /// <p class="title">Return the number of pulse start configurations.</p>
        /// <p class="access">Accessible through all libraries.</p>
        /// </summary>
        ///
        /// <value>
        /// The number of pulse start configurations.
        /// </value>
        public int pulseStartConfigurationCount { get { return pulseStartConfigurations_.Count; } }

		/// <summary>
		/// The fourth parameter is named flags, but registerAllRTCtrPrograms uses it to carry the
		/// list index.
		/// </summary>
		[DllImport("mvDeviceManager", EntryPoint="DMR_FindList")]
		static extern unsafe TDMR_ERROR DMR_FindList( int hDrv, string name, TDeviceListType type, uint flags, int* phDevList );

		/// <summary>
		/// Native refresh of the driver's digital input states for the given driver handle.
		/// </summary>
		[DllImport("mvDeviceManager", EntryPoint="DMR_UpdateDigitalInputs")]
		static extern TDMR_ERROR DMR_UpdateDigitalInputs( int hDrv );
	}
}

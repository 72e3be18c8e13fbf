using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace ellevo.impact.acquire
{
    /// <summary>
    /// Represents the real-time controller program and thus acts as a container for <see cref="RTCtrProgramStep"/> objects.
    /// </summary>
    public sealed class RTCtrProgram : ComponentCollection
    {
        private readonly List<RTCtrProgramStep> programSteps_ = new List<RTCtrProgramStep>();
        private readonly PropertyI programSize_ = new PropertyI();
        private readonly ComponentList programStepList_ = new ComponentList();
        private readonly int hDrv_;

        /// <summary>
        /// Returns the controller mode.
        /// </summary>
        public readonly EnumPropertyI<TRTCtrlModes> mode = new EnumPropertyI<TRTCtrlModes>();

        /// <summary>
        /// Only used for storage and retrieval of a RTCtrl program.
        /// </summary>
        public readonly PropertyS fileName = new PropertyS();

        /// <summary>
        /// This parameter shows the actual processing state.
        /// </summary>
        public readonly PropertyS programState = new PropertyS();
        #region constructors
        internal RTCtrProgram(int hDrv, int hList) : base(hList)
        {
            this.hDrv_ = hDrv;
            var locator = new ComponentLocator(hList);
            locator.bindComponent(this.programSize_, "ProgramSize");
            locator.bindComponent(this.mode, "Mode");
            locator.bindComponent(this.fileName, "Filename");
            locator.bindComponent(this.programState, "ProgramState");
            locator.bindComponent(this.programStepList_, "RTCtrProgram");
            // Creates one RTCtrProgramStep wrapper for each entry the step list already holds.
            this.updateProgram();
        }
        #endregion

        /// <summary>
        /// Keeps programSteps_ the same length as the step list. Existing wrappers are kept and
        /// only the tail is cut or extended, so steps handed out earlier remain the same objects.
        /// When the list is not valid, nothing changes.
        /// </summary>
        private void updateProgram()
        {
            if (this.programStepList_.isValid)
            {
                int oldSize = this.programSteps_.Count;
                int newSize = (int)programStepList_.size;

                if (oldSize == newSize)
                {
                    return;
                }

                if (newSize < oldSize)
                {
                    this.programSteps_.RemoveRange(newSize, oldSize - newSize);
                    this.programSteps_.TrimExcess();
                }
                else
                {
                    // Skips the oldSize entries that already have wrappers, then wraps the rest.
                    // Example: with 3 wrappers and a list size of 5, entries 0 to 2 are skipped
                    // and entries 3 and 4 get new wrappers.
                    var it = this.programStepList_.GetEnumerator();
                    for (; oldSize > 0 && it.MoveNext(); --oldSize) { }
                    for (; it.MoveNext();)
                    {
                        programSteps_.Add(new RTCtrProgramStep(it.Current));
                    }
                }
            }
        }

        #region methods
        /// <summary>
        /// Returns a <see cref="RTCtrProgramStep"/> object belonging to this program.
        /// </summary>
        /// <param name="nr">The position of the step within the program starting from zero.</param>
        /// <returns>The <see cref="RTCtrProgramStep"/> object determined by the argument 'nr'.</returns>
        public RTCtrProgramStep programStep(int nr)
        {
            // Refreshes first because programSize can change the step count. An nr outside 0 to
            // count - 1 makes the List indexer throw.
            this.updateProgram();
            return this.programSteps_[nr];
        }

        /// <summary>
        /// Load a real-time controller program to a driver.
        /// </summary>
        public int load()
        {
            // Returns the driver's TDMR_ERROR as an int.
            return (int)DMR_LoadRTCtrProgram(hDrv_, hObj_);
        }

        /// <summary>
        /// Save the current real-time controller program to a file.
        /// </summary>
        public int save()
        {
            return (int)DMR_SaveRTCtrProgram(hDrv_, hObj_);
        }

        /// <summary>
        /// Returns the number of steps that are to be processed, or set the number of steps belonging to this program.
        /// </summary>
        public int programSize
        {
            get
            {
                return (int)this.programSize_;
            }
            set
            {
                this.programSize_.write(value);
                // Resizes the wrapper list right away, so programStep matches the new size.
                this.updateProgram();
            }
        }
        #endregion

        #region DllImport non-public C-Functions
        [DllImport("mvDeviceManager")]
        private static extern TDMR_ERROR DMR_LoadRTCtrProgram(int hDrv, int hRTCtrList);
        [DllImport("mvDeviceManager")]
        private static extern TDMR_ERROR DMR_SaveRTCtrProgram(int hDrv, int hRTCtrList);
        #endregion
    }
}

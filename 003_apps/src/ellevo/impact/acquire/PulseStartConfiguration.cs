/*
 * Presents one pulse start configuration entry as five typed properties. The constructor binds
 * each property by name through a ComponentLocator built on the inherited hObj_, and keeps the
 * index passed as nr, which the number property returns unchanged.
 */
namespace ellevo.impact.acquire
{
    public sealed class PulseStartConfiguration : ComponentCollection
    {
        private readonly int number_;

        public readonly EnumPropertyI<TPulseStartTrigger> pulseStartTrigger = new EnumPropertyI<TPulseStartTrigger>();
        public readonly EnumPropertyI<TDigitalSignal> digitalSignal = new EnumPropertyI<TDigitalSignal>();
        public readonly PropertyI divider = new PropertyI();
        public readonly PropertyF frequency_Hz = new PropertyF();
        public readonly EnumPropertyI<TTriggerMoment> triggerMoment = new EnumPropertyI<TTriggerMoment>();

        /// <summary>
        /// The locator is built from the inherited hObj_ rather than from hList directly, so
        /// binding runs after base(hList) has finished; nr is stored only so that number can report
        /// it.
        /// </summary>
        internal PulseStartConfiguration(int hList, int nr) : base(hList)
        {
            var locator = new ComponentLocator(hObj_);
            locator.bindComponent(this.pulseStartTrigger, "PulseStartTrigger");
            locator.bindComponent(this.digitalSignal, "DigitalSignal");
            locator.bindComponent(this.divider, "Divider");
            locator.bindComponent(this.frequency_Hz, "Frequency_Hz");
            locator.bindComponent(this.triggerMoment, "TriggerMoment");
            this.number_ = nr;
        }

        public int number
        {
            get
            {
                return this.number_;
            }
        }
    }
}

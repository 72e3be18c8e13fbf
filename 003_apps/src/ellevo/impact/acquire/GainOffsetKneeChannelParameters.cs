/*
 * Binds the float properties gain and offset_pc of one Gain/Offset/Knee channel to the children
 * "Gain" and "Offset_pc" of the list handle it is built from; the constructor is internal, so only
 * code in this assembly can create instances.
 */
namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Contains information about the Gain/Offset/Knee LUT channel.
    /// </summary>
    public sealed class GainOffsetKneeChannelParameters : ComponentCollection
    {
        public readonly PropertyF gain = new PropertyF();
        public readonly PropertyF offset_pc = new PropertyF();
        //-----------------------------------------------------------------------------
        internal GainOffsetKneeChannelParameters(int hList) :
            base(hList)
        //-----------------------------------------------------------------------------
        {
            ComponentLocator locator = new ComponentLocator(hList);
            locator.bindComponent(gain, "Gain");
            locator.bindComponent(offset_pc, "Offset_pc");
        }
    }
}

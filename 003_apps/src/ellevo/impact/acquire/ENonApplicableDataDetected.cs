/*
 * Raised for non-applicable data found during an update; the message names the file path.
 */
namespace ellevo.impact.acquire
{
    public class ENonApplicableDataDetected : EPropertyHandling
    {
        public ENonApplicableDataDetected(string path) : base("Non-applicable data has been detected during an update operation with file " + path, TPROPHANDLING_ERROR.PROPHANDLING_NON_APPLICABLE_DATA_DETECTED)
        {
        }
    }
}

/*
 * Raised for unprocessed components found during an update, carrying the file path in its message
 * plus a matching error code.
 */
namespace ellevo.impact.acquire
{
    public class EUnprocessedComponentsDetected : EPropertyHandling
    {
        public EUnprocessedComponentsDetected(string path) : base("Unprocessed components have been detected during an update operation with file " + path, TPROPHANDLING_ERROR.PROPHANDLING_UNPROCESSED_COMPONENTS_DETECTED)
        {
        }
    }
}

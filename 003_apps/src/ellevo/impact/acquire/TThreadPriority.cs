/*
 * Seven named thread priority levels, numbered in order from 0 to 6.
 */
namespace ellevo.impact.acquire
{
    public enum TThreadPriority
    {
        tpIdle = 0,
        tpLowest = 1,
        tpBelowNormal = 2,
        tpNormal = 3,
        tpAboveNormal = 4,
        tpHighest = 5,
        tpTimeCritical = 6
    } 
}

using System;

namespace ellevo.impact.acquire
{
    public enum TDeviceEventMode
    {
        demIgnore       = 0,
        demNotify       = 1,
    }

    [Flags]
    public enum TDeviceEventType : uint
    {
        detNone               = 0,
        detPnPArrival         = (1 << 0),
        detPnPRemoval         = (1 << 1),
        detFrameStart         = (1 << 2),
        detHistogramReady     = (1 << 3),

        /// <summary>
        /// (1 &lt;&lt; 4) - 1 is 16 - 1 = 15, binary 1111, so detAll sets exactly the four event
        /// bits defined above it.
        /// </summary>
        detAll                = ((1 << 4) - 1),
    }
}

/*
 * Event arguments for a ready request that count the open handles to it. Each read of data hands
 * out a new RequestReadyEventData and records it; when the last recorded one comes back through
 * unlockData, the request is unlocked. Both paths take internalLock_, so handlers on several
 * threads may take and release data at the same time.
 */
using System;

namespace ellevo.impact.acquire.helper
{
    public class RequestReadyEventArgs : EventArgs
    {
        private readonly Device device_;
        private readonly Request request_;
        private System.Collections.Generic.HashSet<RequestReadyEventData> requestReadyEventLocks_ = new System.Collections.Generic.HashSet<RequestReadyEventData>();
        private object internalLock_ = new object();

        internal RequestReadyEventArgs(Device device, Request request)
        {
            device_ = device;
            request_ = request;
        }

        internal void unlockData(RequestReadyEventData data)
        {
            lock (internalLock_)
            {
                // Passing an object twice, or one taken from other event args, throws
                // ArgumentException.
                if (false == requestReadyEventLocks_.Contains(data))
                {
                    throw new ArgumentException("The data object passed to the method currently does not hold a lock to this instance of the RequestReadyEventArgs class");
                }
                requestReadyEventLocks_.Remove(data);
                // Only the release of the last outstanding data object unlocks the request; e.g.
                // with two taken, the first release leaves it locked.
                if (requestReadyEventLocks_.Count == 0)
                {
                    request_.unlock();
                }
            }
        }

        public RequestReadyEventData data
        {
            get
            {
                // Every read creates a new object, so each one must be disposed on its own.
                lock (internalLock_)
                {
                    RequestReadyEventData evtData = new RequestReadyEventData(this, device_, request_);
                    requestReadyEventLocks_.Add(evtData);
                    return evtData;
                }
            }
        }
    };
}

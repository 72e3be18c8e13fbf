/*
 * A disposable handle to a ready request that keeps the request locked until it is disposed. It is
 * created only by RequestReadyEventArgs.data; Dispose hands it back through unlockData, and the
 * finalizer throws if it was never disposed.
 */
using System;

namespace ellevo.impact.acquire.helper
{
    public sealed class RequestReadyEventData : IDisposable
    {
        private readonly Device device_;
        private readonly Request request_;
        private RequestReadyEventArgs eventArgs_;

        private void Dispose(bool disposing)
        {
            // Explicit disposal releases the lock once; eventArgs_ is set to null so a second
            // Dispose does nothing.
            if (disposing)
            {
                if (eventArgs_ != null)
                {
                    eventArgs_.unlockData(this);
                    eventArgs_ = null;
                }
            }
            else
            {
                // Reached from the finalizer: an instance that still holds its lock throws
                // InvalidOperationException there instead of releasing it.
                if (eventArgs_ != null)
                {
                    throw new InvalidOperationException("For performance reasons instances of the class must be disposed BEFORE being touched by the garbage collector. Therefore 'Dispose' should be called by the application explicitly");
                }
            }
        }

        internal RequestReadyEventData(RequestReadyEventArgs eventArgs, Device device, Request request)
        {
            eventArgs_ = eventArgs;
            device_ = device;
            request_ = request;
        }

        ~RequestReadyEventData()
        {
            Dispose(false);
        }

        public Device device
        {
            get
            {
                return device_;
            }
        }

        public Request request
        {
            get
            {
                return request_;
            }
        }

        /// <summary>
        /// Becomes null after disposal.
        /// </summary>
        public RequestReadyEventArgs eventArgs
        {
            get
            {
                return eventArgs_;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppressing finalization after disposal keeps the finalizer's check from running.
            GC.SuppressFinalize(this);
        }
    };
}

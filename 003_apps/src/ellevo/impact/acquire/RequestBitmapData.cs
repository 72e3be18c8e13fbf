/*
 * Gives a caller a disposable handle on the Bitmap that a Request shares among all its handles.
 * Request.bitmapData registers each handle, and Dispose tells the request to drop it; the last
 * drop disposes the bitmap. A handle finalized without disposal throws InvalidOperationException
 * while its request link is still set.
 */
using System;
using System.Drawing;

namespace ellevo.impact.acquire
{
    public sealed class RequestBitmapData : IDisposable
    {
        private Request request_;
        private readonly Bitmap bitmap_;

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.request_ != null)
                {
                    // request_ is then set to null, so a second Dispose does nothing.
                    request_.unlockBitmap(this);
                    this.request_ = null;
                }
            }
            else
            {
                if (this.request_ != null)
                {
                    throw new InvalidOperationException("For performance reasons instances of the class must be disposed BEFORE being touched by the garbage collector. Therefore 'Dispose' should be called by the application explicitly");
                }
            }
        }

        internal RequestBitmapData(Bitmap bitmap, Request request)
        {
            this.bitmap_ = bitmap;
            this.request_ = request;
        }

        ~RequestBitmapData()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose the finalizer is suppressed, so the throwing branch of
            // Dispose(false) cannot run for this instance.
            GC.SuppressFinalize(this);
        }

        public Bitmap bitmap
        {
            get
            {
                return this.bitmap_;
            }
        }
    }
}

/*
 * Pauses or resumes a video stream for the lifetime of a scope and applies the opposite state on
 * disposal. The constructor applies the chosen state and raises an exception for any error code;
 * Dispose applies the other state once. Instances must be disposed explicitly: the finalizer
 * throws if a fully constructed instance was not disposed.
 */
using System;
using ellevo.impact.acquire;

namespace ellevo.impact.acquire.labs
{
    public sealed class VideoStreamPauseScope : IDisposable
    {
        private VideoStream stream_;
        private bool hasBeenConstructed_;
        private bool hasBeenDisposed_;
        private readonly bool pausedWithinScope_;

        private void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // Only the first Dispose acts; later calls find hasBeenDisposed_ set.
                if (!hasBeenDisposed_)
                {
                    if (pausedWithinScope_)
                    {
                        stream_.resume();
                    }
                    else
                    {
                        stream_.pause();
                    }

                    hasBeenDisposed_ = true;
                }
            }
            else
            {
                // hasBeenConstructed_ keeps the finalizer from throwing for an object whose
                // constructor stopped before finishing.
                if (!hasBeenDisposed_ && hasBeenConstructed_)
                {
                    throw new InvalidOperationException("For obvious reasons instances of the class must be disposed BEFORE being touched by the garbage collector. Therefore 'Dispose' should be called by the application explicitly");
                }
            }

        }
        public VideoStreamPauseScope(VideoStream stream, bool pausedWithinScope)
        {
            // Set to true only at the end of the constructor, after the pause or resume returned
            // DMR_NO_ERROR.
            hasBeenConstructed_ = false;
            stream_ = stream;
            hasBeenDisposed_ = false;
            pausedWithinScope_ = pausedWithinScope;

            TDMR_ERROR result = TDMR_ERROR.DMR_NO_ERROR;
            if (pausedWithinScope_)
            {
                result = (TDMR_ERROR)stream_.pause();
            }
            else
            {
                result = (TDMR_ERROR)stream_.resume();
            }

            if (result != TDMR_ERROR.DMR_NO_ERROR)
            {
                ExceptionFactory.raiseException(result);
            }

            hasBeenConstructed_ = true;
        }

        /// <summary>
        /// Defaults to pausing within the scope.
        /// </summary>
        public VideoStreamPauseScope(VideoStream pStream) : this(pStream, true)
        {
        }

        ~VideoStreamPauseScope()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    };
}

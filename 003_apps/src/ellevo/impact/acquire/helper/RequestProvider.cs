/*
 * Runs image acquisition for one device on a background thread and hands every finished request to
 * onRequestReady subscribers. acquisitionStart creates the function interface, attaches one pinned
 * heap buffer per request sized by the current capture buffer layout, and starts captureThread;
 * acquisitionStop clears boThreadRunning_ and joins the thread. The thread keeps every free
 * request queued, waits for results, raises the event and requeues. When the device is about to
 * close, or the provider is finalized, cleanUp stops the thread, detaches the buffers and drops
 * the interfaces, so a later acquisitionStart sets them up again.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ellevo.impact.acquire.helper
{
    public class RequestProvider
    {
        private Device device_;
        private FunctionInterface fi_;
        private ImageRequestControl irc_;
        private Thread thread_;
        /// <summary>
        /// Shared between caller and capture thread: set before the thread starts, cleared by
        /// acquisitionStop or by the capture thread when it catches an error.
        /// </summary>
        private bool boThreadRunning_;
        /// <summary>
        /// Keeps every buffer attached to a request referenced, and so still pinned, for as long as
        /// the driver may write into it.
        /// </summary>
        private List<IRequestBuffer> buffers_ = new List<IRequestBuffer>();

        private void captureThread()
        {
            try
            {
                // All free requests are queued before acquisition is started, so the device has
                // somewhere to put the first images.
                requestImages();

                // Only with assbUser does this class start and stop acquisition itself; under
                // other behaviours it makes no start or stop call.
                if (device.acquisitionStartStopBehaviour.read() == TAcquisitionStartStopBehaviour.assbUser)
                {
                    TDMR_ERROR currentResult = TDMR_ERROR.DMR_NO_ERROR;
                    int nResult = fi_.acquisitionStart();
                    if ((currentResult = (TDMR_ERROR)nResult) != TDMR_ERROR.DMR_NO_ERROR)
                    {
                        throw new ArgumentException(string.Format("'FunctionInterface.acquisitionStart' returned with an unexpected result: {0}({1})", currentResult, ImpactAcquireException.getErrorCodeAsString(currentResult)));
                    }
                }

                int requestNumber = -1;
                Request pRequest = null;
                while (boThreadRunning_)
                {
                    // The 200 ms timeout bounds how long the loop takes to notice boThreadRunning_
                    // going false, and so how long acquisitionStop may block in Join; a timeout
                    // yields an invalid number and the loop waits again.
                    requestNumber = fi_.imageRequestWaitFor(200);
                    pRequest = fi_.isRequestNrValid(requestNumber) ? fi_.getRequest(requestNumber) : (Request)null;
                    if (pRequest != null)
                    {
                        notifyRequestReady(new RequestReadyEventArgs(device, pRequest));
                        // A delivered request is free again only once every data object taken from
                        // its event args was disposed; requeueing here picks up whichever requests
                        // are free at that moment.
                        requestImages();
                    }
                }

                if (device.acquisitionStartStopBehaviour.read() == TAcquisitionStartStopBehaviour.assbUser)
                {
                    TDMR_ERROR currentResult = TDMR_ERROR.DMR_NO_ERROR;
                    int nResult = fi_.acquisitionStop();
                    if ((currentResult = (TDMR_ERROR)nResult) != TDMR_ERROR.DMR_NO_ERROR)
                    {
                        throw new ArgumentException(string.Format("'FunctionInterface.acquisitionStop' returned with an unexpected result: {0}({1})", currentResult, ImpactAcquireException.getErrorCodeAsString(currentResult)));
                    }
                }

                fi_.imageRequestReset(0, 0);
            }
            catch (ArgumentException e)
            {
                // an unhandled exception would end the process: the capture ends and the error is reported instead
                boThreadRunning_ = false;
                Console.Error.WriteLine(e.Message);
            }
        }

        private void cleanUp()
        {
            // Stops the thread first so nothing still uses the buffers when they are detached.
            acquisitionStop();
            freeCaptureBuffers();
            fi_ = null;
            irc_ = null;
        }

        private void createCaptureBuffers(int bufferSize, int bufferAlignment)
        {
            // Any previous set is detached first, so repeated starts don't stack buffers.
            freeCaptureBuffers();
            TDMR_ERROR currentResult = TDMR_ERROR.DMR_NO_ERROR;
            int num = fi_.requestCount;
            for (int i = 0; i < num; ++i)
            {
                Request request = fi_.getRequest(i);
                UserSuppliedHeapBuffer buffer = new UserSuppliedHeapBuffer(bufferSize, bufferAlignment);
                buffers_.Add(buffer);
                // If attaching fails, every buffer attached so far is detached and released before
                // throwing.
                int nResult = request.attachUserBuffer(buffer.pointer, buffer.size);
                if ((currentResult = (TDMR_ERROR)nResult) != TDMR_ERROR.DMR_NO_ERROR)
                {
                    freeCaptureBuffers();
                    throw new ArgumentException(string.Format("An error occurred while attaching a buffer to request number {0}: {1}.", i, ImpactAcquireException.getErrorCodeAsString(currentResult)));
                }
            }
        }

        private void freeCaptureBuffers()
        {
            if (fi_ != null)
            {
                int num = fi_.requestCount;
                TDMR_ERROR currentResult = TDMR_ERROR.DMR_NO_ERROR;
                for (int i = 0; i < num; ++i)
                {
                    Request request = fi_.getRequest(i);
                    // Only requests in user-memory mode have a buffer to detach; a detach error
                    // throws before buffers_ is cleared.
                    if (request.imageMemoryMode.read() == TRequestImageMemoryMode.rimmUser)
                    {
                        int nResult = request.detachUserBuffer();
                        if ((currentResult = (TDMR_ERROR)nResult) != TDMR_ERROR.DMR_NO_ERROR)
                            throw new ArgumentException(string.Format("An error occurred while detaching a buffer from request number {0}: {1}.", i, ImpactAcquireException.getErrorCodeAsString(currentResult)));
                    }
                }
            }
            // Also runs when fi_ is null, so the list is emptied even without an interface.
            buffers_.Clear();
        }

        private void notifyRequestReady(RequestReadyEventArgs requestReadyEventArgs)
        {
            // Reading data registers one lock on the request and disposing it at the end of the
            // using block drops that lock, so the request is unlocked after the handlers return
            // unless a handler took its own data object and still holds it.
            using (requestReadyEventArgs.data)
            {
                if (onRequestReady != null)
                {
                    onRequestReady(this, requestReadyEventArgs);
                }
            }
        }

        private void requestImages()
        {
            int nResult;
            TDMR_ERROR currentResult = TDMR_ERROR.DMR_NO_ERROR;
            // imageRequestSingle returns 0 each time it queues a request and is called until it
            // returns anything else; the only other result accepted is
            // DEV_NO_FREE_REQUEST_AVAILABLE. E.g. with 4 free requests it returns 0 four times,
            // then that code.
            while ((nResult = fi_.imageRequestSingle()) == 0)
            {
                // nothing to do here...
                ;
            }

            if ((currentResult = (TDMR_ERROR)nResult) != TDMR_ERROR.DEV_NO_FREE_REQUEST_AVAILABLE)
            {
                throw new ArgumentException(string.Format("'FunctionInterface.imageRequestSingle' returned with an unexpected result: {0}({1})", currentResult, ImpactAcquireException.getErrorCodeAsString(currentResult)));
            }
        }

        internal void deviceWillBeClosed(object sender, DeviceWillBeClosedEventArgs e)
        {
            cleanUp();
        }

        protected virtual IRequestBuffer createBuffer(int size, int alignment)
        {
            return new UserSuppliedHeapBuffer(size, alignment);
        }

        public RequestProvider(Device device)
        {
            // The provider subscribes itself so it can tear down before the device closes; the
            // finalizer unsubscribes again.
            device.onDeviceWillBeClosed += deviceWillBeClosed;
            device_ = device;
        }

        ~RequestProvider()
        {
            device.onDeviceWillBeClosed -= deviceWillBeClosed;
            cleanUp();
        }

        public Device device
        {
            get
            {
                return device_;
            }
        }

        public void acquisitionStart()
        {
            // A second start while the thread runs does nothing.
            if (!boThreadRunning_)
            {
                if (fi_ == null) { fi_ = new FunctionInterface(device); }
                if (irc_ == null) { irc_ = new ImageRequestControl(device); }
                int size = 0;
                int alignment = 0;
                // Size and alignment come from the driver's current settings; buffers are
                // recreated on each start, so a layout change takes effect after a stop and start.
                fi_.getCurrentCaptureBufferLayout(irc_, out size, out alignment);
                createCaptureBuffers(size, alignment);
                thread_ = new Thread(captureThread);
                boThreadRunning_ = true;
                thread_.Start();
            }
        }

        public void acquisitionStop()
        {
            if (boThreadRunning_)
            {
                // Cleared before Join so the thread leaves its loop, stops acquisition if needed
                // and returns.
                boThreadRunning_ = false;
                thread_.Join();
                thread_ = null;
            }
        }

        public event RequestReadyEventHandler onRequestReady;
    }
}

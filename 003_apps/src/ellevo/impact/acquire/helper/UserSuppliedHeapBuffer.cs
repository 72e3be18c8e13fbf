/*
 * Provides a request buffer in managed memory: a byte array with alignment extra bytes, pinned for
 * the object's lifetime so its address stays fixed, and a pointer rounded up inside it to the
 * requested alignment. The pin is released only in the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace ellevo.impact.acquire.helper
{
    public class UserSuppliedHeapBuffer : IRequestBuffer
    {
        private readonly byte[] pBuf_;
        private readonly int size_;
        private readonly int alignment_;
        private GCHandle pBufHandle_;
        private IntPtr ptr_;

        public UserSuppliedHeapBuffer(int size, int alignment)
        {
            // The extra alignment bytes leave room to move the start up to the next boundary and
            // still fit size bytes, e.g. size 100, alignment 64 and an array at 0x1010 give the
            // pointer 0x1040, with the array ending at 0x10B4.
            pBuf_ = new byte[size + alignment];
            size_ = size;
            alignment_ = alignment;
            pBufHandle_ = GCHandle.Alloc(pBuf_, GCHandleType.Pinned);
            // An alignment of 0 leaves the pointer at the array's start.
            ptr_ = pBufHandle_.AddrOfPinnedObject().align(alignment);
        }

        ~UserSuppliedHeapBuffer()
        {
            pBufHandle_.Free();
        }

        public IntPtr pointer
        {
            get
            {
                return ptr_;
            }
        }

        public int size
        {
            get
            {
                return size_;
            }
        }

        public int alignment
        {
            get
            {
                return alignment_;
            }
        }
    };
}

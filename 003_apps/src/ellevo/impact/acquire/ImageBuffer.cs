using System;
using System.Runtime.InteropServices;

namespace ellevo.impact.acquire
{
    /// <summary>
    /// Public struct containing channel data
    /// </summary>
    public struct ChannelData
    {
        /// <summary>
        /// Offset of the first pixel in this channel up to the start of the line in bytes
        /// </summary>
        public readonly int channelOffset;
        /// <summary>
        /// The difference of the start address of two neighbouring lines in bytes
        /// </summary>
        public readonly int linePitch;
        /// <summary>
        /// The distance of the first pixel of two neighbouring pixels in bytes. Might be negative e.g. for bottom up images of BMPs
        /// </summary>
        public readonly int pixelPitch;
        /// <summary>
        /// A letter representing this channel. Currently the usage of 'R', 'G' and 'B' is used within the original Bayer pattern.
        /// This information e.g. will be used by the display control to determine the correct color pattern, that needs to be applied when displaying a raw Bayer tile.
        /// </summary>
        public readonly char channelDesc;

        /// <summary>
        /// Reads entry nr (zero-based) from the native channel array; channels must point to at
        /// least nr + 1 entries, since nr is not range-checked and the read is a raw pointer
        /// access.
        /// </summary>
        internal unsafe ChannelData(IntPtr channels, int nr)
        {
            // Each native entry is larger than this struct: it occupies
            // Marshal.SizeOf(ChannelData) plus 8188 bytes. With a 16-byte struct, entry 2 starts 2
            // * 8204 = 16408 bytes into the array.
            ChannelData Value = *(ChannelData*)((byte*)channels.ToPointer() + nr * (Marshal.SizeOf(typeof(ChannelData)) + 8188));
            this.channelOffset = Value.channelOffset;
            this.linePitch = Value.linePitch;
            this.pixelPitch = Value.pixelPitch;
            // Only the low 8 bits are kept, because the channel letter is a single byte. The
            // result is always in the range 0-255.
            this.channelDesc = (char)(Byte)Value.channelDesc;
        }
    }

    /// <summary>
    /// Provides access to an image buffer
    /// </summary>
    public partial struct ImageBuffer
    {
        /// <summary>
        /// The number of bytes per pixel
        /// </summary>
        public readonly int bytesPerPixel;
        /// <summary>
        /// The height of the image in pixels
        /// </summary>
        public readonly int height;
        /// <summary>
        /// The width of the image in pixels
        /// </summary>
        public readonly int width;
        /// <summary>
        /// The pixel format see described in <see cref="T:TImageBufferPixelFormat"/>.
        /// </summary>
        public readonly TImageBufferPixelFormat pixelFormat;
        /// <summary>
        /// The total size of the buffer in bytes.
        /// </summary>
        public readonly int size;
        /// <summary>
        /// A pointer to the image data. <br /><br /><b>NOTE</b>: This property will be 0 for an image with multiple channels (e.g. 
        /// RAW Bayer data) as in this cases the data is split into several 'planes'. So a more detailed description of this image buffer can be found in <see cref="P:channels"/> and 
        /// <see cref="P:channelCount"/>.
        /// </summary>
        public readonly IntPtr data;
        /// <summary>
        /// The total number of channels this image consists of. This property will always return 1 for normal non Bayer images.
        /// </summary>
        public readonly int channelCount;
        /// <summary>
        /// An array that describes the contents of each channel.
        /// </summary>
        public readonly IntPtr channels;
        /// <summary>
        /// These entry points pass ImageBuffer by pointer, so the field order and types of this
        /// struct must stay in line with the native layout. Reordering or adding fields would
        /// corrupt every read through them.
        /// </summary>
        [DllImport("mvDeviceManager.dll", EntryPoint = "DMR_GetImageRequestBuffer")]
        static extern TDMR_ERROR DMR_GetImageRequestBuffer(Int32 hDrv, Int32 requestNr, ref IntPtr ppBuffer);
        /// <summary>
        /// A descriptor obtained here is given back through DMR_ReleaseImageRequestBufferDesc.
        /// </summary>
        [DllImport("mvDeviceManager.dll", EntryPoint = "DMR_AllocImageRequestBufferDesc")]
        static extern unsafe TDMR_ERROR DMR_AllocImageRequestBufferDesc(ImageBuffer** ppBuffer, Int32 channelCount);
        [DllImport("mvDeviceManager.dll", EntryPoint = "DMR_ReleaseImageRequestBufferDesc")]
        static extern unsafe TDMR_ERROR DMR_ReleaseImageRequestBufferDesc(ImageBuffer** ppBuffer);
        [DllImport("mvDeviceManager.dll", EntryPoint = "DMR_CopyImageRequestBufferDesc")]
        static extern unsafe TDMR_ERROR DMR_CopyImageRequestBufferDesc(ImageBuffer* pSrc, ImageBuffer** ppDst, Int32 flags);
        /// <summary>
        /// A buffer obtained here is given back through DMR_ReleaseImageBuffer, not the descriptor
        /// release call.
        /// </summary>
        [DllImport("mvDeviceManager.dll", EntryPoint = "DMR_AllocImageBuffer")]
        static extern unsafe TDMR_ERROR DMR_AllocImageBuffer(ImageBuffer** ppBuffer, TImageBufferPixelFormat pixelFormat, Int32 width, Int32 height);
        [DllImport("mvDeviceManager.dll", EntryPoint = "DMR_ReleaseImageBuffer")]
        static extern unsafe TDMR_ERROR DMR_ReleaseImageBuffer(ImageBuffer** ppBuffer);
        [DllImport("mvDeviceManager.dll", EntryPoint = "DMR_CopyImageBuffer")]
        static extern unsafe TDMR_ERROR DMR_CopyImageBuffer(ImageBuffer* pSrc, ImageBuffer** ppDst, Int32 flags);
        /// <summary>
        /// Initialise a new instance of the <see cref="ellevo.impact.acquire.ImageBuffer"/> class.
        /// </summary>
        /// <param name="device">the device from where the image is coming</param>
        /// <param name="requestNr">request number to its corresponding image buffer from request queue</param>
        public ImageBuffer(Device device, int requestNr)
            : this(device.hDrv, requestNr)
        {
        }
    }
}

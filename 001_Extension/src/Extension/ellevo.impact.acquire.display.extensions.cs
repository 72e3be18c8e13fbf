/*
 * Turns an acquisition Request into the arguments that an ImageDisplay's SetImage overloads take,
 * so a captured buffer can be shown without the caller working out its layout. The request's pixel
 * format is read once and mapped to a display format flag and a bits-per-pixel value. The buffer
 * pointer, plus channel offsets for planar formats, becomes an array of plane pointers. Width,
 * height and line pitch are passed through unchanged from the request. A null request instead goes
 * to the pointer-based overload with a zero pointer and zero sizes.
 */
using System;
using ellevo.impact.acquire.helper;

namespace ellevo.impact.acquire.display
{
    #region class definitions

    /// @ingroup welbeRo_CPP_display_extensions
    /// @brief This class provides extension methods for the classes defined in the 'ellevo.impact.acquire.display' namespace.
    /// \if EXAMPLES
    /// \sa ImageDisplay
    /// \endif
    public static class ImageDisplayExtensions
    {
        /// \brief Sets the image of this display element directly from a technology specific request object.
        /// \param[in] pRequest A request object shipped with a result from a technology specific image aquisition
        /// engine. Valid pointers must point to a valid Request object.
        public static void SetImage(this ImageDisplay display, Request pRequest)
        {
            // A null request does not throw here; it becomes an empty image call instead of being
            // dereferenced.
            if (pRequest == null)
            {
                // A zero pointer and all-zero dimensions are handed on, so this call gives the
                // display no image data.
                display.SetImage(IntPtr.Zero, 0, 0, 0, 0);
            }
            else
            {
                // Base address of the image; every plane pointer built below is derived from it.
                IntPtr pBuffer = pRequest.imageData.read();
                // Packed formats use this single plane; only the planar cases replace it with one
                // pointer per channel.
                var colorPlanes = new IntPtr[] { pBuffer };

                // These defaults apply to any format the switch does not list, so an unlisted
                // format is passed on as 8-bit mono from a single plane.
                var formatFlags = TFormatFlags.ffMono;
                int bitsPerPixel = 8;
                switch (pRequest.imagePixelFormat.read())
                {
                case TImageBufferPixelFormat.ibpfMono8:
                    formatFlags = TFormatFlags.ffMono;
                    bitsPerPixel = 8;
                    break;
                // For packed RGB the bit depth comes from the request's pixel pitch in bytes. For
                // example, a pitch of 4 gives 4 * 8 = 32 bits and a pitch of 3 gives 24. Since
                // RGBx and RGB map to the same flag, this value is what tells them apart.
                case TImageBufferPixelFormat.ibpfRGBx888Packed:
                    formatFlags = TFormatFlags.ffRGB888xPacked;
                    bitsPerPixel = pRequest.imagePixelPitch.read() * 8;
                    break;
                case TImageBufferPixelFormat.ibpfBGR888Packed:
                    formatFlags = TFormatFlags.ffBGR888xPacked;
                    bitsPerPixel = pRequest.imagePixelPitch.read() * 8;
                    break;
                case TImageBufferPixelFormat.ibpfRGB888Packed:
                    formatFlags = TFormatFlags.ffRGB888xPacked;
                    bitsPerPixel = pRequest.imagePixelPitch.read() * 8;
                    break;
                // Both planar RGB formats share one flag. Their planes are listed by channel
                // offsets 2, 1, 0, the reverse of the YUV422 planar case below, and bitsPerPixel
                // keeps its default of 8.
                case TImageBufferPixelFormat.ibpfRGBx888Planar:
                case TImageBufferPixelFormat.ibpfRGB888Planar:
                    formatFlags = TFormatFlags.ffRGB888xPlanar;
                    colorPlanes = new IntPtr[]
                    {
                        pBuffer.add(pRequest.imageChannelOffset.read(2)),
                        pBuffer.add(pRequest.imageChannelOffset.read(1)),
                        pBuffer.add(pRequest.imageChannelOffset.read(0))
                    };
                    break;
                // From here on, the bit depth is a fixed value per format rather than read from
                // the request. For example, 10-bit YUV422 gives 20 and 10-bit YUV444 gives 30.
                case TImageBufferPixelFormat.ibpfYUV411_UYYVYY_Packed:
                    formatFlags = TFormatFlags.ffYUV411_UYYVYY;
                    bitsPerPixel = 12;
                    break;
                case TImageBufferPixelFormat.ibpfYUV422Packed:
                    formatFlags = TFormatFlags.ffYUY2;
                    bitsPerPixel = 16;
                    break;
                case TImageBufferPixelFormat.ibpfYUV422_10Packed:
                    formatFlags = TFormatFlags.ffYUY2;
                    bitsPerPixel = 20;
                    break;
                case TImageBufferPixelFormat.ibpfYUV422_UYVYPacked:
                    formatFlags = TFormatFlags.ffUYVY;
                    bitsPerPixel = 16;
                    break;
                case TImageBufferPixelFormat.ibpfYUV422_UYVY_10Packed:
                    formatFlags = TFormatFlags.ffUYVY;
                    bitsPerPixel = 20;
                    break;
                case TImageBufferPixelFormat.ibpfYUV444_UYVPacked:
                    formatFlags = TFormatFlags.ffUYV444;
                    bitsPerPixel = 24;
                    break;
                case TImageBufferPixelFormat.ibpfYUV444_UYV_10Packed:
                    formatFlags = TFormatFlags.ffUYV444;
                    bitsPerPixel = 30;
                    break;
                case TImageBufferPixelFormat.ibpfYUV444Packed:
                    formatFlags = TFormatFlags.ffYUV444;
                    bitsPerPixel = 24;
                    break;
                case TImageBufferPixelFormat.ibpfYUV444_10Packed:
                    formatFlags = TFormatFlags.ffYUV444;
                    bitsPerPixel = 30;
                    break;
                // Planes follow the channel offsets in the order 0, 1, 2, and bitsPerPixel again
                // stays at the default of 8.
                case TImageBufferPixelFormat.ibpfYUV422Planar:
                    formatFlags = TFormatFlags.ffYUV422Planar;
                    colorPlanes = new IntPtr[]
                    {
                        pBuffer.add(pRequest.imageChannelOffset.read(0)),
                        pBuffer.add(pRequest.imageChannelOffset.read(1)),
                        pBuffer.add(pRequest.imageChannelOffset.read(2))
                    };
                    break;
                // Mono depths above 8 share the ffMono flag, so only bitsPerPixel separates 10,
                // 12, 14 and 16 bit data. The two packed 12-bit layouts get their own flags
                // instead.
                case TImageBufferPixelFormat.ibpfMono10:
                    formatFlags = TFormatFlags.ffMono;
                    bitsPerPixel = 10;
                    break;
                case TImageBufferPixelFormat.ibpfMono12:
                    formatFlags = TFormatFlags.ffMono;
                    bitsPerPixel = 12;
                    break;
                case TImageBufferPixelFormat.ibpfMono12Packed_V1:
                    formatFlags = TFormatFlags.ffMono12Packed_V1;
                    bitsPerPixel = 12;
                    break;
                case TImageBufferPixelFormat.ibpfMono12Packed_V2:
                    formatFlags = TFormatFlags.ffMono12Packed_V2;
                    bitsPerPixel = 12;
                    break;
                case TImageBufferPixelFormat.ibpfMono14:
                    formatFlags = TFormatFlags.ffMono;
                    bitsPerPixel = 14;
                    break;
                case TImageBufferPixelFormat.ibpfMono16:
                    formatFlags = TFormatFlags.ffMono;
                    bitsPerPixel = 16;
                    break;
                // Wide RGB formats report three times the channel depth, for example 3 * 12 = 36
                // for RGB121212. All of them except the BGR variant share ffRGB2BytePacked.
                case TImageBufferPixelFormat.ibpfRGB101010Packed:
                    formatFlags = TFormatFlags.ffRGB2BytePacked;
                    bitsPerPixel = 30;
                    break;
                case TImageBufferPixelFormat.ibpfBGR101010Packed_V2:
                    formatFlags = TFormatFlags.ffBGR2BytePacked;
                    bitsPerPixel = 30;
                    break;
                case TImageBufferPixelFormat.ibpfRGB121212Packed:
                    formatFlags = TFormatFlags.ffRGB2BytePacked;
                    bitsPerPixel = 36;
                    break;
                case TImageBufferPixelFormat.ibpfRGB141414Packed:
                    formatFlags = TFormatFlags.ffRGB2BytePacked;
                    bitsPerPixel = 42;
                    break;
                case TImageBufferPixelFormat.ibpfRGB161616Packed:
                    formatFlags = TFormatFlags.ffRGB2BytePacked;
                    bitsPerPixel = 48;
                    break;
                }

                // Width, height and line pitch are read only here, after the format has been
                // resolved. Line pitch is passed separately from width, so a row may span more
                // bytes than width times pixel size.
                display.SetImage(colorPlanes, formatFlags, pRequest.imageWidth.read(), pRequest.imageHeight.read(), bitsPerPixel, pRequest.imageLinePitch.read());
            }
        }
    }
    #endregion
}

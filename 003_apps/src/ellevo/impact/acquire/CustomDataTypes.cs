/*
 * Converts pixel format values between the two pixel format enumerations of the acquire library,
 * and from the buffer enumeration to the System.Drawing.Imaging.PixelFormat used by GDI+ bitmaps.
 * Each conversion is a single switch with no shared state, so the methods can be called in any
 * order. The destination-to-buffer and buffer-to-destination maps pair the same members in both
 * directions, so a round trip returns the starting value. The GDI+ map accepts only five buffer
 * formats, and every unmatched value ends in an ArgumentException rather than a fallback format.
 */
using System;
using System.Drawing.Imaging;

namespace ellevo.impact.acquire
{
    /// <summary>
    /// Utility method extension for TImageDestinationPixelFormat
    /// </summary>
    /// <since> 2.25.0 </since>
    public static class TImageDestinationPixelFormatExtension
    {
        /// <summary>
        /// Returns the equivalent <see cref="TImageBufferPixelFormat"/> member for a given <see cref="TImageDestinationPixelFormat"/>
        /// </summary>
        /// <param name="imageDestinationPixelFormat">The given <see cref="TImageDestinationPixelFormat"/> to resolve</param>
        /// <returns>A <see cref="TImageBufferPixelFormat"/> member for the given <see cref="TImageDestinationPixelFormat"/></returns>
        /// <exception cref="System.ArgumentException"> if resolution has failed</exception>
        public static TImageBufferPixelFormat asImageBufferPixelFormat(this TImageDestinationPixelFormat imageDestinationPixelFormat)
        {
            // Each case pairs members whose names differ only in the idpf/ibpf prefix, and nothing
            // is computed from the underlying integer values, so the two enumerations need not
            // share numbering; for example idpfMono12Packed_V2 returns ibpfMono12Packed_V2.
            switch (imageDestinationPixelFormat)
            {
                // Auto maps to Auto, so no concrete format is chosen at this point.
                case TImageDestinationPixelFormat.idpfAuto:
                    return TImageBufferPixelFormat.ibpfAuto;
                case TImageDestinationPixelFormat.idpfRaw:
                    return TImageBufferPixelFormat.ibpfRaw;
                case TImageDestinationPixelFormat.idpfMono8:
                    return TImageBufferPixelFormat.ibpfMono8;
                case TImageDestinationPixelFormat.idpfRGBx888Packed:
                    return TImageBufferPixelFormat.ibpfRGBx888Packed;
                case TImageDestinationPixelFormat.idpfYUV422Packed:
                    return TImageBufferPixelFormat.ibpfYUV422Packed;
                case TImageDestinationPixelFormat.idpfRGB888Planar:
                    return TImageBufferPixelFormat.ibpfRGB888Planar;
                case TImageDestinationPixelFormat.idpfRGBx888Planar:
                    return TImageBufferPixelFormat.ibpfRGBx888Planar;
                case TImageDestinationPixelFormat.idpfMono10:
                    return TImageBufferPixelFormat.ibpfMono10;
                case TImageDestinationPixelFormat.idpfMono12:
                    return TImageBufferPixelFormat.ibpfMono12;
                case TImageDestinationPixelFormat.idpfMono14:
                    return TImageBufferPixelFormat.ibpfMono14;
                case TImageDestinationPixelFormat.idpfMono16:
                    return TImageBufferPixelFormat.ibpfMono16;
                case TImageDestinationPixelFormat.idpfRGB888Packed:
                    return TImageBufferPixelFormat.ibpfRGB888Packed;
                case TImageDestinationPixelFormat.idpfYUV422Planar:
                    return TImageBufferPixelFormat.ibpfYUV422Planar;
                case TImageDestinationPixelFormat.idpfRGB101010Packed:
                    return TImageBufferPixelFormat.ibpfRGB101010Packed;
                case TImageDestinationPixelFormat.idpfRGB121212Packed:
                    return TImageBufferPixelFormat.ibpfRGB121212Packed;
                case TImageDestinationPixelFormat.idpfRGB141414Packed:
                    return TImageBufferPixelFormat.ibpfRGB141414Packed;
                case TImageDestinationPixelFormat.idpfRGB161616Packed:
                    return TImageBufferPixelFormat.ibpfRGB161616Packed;
                case TImageDestinationPixelFormat.idpfYUV411_UYYVYY_Packed:
                    return TImageBufferPixelFormat.ibpfYUV411_UYYVYY_Packed;
                case TImageDestinationPixelFormat.idpfYUV422_UYVYPacked:
                    return TImageBufferPixelFormat.ibpfYUV422_UYVYPacked;
                // The _V1 and _V2 packed Mono12 variants are kept distinct, and each maps only to
                // its own counterpart.
                case TImageDestinationPixelFormat.idpfMono12Packed_V1:
                    return TImageBufferPixelFormat.ibpfMono12Packed_V1;
                case TImageDestinationPixelFormat.idpfMono12Packed_V2:
                    return TImageBufferPixelFormat.ibpfMono12Packed_V2;
                case TImageDestinationPixelFormat.idpfYUV422_10Packed:
                    return TImageBufferPixelFormat.ibpfYUV422_10Packed;
                case TImageDestinationPixelFormat.idpfYUV422_UYVY_10Packed:
                    return TImageBufferPixelFormat.ibpfYUV422_UYVY_10Packed;
                case TImageDestinationPixelFormat.idpfBGR888Packed:
                    return TImageBufferPixelFormat.ibpfBGR888Packed;
                case TImageDestinationPixelFormat.idpfBGR101010Packed_V2:
                    return TImageBufferPixelFormat.ibpfBGR101010Packed_V2;
                case TImageDestinationPixelFormat.idpfYUV444_UYVPacked:
                    return TImageBufferPixelFormat.ibpfYUV444_UYVPacked;
                case TImageDestinationPixelFormat.idpfYUV444_UYV_10Packed:
                    return TImageBufferPixelFormat.ibpfYUV444_UYV_10Packed;
                case TImageDestinationPixelFormat.idpfYUV444Packed:
                    return TImageBufferPixelFormat.ibpfYUV444Packed;
                case TImageDestinationPixelFormat.idpfYUV444_10Packed:
                    return TImageBufferPixelFormat.ibpfYUV444_10Packed;
                // Reached by any value with no case above, for example an integer cast to the
                // enumeration; the caller gets an ArgumentException instead of a default format.
                default:
                    throw new System.ArgumentException("Unhandled TImageDestinationPixelFormat passed");
            }
        }
    }

    /// <summary>
    /// Utility method extension for TImageBufferPixelFormat
    /// </summary>
    /// <since> 2.25.0 </since>
    public static class TImageBufferPixelFormatExtension
    {
        /// <summary>
        /// Returns the equivalent <see cref="System.Drawing.Imaging.PixelFormat"/> member for a given <see cref="TImageBufferPixelFormat"/>
        /// </summary>
        /// <param name="imageBufferPixelFormat">The given <see cref="TImageBufferPixelFormat"/> to resolve</param>
        /// <returns>A <see cref="System.Drawing.Imaging.PixelFormat"/> member for the given <see cref="TImageBufferPixelFormat"/></returns>
        /// <exception cref="System.ArgumentException"> if resolution has failed</exception>
        public static System.Drawing.Imaging.PixelFormat asSystemDrawingImagingPixelFormat(this TImageBufferPixelFormat imageBufferPixelFormat)
        {
            // Only five buffer formats have a GDI+ equivalent; every other listed member is
            // rejected in the grouped case below, and values outside the list fall to default.
            // Chained after asImageBufferPixelFormat, a destination format such as idpfMono12
            // converts to ibpfMono12 and then throws here.
            switch (imageBufferPixelFormat)
            {
                // Format8bppIndexed stores one byte per pixel as an index into the bitmap's
                // palette, so the grey level shown depends on that palette and not on the byte
                // alone.
                case TImageBufferPixelFormat.ibpfMono8: // Requires a custom palette for grey-scale image
                    return System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
                // Format32bppRgb uses four bytes per pixel with the fourth ignored; a row of 640
                // pixels takes 640 × 4 = 2560 bytes.
                case TImageBufferPixelFormat.ibpfRGBx888Packed: // PixelFormat.Format32bppRgb
                    return System.Drawing.Imaging.PixelFormat.Format32bppRgb;
                // Only Mono16 maps to the 16-bit grey format; Mono10, Mono12 and Mono14 are
                // rejected below rather than widened to 16 bits.
                case TImageBufferPixelFormat.ibpfMono16:
                    return System.Drawing.Imaging.PixelFormat.Format16bppGrayScale;
                // Format24bppRgb takes three bytes per pixel, and GDI+ pads each row to a multiple
                // of four bytes, so a 641-pixel row needs 1923 bytes, rounded up to 1924.
                // ibpfBGR888Packed is not mapped to this format and throws below.
                case TImageBufferPixelFormat.ibpfRGB888Packed:
                    return System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                // Format48bppRgb uses 16 bits per channel, six bytes per pixel; the 101010, 121212
                // and 141414 RGB packed formats are not mapped to it and throw below.
                case TImageBufferPixelFormat.ibpfRGB161616Packed:
                    return System.Drawing.Imaging.PixelFormat.Format48bppRgb;
                // All buffer members with no GDI+ format in this method share this branch,
                // including Auto and Raw.
                case TImageBufferPixelFormat.ibpfAuto:
                case TImageBufferPixelFormat.ibpfRaw:
                case TImageBufferPixelFormat.ibpfYUV422Packed:
                case TImageBufferPixelFormat.ibpfRGBx888Planar:
                case TImageBufferPixelFormat.ibpfMono10:
                case TImageBufferPixelFormat.ibpfMono12:
                case TImageBufferPixelFormat.ibpfMono14:
                case TImageBufferPixelFormat.ibpfYUV422Planar:
                case TImageBufferPixelFormat.ibpfRGB101010Packed:
                case TImageBufferPixelFormat.ibpfRGB121212Packed:
                case TImageBufferPixelFormat.ibpfRGB141414Packed:
                case TImageBufferPixelFormat.ibpfYUV422_UYVYPacked:
                case TImageBufferPixelFormat.ibpfMono12Packed_V2:
                case TImageBufferPixelFormat.ibpfYUV422_10Packed:
                case TImageBufferPixelFormat.ibpfYUV422_UYVY_10Packed:
                case TImageBufferPixelFormat.ibpfBGR888Packed:
                case TImageBufferPixelFormat.ibpfBGR101010Packed_V2:
                case TImageBufferPixelFormat.ibpfYUV444_UYVPacked:
                case TImageBufferPixelFormat.ibpfYUV444_UYV_10Packed:
                case TImageBufferPixelFormat.ibpfYUV444Packed:
                case TImageBufferPixelFormat.ibpfYUV444_10Packed:
                case TImageBufferPixelFormat.ibpfMono12Packed_V1:
                case TImageBufferPixelFormat.ibpfYUV411_UYYVYY_Packed:
                case TImageBufferPixelFormat.ibpfRGB888Planar:
                    // The message repeats the five accepted formats so the caller can pick one of
                    // them; it has to be kept in step with the cases above by hand, since nothing
                    // checks it.
                    throw new System.ArgumentException(
                        $"Unsupported TImageBufferPixelFormat passed: {imageBufferPixelFormat.ToString()}. " +
                        $"Supported formats are: TImageBufferPixelFormat.ibpfMono8 (Requires a custom palette for displaying grey-scale image), " +
                        $"TImageBufferPixelFormat.ibpfMono16, TImageBufferPixelFormat.ibpfRGB888Packed, " +
                        $"TImageBufferPixelFormat.ibpfRGBx888Packed, TImageBufferPixelFormat.ibpfRGB161616Packed.");
                // This is separate from the branch for listed but unsupported formats. It is used
                // only for values that match no case at all, such as an integer cast to
                // TImageBufferPixelFormat, and its message lists no alternatives.
                default:
                    throw new System.ArgumentException("Unhandled TImageBufferPixelFormat passed");
            }
        }

        /// <summary>
        /// Returns the equivalent <see cref="TImageDestinationPixelFormat"/> member for a given <see cref="TImageBufferPixelFormat"/>
        /// </summary>
        /// <param name="imageBufferPixelFormat">The given <see cref="TImageBufferPixelFormat"/> to resolve</param>
        /// <returns>A <see cref="TImageDestinationPixelFormat"/> member for the given <see cref="TImageBufferPixelFormat"/></returns>
        /// <exception cref="System.ArgumentException"> if resolution has failed</exception>
        public static TImageDestinationPixelFormat asImageDestinationPixelFormat(this TImageBufferPixelFormat imageBufferPixelFormat)
        {
            // Each pair here mirrors a pair in asImageBufferPixelFormat, so
            // ibpfYUV444_UYV_10Packed gives idpfYUV444_UYV_10Packed, and converting that back
            // gives the original. A case added to one map needs its mirror in the other, or the
            // round trip throws in one direction.
            switch (imageBufferPixelFormat)
            {
                case TImageBufferPixelFormat.ibpfAuto:
                    return TImageDestinationPixelFormat.idpfAuto;
                case TImageBufferPixelFormat.ibpfRaw:
                    return TImageDestinationPixelFormat.idpfRaw;
                case TImageBufferPixelFormat.ibpfMono8:
                    return TImageDestinationPixelFormat.idpfMono8;
                case TImageBufferPixelFormat.ibpfRGBx888Packed:
                    return TImageDestinationPixelFormat.idpfRGBx888Packed;
                case TImageBufferPixelFormat.ibpfYUV422Packed:
                    return TImageDestinationPixelFormat.idpfYUV422Packed;
                case TImageBufferPixelFormat.ibpfRGB888Planar:
                    return TImageDestinationPixelFormat.idpfRGB888Planar;
                case TImageBufferPixelFormat.ibpfRGBx888Planar:
                    return TImageDestinationPixelFormat.idpfRGBx888Planar;
                case TImageBufferPixelFormat.ibpfMono10:
                    return TImageDestinationPixelFormat.idpfMono10;
                case TImageBufferPixelFormat.ibpfMono12:
                    return TImageDestinationPixelFormat.idpfMono12;
                case TImageBufferPixelFormat.ibpfMono14:
                    return TImageDestinationPixelFormat.idpfMono14;
                case TImageBufferPixelFormat.ibpfMono16:
                    return TImageDestinationPixelFormat.idpfMono16;
                case TImageBufferPixelFormat.ibpfRGB888Packed:
                    return TImageDestinationPixelFormat.idpfRGB888Packed;
                case TImageBufferPixelFormat.ibpfYUV422Planar:
                    return TImageDestinationPixelFormat.idpfYUV422Planar;
                case TImageBufferPixelFormat.ibpfRGB101010Packed:
                    return TImageDestinationPixelFormat.idpfRGB101010Packed;
                case TImageBufferPixelFormat.ibpfRGB121212Packed:
                    return TImageDestinationPixelFormat.idpfRGB121212Packed;
                case TImageBufferPixelFormat.ibpfRGB141414Packed:
                    return TImageDestinationPixelFormat.idpfRGB141414Packed;
                case TImageBufferPixelFormat.ibpfRGB161616Packed:
                    return TImageDestinationPixelFormat.idpfRGB161616Packed;
                case TImageBufferPixelFormat.ibpfYUV411_UYYVYY_Packed:
                    return TImageDestinationPixelFormat.idpfYUV411_UYYVYY_Packed;
                case TImageBufferPixelFormat.ibpfYUV422_UYVYPacked:
                    return TImageDestinationPixelFormat.idpfYUV422_UYVYPacked;
                case TImageBufferPixelFormat.ibpfMono12Packed_V1:
                    return TImageDestinationPixelFormat.idpfMono12Packed_V1;
                case TImageBufferPixelFormat.ibpfMono12Packed_V2:
                    return TImageDestinationPixelFormat.idpfMono12Packed_V2;
                case TImageBufferPixelFormat.ibpfYUV422_10Packed:
                    return TImageDestinationPixelFormat.idpfYUV422_10Packed;
                case TImageBufferPixelFormat.ibpfYUV422_UYVY_10Packed:
                    return TImageDestinationPixelFormat.idpfYUV422_UYVY_10Packed;
                case TImageBufferPixelFormat.ibpfBGR888Packed:
                    return TImageDestinationPixelFormat.idpfBGR888Packed;
                case TImageBufferPixelFormat.ibpfBGR101010Packed_V2:
                    return TImageDestinationPixelFormat.idpfBGR101010Packed_V2;
                case TImageBufferPixelFormat.ibpfYUV444_UYVPacked:
                    return TImageDestinationPixelFormat.idpfYUV444_UYVPacked;
                case TImageBufferPixelFormat.ibpfYUV444_UYV_10Packed:
                    return TImageDestinationPixelFormat.idpfYUV444_UYV_10Packed;
                case TImageBufferPixelFormat.ibpfYUV444Packed:
                    return TImageDestinationPixelFormat.idpfYUV444Packed;
                case TImageBufferPixelFormat.ibpfYUV444_10Packed:
                    return TImageDestinationPixelFormat.idpfYUV444_10Packed;
                // Any value with no case above ends here, so a buffer format without a destination
                // counterpart throws rather than falling back to idpfAuto.
                default:
                    throw new System.ArgumentException("Unhandled TImageBufferPixelFormat passed");
            }
        }
    }
}

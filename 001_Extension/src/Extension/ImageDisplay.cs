// ImageDisplay: the display class of the ellevo.impact.acquire SDK. It copies the image it is given
// into 32 bit ARGB pixels and paints them with System.Drawing, in the Paint event of the Windows Forms control
// behind the window handle it was constructed with; scaling is done here (nearest neighbour), so GDI+ only draws
// 1:1. Formats drawn: mono with 8 to 16 bits per pixel, packed RGB with 24 or 32 bits per pixel, planar RGB with
// one byte per sample; any other format clears the picture.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ellevo.impact.acquire.display
{
    /// <summary>Defines the layout of the image data handed to <see cref="ImageDisplay.SetImage(IntPtr[], TFormatFlags, int, int, int, int)"/>.</summary>
    public enum TFormatFlags
    {
        /// <summary>One plane, one sample per pixel (8 bits: one byte, more: two bytes, little endian).</summary>
        ffMono,
        /// <summary>One plane, the bytes blue, green, red (and a fourth byte for 32 bits per pixel) for each pixel.</summary>
        ffRGB888xPacked,
        /// <summary>One plane, the bytes red, green, blue (and a fourth byte for 32 bits per pixel) for each pixel.</summary>
        ffBGR888xPacked,
        /// <summary>Three planes of one byte per pixel, handed over in the order blue, green, red.</summary>
        ffRGB888xPlanar,
        /// <summary>Packed YUV 4:1:1 (not drawn).</summary>
        ffYUV411_UYYVYY,
        /// <summary>Packed YUV 4:2:2, YUYV (not drawn).</summary>
        ffYUY2,
        /// <summary>Packed YUV 4:2:2, UYVY (not drawn).</summary>
        ffUYVY,
        /// <summary>Packed YUV 4:4:4, UYV (not drawn).</summary>
        ffUYV444,
        /// <summary>Packed YUV 4:4:4, YUV (not drawn).</summary>
        ffYUV444,
        /// <summary>Planar YUV 4:2:2 (not drawn).</summary>
        ffYUV422Planar,
        /// <summary>Packed 12 bit mono, variant 1 (not drawn).</summary>
        ffMono12Packed_V1,
        /// <summary>Packed 12 bit mono, variant 2 (not drawn).</summary>
        ffMono12Packed_V2,
        /// <summary>Packed RGB with two bytes per channel (not drawn).</summary>
        ffRGB2BytePacked,
        /// <summary>Packed BGR with two bytes per channel (not drawn).</summary>
        ffBGR2BytePacked
    }

    /// <summary>Defines how the image is resampled when it is scaled.</summary>
    public enum TInterpolationMode
    {
        /// <summary>Each screen pixel takes the value of the nearest image pixel.</summary>
        imNearestNeighbour
    }

    /// <summary>Defines how the bitmap rectangle is mapped onto the display rectangle.</summary>
    public enum TDisplayMode
    {
        /// <summary>The bitmap rectangle is stretched to fill the display rectangle (the default).</summary>
        dmFitToWindow,
        /// <summary>The bitmap rectangle is drawn 1:1 at the top left corner of the display rectangle, clipped to it.</summary>
        dmDirect
    }

    /// <summary>Displays images in a window.</summary>
    /// <remarks>
    /// <see cref="SetImage(IntPtr[], TFormatFlags, int, int, int, int)"/> copies the pixels, so the caller's buffer may be
    /// released afterwards; <see cref="Update"/> repaints the window. Both may be called from any thread: the painting
    /// itself always runs on the thread owning the window.
    /// </remarks>
    public class ImageDisplay
    {
        private readonly Control control_;
        /// <summary>
        /// Guards pixels_, width_, height_, shown_, the rectangles, displayMode_ and
        /// repaintPending_ between the caller's threads and the window's thread.
        /// </summary>
        private readonly object lock_ = new object();
        private int[] pixels_;
        private int width_;
        private int height_;
        /// <summary>
        /// The last scaled bitmap; shownSource_ holds the source rectangle it was built from.
        /// </summary>
        private Bitmap shown_;
        private Rectangle shownSource_;
        private Rectangle displayRect_;
        private Rectangle bitmapRect_;
        private TInterpolationMode interpolationMode_ = TInterpolationMode.imNearestNeighbour;
        private TDisplayMode displayMode_ = TDisplayMode.dmFitToWindow;
        private bool repaintPending_;

        /// <summary>Creates a display drawing into the window <paramref name="hwnd"/>.</summary>
        /// <param name="hwnd">The handle of a Windows Forms control of this process.</param>
        public ImageDisplay(IntPtr hwnd)
        {
            // FromHandle returns null for a handle not owned by a Windows Forms control in this
            // process.
            control_ = Control.FromHandle(hwnd);
            if (control_ == null)
            {
                throw new ArgumentException("The handle does not belong to a Windows Forms control of this process.", "hwnd");
            }
            control_.Paint += onPaint;
        }

        /// <summary>The interpolation used when the image is scaled.</summary>
        public TInterpolationMode interpolationMode
        {
            get { return interpolationMode_; }
            set { interpolationMode_ = value; }
        }

        /// <summary>How the bitmap rectangle is mapped onto the display rectangle.</summary>
        public TDisplayMode displayMode
        {
            get { return displayMode_; }
            set { lock (lock_) { displayMode_ = value; } }
        }

        /// <summary>Sets the area of the window (client coordinates) the image is drawn into. A width or height of 0 means the whole window.</summary>
        public void SetDisplayRectangle(int x, int y, int w, int h)
        {
            lock (lock_) { displayRect_ = new Rectangle(x, y, w, h); }
        }

        /// <summary>Sets the part of the image that is drawn. A width or height of 0 means the whole image.</summary>
        public void SetBitmapRectangle(int x, int y, int w, int h)
        {
            lock (lock_) { bitmapRect_ = new Rectangle(x, y, w, h); }
        }

        /// <summary>Sets a single plane image: mono for up to 16 bits per pixel, packed RGB (bytes blue, green, red) for 24 or 32. <see cref="IntPtr.Zero"/> clears the picture.</summary>
        public void SetImage(IntPtr pData, int width, int height, int bitsPerPixel, int linePitch)
        {
            // More than 16 bits per pixel selects packed RGB with bytes blue, green, red; 16 or
            // fewer selects mono.
            SetImage(new IntPtr[] { pData }, bitsPerPixel > 16 ? TFormatFlags.ffRGB888xPacked : TFormatFlags.ffMono, width, height, bitsPerPixel, linePitch);
        }

        /// <summary>Copies an image into the display; it is shown by the next <see cref="Update"/>.</summary>
        /// <param name="pData">The planes: one for the mono and packed formats, blue, green and red for <see cref="TFormatFlags.ffRGB888xPlanar"/>.</param>
        /// <param name="format">The layout of the data.</param>
        /// <param name="width">The width in pixels.</param>
        /// <param name="height">The height in pixels.</param>
        /// <param name="bitsPerPixel">Bits per pixel (mono: the bit depth, scaled down to 8 bits; packed: 24 or 32).</param>
        /// <param name="linePitch">Bytes from one line to the next (of one plane); 0 for lines without padding.</param>
        public void SetImage(IntPtr[] pData, TFormatFlags format, int width, int height, int bitsPerPixel, int linePitch)
        {
            int[] pixels = null;
            // Conversion runs outside the lock so a large copy never blocks painting; invalid
            // arguments store null and blank the picture.
            if (pData != null && pData.Length > 0 && pData[0] != IntPtr.Zero && width > 0 && height > 0)
            {
                pixels = convert(pData, format, width, height, bitsPerPixel, linePitch);
            }
            lock (lock_)
            {
                pixels_ = pixels;
                width_ = width;
                height_ = height;
                // Dropping the cached bitmap forces onPaint to render from the new pixels.
                if (shown_ != null)
                {
                    shown_.Dispose();
                    shown_ = null;
                }
            }
        }

        /// <summary>Repaints the window with the current image; from another thread the repaint is posted to the window's thread.</summary>
        public void Update()
        {
            if (control_.IsDisposed)
            {
                return;
            }
            if (!control_.InvokeRequired)
            {
                repaint();
                return;
            }
            lock (lock_)
            {
                // Calls from other threads are coalesced: while one repaint is queued, further
                // calls return at once, so a fast acquisition loop cannot flood the window's
                // message queue.
                if (repaintPending_)
                {
                    return;
                }
                repaintPending_ = true;
            }
            try
            {
                control_.BeginInvoke(new MethodInvoker(repaint));
            }
            catch (InvalidOperationException)
            {
                // BeginInvoke throws when the window has no handle; clearing the flag lets a later
                // Update post again.
                lock (lock_) { repaintPending_ = false; }
            }
        }

        private void repaint()
        {
            // Cleared before painting, so an Update arriving during the paint queues another
            // repaint instead of being dropped.
            lock (lock_) { repaintPending_ = false; }
            if (!control_.IsDisposed)
            {
                // Invalidate followed by Update paints at once instead of waiting for the next
                // idle message.
                control_.Invalidate();
                control_.Update();
            }
        }

        private void onPaint(object sender, PaintEventArgs e)
        {
            // The whole paint runs under the lock, because render reads pixels_ and width_, which
            // SetImage replaces from other threads.
            lock (lock_)
            {
                // No pixels (null, unsupported or empty input) means nothing is drawn, so only the
                // control's own background shows.
                if (pixels_ == null)
                {
                    return;
                }
                Rectangle src = new Rectangle(0, 0, width_, height_);
                if (bitmapRect_.Width > 0 && bitmapRect_.Height > 0)
                {
                    // Intersect trims the bitmap rectangle to the image, so a rectangle partly
                    // outside shows only the overlap, and one entirely outside leaves nothing to
                    // draw.
                    src.Intersect(bitmapRect_);
                }
                Rectangle area = (displayRect_.Width > 0 && displayRect_.Height > 0) ? displayRect_ : control_.ClientRectangle;
                if (src.Width <= 0 || src.Height <= 0 || area.Width <= 0 || area.Height <= 0)
                {
                    return;
                }
                // dmFitToWindow stretches to the area without keeping the aspect ratio; dmDirect
                // keeps the source size.
                Size size = (displayMode_ == TDisplayMode.dmDirect) ? src.Size : area.Size;
                // The scaled bitmap is cached and rebuilt only when the source rectangle or the
                // target size changes; SetImage disposes it, so new pixels always cause a rebuild.
                if (shown_ == null || shownSource_ != src || shown_.Size != size)
                {
                    if (shown_ != null)
                    {
                        shown_.Dispose();
                    }
                    shown_ = render(src, size);
                    shownSource_ = src;
                }
                GraphicsState state = e.Graphics.Save();
                // In dmDirect the bitmap has the source size and can be larger than the area; the
                // clip keeps it inside. Save and Restore keep this clip from reaching other Paint
                // handlers.
                e.Graphics.SetClip(area, CombineMode.Intersect);
                // The bitmap already has the target size, so DrawImage copies it 1:1 and GDI+ does
                // no resampling of its own.
                e.Graphics.DrawImage(shown_, new Rectangle(area.Location, size), 0, 0, size.Width, size.Height, GraphicsUnit.Pixel);
                e.Graphics.Restore(state);
            }
        }

        // Scales the source rectangle of the current image to a bitmap of the given size (nearest neighbour, pixel centres).
        private Bitmap render(Rectangle src, Size size)
        {
            int[] xs = new int[size.Width];
            for (int x = 0; x < size.Width; x++)
            {
                // Samples at pixel centres: screen pixel x maps to
                // floor((2x+1)*src.Width/(2*size.Width)), which always stays below src.Width. For
                // example, 4 source pixels onto 8 screen pixels give 0,0,1,1,2,2,3,3, and 8 onto 4
                // give 1,3,5,7. Long arithmetic keeps the product from overflowing int.
                xs[x] = src.X + (int)((2L * x + 1) * src.Width / (2L * size.Width));
            }
            int[] line = new int[size.Width];
            Bitmap bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format32bppArgb);
            BitmapData data = bitmap.LockBits(new Rectangle(Point.Empty, size), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < size.Height; y++)
                {
                    // The row offset uses the full image width because pixels_ holds the whole
                    // image; src lies inside it after the intersection in onPaint.
                    int offset = (src.Y + (int)((2L * y + 1) * src.Height / (2L * size.Height))) * width_;
                    for (int x = 0; x < size.Width; x++)
                    {
                        line[x] = pixels_[offset + xs[x]];
                    }
                    // Each row goes to Scan0 plus y times Stride, so the bitmap's own row layout
                    // is followed rather than assuming width*4 bytes per row.
                    Marshal.Copy(line, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), size.Width);
                }
            }
            finally
            {
                bitmap.UnlockBits(data);
            }
            return bitmap;
        }

        // Converts the caller's pixels into 32 bit ARGB; null for a layout this display does not draw.
        private static int[] convert(IntPtr[] pData, TFormatFlags format, int width, int height, int bitsPerPixel, int linePitch)
        {
            int planes = 1;
            int bytesPerPixel;
            switch (format)
            {
            case TFormatFlags.ffMono:
                if (bitsPerPixel < 8 || bitsPerPixel > 16)
                {
                    return null;
                }
                // 8 bits take one byte per sample; 9 to 16 take two.
                bytesPerPixel = (bitsPerPixel == 8) ? 1 : 2;
                break;
            case TFormatFlags.ffRGB888xPacked:
            case TFormatFlags.ffBGR888xPacked:
                if (bitsPerPixel != 24 && bitsPerPixel != 32)
                {
                    return null;
                }
                bytesPerPixel = bitsPerPixel / 8;
                break;
            case TFormatFlags.ffRGB888xPlanar:
                // Planar data needs three non-zero plane pointers; otherwise the picture is
                // cleared.
                if (pData.Length < 3 || pData[1] == IntPtr.Zero || pData[2] == IntPtr.Zero)
                {
                    return null;
                }
                planes = 3;
                bytesPerPixel = 1;
                break;
            default:
                return null;
            }
            // A pitch of 0 means the rows are packed: width 640 with 2 bytes per pixel gives 1280
            // bytes per line.
            int pitch = (linePitch > 0) ? linePitch : width * bytesPerPixel;
            // Two-byte mono is shifted down to 8 bits: 12 bits gives shift 4, so 4095 becomes 255.
            int shift = (format == TFormatFlags.ffMono && bytesPerPixel == 2) ? bitsPerPixel - 8 : 0;
            byte[][] rows = new byte[planes][];
            for (int p = 0; p < planes; p++)
            {
                rows[p] = new byte[width * bytesPerPixel];
            }
            int[] argb = new int[width * height];
            for (int y = 0; y < height; y++)
            {
                for (int p = 0; p < planes; p++)
                {
                    // Only width*bytesPerPixel bytes are copied per line, so padding beyond that
                    // in the caller's pitch is never read. All planes share the same pitch.
                    Marshal.Copy(new IntPtr(pData[p].ToInt64() + (long)y * pitch), rows[p], 0, rows[p].Length);
                }
                byte[] row = rows[0];
                for (int x = 0; x < width; x++)
                {
                    int r, g, b;
                    switch (format)
                    {
                    case TFormatFlags.ffMono:
                        // Math.Min caps samples with bits set above the stated depth; 0x1FFF at 12
                        // bits would otherwise give 511.
                        r = (bytesPerPixel == 1) ? row[x] : Math.Min(255, (row[2 * x] | (row[2 * x + 1] << 8)) >> shift);
                        g = b = r;
                        break;
                    case TFormatFlags.ffRGB888xPacked:
                        // For 32 bits per pixel the fourth byte of each pixel is ignored.
                        b = row[x * bytesPerPixel];
                        g = row[x * bytesPerPixel + 1];
                        r = row[x * bytesPerPixel + 2];
                        break;
                    case TFormatFlags.ffBGR888xPacked:
                        r = row[x * bytesPerPixel];
                        g = row[x * bytesPerPixel + 1];
                        b = row[x * bytesPerPixel + 2];
                        break;
                    default: // ffRGB888xPlanar: planes blue, green, red
                        b = row[x];
                        g = rows[1][x];
                        r = rows[2][x];
                        break;
                    }
                    // Alpha is always 0xff, so the image is opaque; unchecked because 0xff000000
                    // does not fit in a signed int.
                    argb[y * width + x] = unchecked((int)0xff000000) | (r << 16) | (g << 8) | b;
                }
            }
            return argb;
        }
    }
}

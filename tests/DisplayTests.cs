/*
 * Checks ImageDisplay, which draws into a panel's window handle. In direct mode it must show a
 * grabbed request's pixels exactly, in fit-to-window mode it must scale them, and a null request
 * must clear it. SetUp opens VD000001 with a 40×30 AOI, Grab fetches one request in the chosen
 * format, Shown copies the panel into a bitmap, and Expected rebuilds the camera's pattern from
 * the request's frame number.
 */
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using ellevo.impact.acquire;
using ellevo.impact.acquire.display;

namespace Tests
{
    [TestFixture, Apartment(ApartmentState.STA)]
    public class DisplayTests
    {
        private Device device_;
        private FunctionInterface fi_;
        private Request request_;
        private Form form_;
        private Panel panel_;
        private ImageDisplay display_;

        [SetUp]
        public void Open()
        {
            device_ = Camera.Get("VD000001");
            device_.open();
            var camera = new CameraSettingsBlueDevice(device_, "Base");
            camera.aoiWidth.write(40);
            camera.aoiHeight.write(30);
            fi_ = new FunctionInterface(device_);
            form_ = new Form { ClientSize = new Size(100, 80) };
            panel_ = new Panel { Dock = DockStyle.Fill };
            form_.Controls.Add(panel_);
            form_.Show();
            // The form is shown before the display is created, so the panel's handle already
            // exists.
            display_ = new ImageDisplay(panel_.Handle);
        }

        [TearDown]
        public void Close()
        {
            // Unlocks the last grabbed request before the device is closed.
            request_.unlock();
            form_.Dispose();
            device_.close();
        }

        private void Grab(TImageDestinationPixelFormat format)
        {
            new ImageDestination(device_).pixelFormat.write(format);
            fi_.imageRequestSingle();
            // Waits up to 5000 ms and takes the request whose number the wait returns.
            request_ = fi_.getRequest(fi_.imageRequestWaitFor(5000));
            display_.SetImage(request_);
            display_.Update();
        }

        private Bitmap Shown()
        {
            var bitmap = new Bitmap(panel_.Width, panel_.Height);
            panel_.DrawToBitmap(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height));
            return bitmap;
        }

        private Color Expected(int x, int y)
        {
            long n = request_.infoFrameNr.read();
            TImageBufferPixelFormat format = request_.imagePixelFormat.read();
            if (format == TImageBufferPixelFormat.ibpfMono8)
            {
                // Mono8 has one channel, so its value is repeated as a gray; other formats take
                // channels 0, 1 and 2 as R, G and B.
                int v = Camera.Expected(format, 0, x, y, n);
                return Color.FromArgb(v, v, v);
            }
            return Color.FromArgb(Camera.Expected(format, 0, x, y, n), Camera.Expected(format, 1, x, y, n), Camera.Expected(format, 2, x, y, n));
        }

        [TestCase(TImageDestinationPixelFormat.idpfMono8)]
        [TestCase(TImageDestinationPixelFormat.idpfRGBx888Planar)]
        public void TheControlShowsTheRequestsPixels(TImageDestinationPixelFormat format)
        {
            display_.displayMode = TDisplayMode.dmDirect;
            Grab(format);
            Bitmap shown = Shown();
            for (int y = 0; y < 30; y++)
            {
                for (int x = 0; x < 40; x++)
                {
                    Assert.That(shown.GetPixel(x, y).ToArgb(), Is.EqualTo(Expected(x, y).ToArgb()), "pixel ({0},{1})", x, y);
                }
            }
        }

        [Test]
        public void FitToWindowScalesToTheDisplayRectangleAndANullRequestClears()
        {
            display_.displayMode = TDisplayMode.dmFitToWindow;
            display_.SetDisplayRectangle(0, 0, 80, 60);
            Grab(TImageDestinationPixelFormat.idpfRGBx888Planar);
            Bitmap shown = Shown();
            // An 80×60 rectangle doubles the 40×30 image. Source pixel (39,29) covers (78..79,
            // 58..59), and (20,10) starts at (40,20). Point (90,70) lies outside the rectangle and
            // must show the panel's BackColor.
            Assert.That(shown.GetPixel(2 * 39 + 1, 2 * 29 + 1).ToArgb(), Is.EqualTo(Expected(39, 29).ToArgb()));
            Assert.That(shown.GetPixel(2 * 20, 2 * 10).ToArgb(), Is.EqualTo(Expected(20, 10).ToArgb()));
            Assert.That(shown.GetPixel(90, 70).ToArgb(), Is.EqualTo(panel_.BackColor.ToArgb()));

            // A null request must clear the image back to the panel's background.
            display_.SetImage((Request)null);
            display_.Update();
            Assert.That(Shown().GetPixel(2 * 20, 2 * 10).ToArgb(), Is.EqualTo(panel_.BackColor.ToArgb()));
        }
    }
}

/*
 * NUnit tests that drive the acquisition SDK against the three devices the test environment lists.
 * They cover enumeration, limits and write rights, dictionary properties, single image requests,
 * capture buffer layout, wait timeouts, settings save and load, and how error codes map to
 * exceptions. SettingsFolder runs once around every fixture in the namespace and gives the run a
 * settings folder of its own. SdkTests opens at most one device per test through Open and keeps it
 * in device_, so that TearDown closes it even when an assertion fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NUnit.Framework;
using ellevo.impact.acquire;

namespace Tests
{
    /// <summary>Points the stand-in's settings folders at a fresh temporary folder for the whole run.</summary>
    [SetUpFixture]
    public class SettingsFolder
    {
        /// <summary>
        /// Filled in by Create and used by the settings test for its file paths. Inside this class
        /// the field hides System.IO.Path, which is why Create names the type in full.
        /// </summary>
        public static string Path;

        [OneTimeSetUp]
        public void Create()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each run gets a distinct
            // folder name.
            Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "NcDriverTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path);
            // Any code that reads this variable during the run uses the fresh folder and not a
            // shared one.
            Environment.SetEnvironmentVariable("MVDEVICEMANAGER_SETTINGS_DIR", Path);
        }

        [OneTimeTearDown]
        public void Remove()
        {
            // A recursive delete, which also removes bf.xml and malformed.xml written by the
            // settings test.
            Directory.Delete(Path, true);
        }
    }

    /// <summary>The test pattern of the stand-in's cameras, and grabbing one request through the SDK.</summary>
    public static class Camera
    {
        /// <summary>
        /// The list is refreshed before the search, and First throws InvalidOperationException when
        /// no device has the serial.
        /// </summary>
        public static Device Get(string serial)
        {
            DeviceManager.updateDeviceList();
            return DeviceManager.deviceList.First(d => d.serial.read() == serial);
        }

        /// <summary>
        /// For planar RGBx, plane 0 holds x+n, plane 1 holds y+n, and any later plane holds x+y
        /// with no frame number. Every other format uses x+2y+n. The cast keeps the low 8 bits,
        /// e.g. x=63, y=100, n=5 gives 268, stored as 12.
        /// </summary>
        public static byte Expected(TImageBufferPixelFormat format, int plane, int x, int y, long n)
        {
            if (format == TImageBufferPixelFormat.ibpfRGBx888Planar)
            {
                return (byte)(plane == 0 ? x + n : plane == 1 ? y + n : x + y);
            }
            return (byte)(x + 2 * y + n);
        }

        /// <summary>Checks every byte of a grabbed request against the pattern.</summary>
        public static void AssertPattern(Request request, byte[] bytes)
        {
            TImageBufferPixelFormat format = request.imagePixelFormat.read();
            int width = request.imageWidth.read(), height = request.imageHeight.read();
            long n = request.infoFrameNr.read();
            for (int plane = 0; plane < request.imageChannelCount.read(); plane++)
            {
                // Each plane starts at its own channel offset. Non-planar formats loop over a
                // single plane.
                int offset = request.imageChannelOffset.read(plane);
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        // Byte address = plane offset + y * line pitch + x * pixel pitch. With a
                        // line pitch of 128 and a pixel pitch of 2, pixel (3,1) sits at offset +
                        // 134.
                        int at = offset + y * request.imageLinePitch.read() + x * request.imagePixelPitch.read();
                        // Mono16 pixels are read little-endian, low byte first.
                        int actual = format == TImageBufferPixelFormat.ibpfMono16 ? bytes[at] | (bytes[at + 1] << 8) : bytes[at];
                        // Mono16 scales the pattern by 64 and keeps 16 bits, e.g. x=3, y=1, n=0
                        // gives 5*64 = 320. A sum of 1024 would wrap to 0.
                        int expected = format == TImageBufferPixelFormat.ibpfMono16 ? (int)(((x + 2 * y + n) * 64) & 0xffff) : Expected(format, plane, x, y, n);
                        if (actual != expected)
                        {
                            // Stops at the first mismatch, naming the format, plane and
                            // coordinates.
                            Assert.Fail("{0} plane {1} pixel ({2},{3}): {4} instead of {5}", format, plane, x, y, actual, expected);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies imageSize bytes from the unmanaged imageData pointer into a managed array. The
        /// test does this before it unlocks the request.
        /// </summary>
        public static byte[] Bytes(Request request)
        {
            byte[] bytes = new byte[request.imageSize.read()];
            Marshal.Copy(request.imageData.read(), bytes, 0, bytes.Length);
            return bytes;
        }
    }

    [TestFixture]
    public class ExceptionFactoryTests
    {
        [Test]
        public void DmrCodeInItsRangeRaisesEDeviceManagerAndAnUnknownCodeImpactAcquireException()
        {
            // A code inside the device manager's range becomes EDeviceManager and keeps its code.
            // -5000 yields the base ImpactAcquireException with the same code.
            var dmr = Assert.Throws<EDeviceManager>(() => ExceptionFactory.raiseException(TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE));
            Assert.That(dmr.errorCode, Is.EqualTo((int)TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE));
            var unknown = Assert.Throws<ImpactAcquireException>(() => ExceptionFactory.raiseException(-5000));
            Assert.That(unknown, Is.Not.InstanceOf<EDeviceManager>());
            Assert.That(unknown.errorCode, Is.EqualTo(-5000));
        }
    }

    [TestFixture]
    public class SdkTests
    {
        /// <summary>
        /// Set only by Open. It stays null until a test opens a device.
        /// </summary>
        private Device device_;

        [TearDown]
        public void Close()
        {
            if (device_ != null)
            {
                device_.close();
            }
        }

        private Device Open(string serial)
        {
            device_ = Camera.Get(serial);
            device_.open();
            return device_;
        }

        [Test]
        public void TheDeviceManagerEnumeratesTheThreeCameras()
        {
            DeviceManager.updateDeviceList();
            Assert.That(DeviceManager.deviceCount, Is.EqualTo(3));
            Assert.That(DeviceManager.deviceList.Select(d => d.serial.read() + " " + d.family.read() + " " + d.manufacturer.read()),
                Is.EqualTo(new[] { "VD000001 mvVirtualDevice VALROLIX GmbH", "BF000002 mvBlueFOX VALROLIX GmbH", "OC000003 OtherCam Other Vision Corp." }));
        }

        [Test]
        public void AWriteThatTheLimitsOrRightsRefuseRaisesAndLeavesTheValue()
        {
            Device device = Open("BF000002");
            var camera = new CameraSettingsBlueFOX(device);
            // Index -1 reads the maximum (752) and -2 the minimum (8) as strings, as the two
            // refused writes just below confirm.
            Assert.That(camera.aoiWidth.readS(-1), Is.EqualTo("752"));
            Assert.That(camera.aoiWidth.readS(-2), Is.EqualTo("8"));
            Assert.Throws<EValTooLarge>(() => camera.aoiWidth.write(753));
            Assert.Throws<EValTooSmall>(() => camera.aoiWidth.write(7));
            // Both refused writes leave the earlier value in place.
            Assert.That(camera.aoiWidth.read(), Is.EqualTo(752));
            var statistics = new Statistics(device);
            // framesPerSecond refuses writes, and its value stays 0.0.
            Assert.Throws<ENoWriteRights>(() => statistics.framesPerSecond.write(10.0));
            Assert.That(statistics.framesPerSecond.read(), Is.EqualTo(0.0));
        }

        [Test]
        public void ADictionaryPropertyReadsAndWritesByEnumAndByName()
        {
            var destination = new ImageDestination(Open("VD000001"));
            // The valid strings come back in dictionary order.
            Assert.That(destination.pixelFormat.listOfValidStrings, Is.EqualTo(new[] { "Auto", "Raw", "Mono8", "Mono16", "RGBx888Planar" }));
            destination.pixelFormat.write(TImageDestinationPixelFormat.idpfMono16);
            Assert.That(destination.pixelFormat.readS(), Is.EqualTo("Mono16"));
            destination.pixelFormat.writeS("RGBx888Planar");
            Assert.That(destination.pixelFormat.read(), Is.EqualTo(TImageDestinationPixelFormat.idpfRGBx888Planar));
            // An unknown name raises EInvalidValue and the previous entry stays.
            Assert.Throws<EInvalidValue>(() => destination.pixelFormat.writeS("YUV422Packed"));
            Assert.That(destination.pixelFormat.read(), Is.EqualTo(TImageDestinationPixelFormat.idpfRGBx888Planar));
        }

        [TestCase(TImageDestinationPixelFormat.idpfMono8, TImageBufferPixelFormat.ibpfMono8)]
        [TestCase(TImageDestinationPixelFormat.idpfMono16, TImageBufferPixelFormat.ibpfMono16)]
        [TestCase(TImageDestinationPixelFormat.idpfRGBx888Planar, TImageBufferPixelFormat.ibpfRGBx888Planar)]
        public void ARequestReturnsThePatternOfItsFormat(TImageDestinationPixelFormat destinationFormat, TImageBufferPixelFormat bufferFormat)
        {
            Device device = Open("VD000001");
            new ImageDestination(device).pixelFormat.write(destinationFormat);
            // A width of 64 keeps the pixel check small, and the request later confirms it.
            new CameraSettingsBlueDevice(device, "Base").aoiWidth.write(64);
            var fi = new FunctionInterface(device);
            // imageRequestSingle returns 0 on success. imageRequestWaitFor returns a request
            // number, or a negative error code.
            Assert.That(fi.imageRequestSingle(), Is.EqualTo(0));
            int nr = fi.imageRequestWaitFor(5000);
            Assert.That(nr, Is.GreaterThanOrEqualTo(0));
            Request request = fi.getRequest(nr);
            Assert.That(request.requestResult.read(), Is.EqualTo(TRequestResult.rrOK));
            Assert.That(request.imagePixelFormat.read(), Is.EqualTo(bufferFormat));
            Assert.That(request.imageWidth.read(), Is.EqualTo(64));
            Camera.AssertPattern(request, Camera.Bytes(request));
            // The bytes are already copied, so the request can be released; 0 means the unlock
            // succeeded.
            Assert.That(request.unlock(), Is.EqualTo(0));
        }

        [Test]
        public void TheCaptureBufferOfARequestWithoutBufferPartsIsItsImage()
        {
            Device device = Open("BF000002");
            int size, alignment;
            new FunctionInterface(device).getCurrentCaptureBufferLayout(new ImageRequestControl(device), out size, out alignment);
            // 752 * 480 = 360960 bytes, one byte per pixel at this size.
            Assert.That(size, Is.EqualTo(752 * 480));
        }

        [Test]
        public void WaitingWithNothingQueuedTimesOut()
        {
            var fi = new FunctionInterface(Open("BF000002"));
            // With nothing queued, a 50 ms wait returns DMR_TIMEOUT as an int instead of throwing.
            Assert.That(fi.imageRequestWaitFor(50), Is.EqualTo((int)TDMR_ERROR.DMR_TIMEOUT));
        }

        [Test]
        public void ASettingsFileRoundTripRestoresAValueAndAMalformedFileChangesNothing()
        {
            Device device = Open("BF000002");
            var fi = new FunctionInterface(device);
            var camera = new CameraSettingsBlueFOX(device);
            string file = Path.Combine(SettingsFolder.Path, "bf.xml");
            camera.aoiHeight.write(100);
            // Saves height 100, changes it to 200, then loads the file to show the saved value
            // comes back.
            Assert.That(fi.saveSetting(file, TStorageFlag.sfFile), Is.EqualTo(0));
            camera.aoiHeight.write(200);
            Assert.That(fi.loadSetting(file, TStorageFlag.sfFile), Is.EqualTo(0));
            Assert.That(camera.aoiHeight.read(), Is.EqualTo(100));

            string malformed = Path.Combine(SettingsFolder.Path, "malformed.xml");
            // Changing 100 to 300 and cutting the text to 60 characters leaves incomplete content.
            // If the loader applied part of it, the height would become 300. Substring throws if
            // the saved file is shorter than 60 characters.
            File.WriteAllText(malformed, File.ReadAllText(file).Replace("100", "300").Substring(0, 60));
            Assert.That(fi.loadSetting(malformed, TStorageFlag.sfFile), Is.EqualTo((int)TPROPHANDLING_ERROR.PROPHANDLING_INVALID_FILE_CONTENT));
            Assert.That(ExceptionFactory.getLastErrorString(), Is.Not.Empty);
            // The rejected file leaves the height at the 100 restored earlier.
            Assert.That(camera.aoiHeight.read(), Is.EqualTo(100));
        }
    }
}

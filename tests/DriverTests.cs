/*
 * Calls the driver only through INcDeviceDriver: it is created from the factory, given the event
 * log, and devices are opened by alias with the OpenDevice code before any other device code.
 * RecordingLog keeps only error texts, so tests can assert on what the driver logs. LastError
 * reads the driver's error state after a call that fails. The Driver and Device helpers return the
 * data object the driver filled in. Every id opened here is closed again in TearDown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using NUnit.Framework;
using NeuroCheck.BaseTypes.DeviceDriver;
using ellevo.impact.acquire;
using ellevo.impact.acquire.NeuroCheck6;
using Code = NeuroCheck.BaseTypes.DeviceDriver.NcDeviceControlSelectionCodeInfo;

namespace Tests
{
    /// <summary>The event log NeuroCheck hands to the driver.</summary>
    public class RecordingLog : INcDeviceEventLogAccess
    {
        /// <summary>
        /// Only AddError is recorded; the other log levels are dropped.
        /// </summary>
        public readonly List<string> Errors = new List<string>();
        public void AddDebugMessage(object sender, string text) { }
        public void AddInformation(object sender, string text) { }
        public void AddWarning(object sender, string text) { }
        public void AddError(object sender, string text) { Errors.Add(text); }
    }

    /// <summary>The driver jobs J1-J6, called as NeuroCheck calls them.</summary>
    [TestFixture]
    public class DriverTests
    {
        private INcDeviceDriver driver_;
        private RecordingLog log_;
        /// <summary>
        /// Ids that TearDown passes back to CloseDevice.
        /// </summary>
        private readonly List<int> opened_ = new List<int>();

        [SetUp]
        public void Create()
        {
            driver_ = new DeviceDriverFactory().CreateInstance();
            log_ = new RecordingLog();
            object log = log_, none = null;
            // The log is handed over first, because later tests read failures through log_.Errors.
            Assert.That(driver_.ControlDriver(NcDeviceDriverControlSelectionCodeInfo.DriverInitializeDeviceEventLogAccess, ref log, ref none), Is.True);
        }

        [TearDown]
        public void CloseAll()
        {
            opened_.ForEach(id => driver_.CloseDevice(id));
        }

        private object Driver(NcDeviceDriverControlSelectionCodeInfo code, out bool ok)
        {
            object data = null, dataEx = null;
            // The result is kept in ok and is separate from the data the call returns.
            ok = driver_.ControlDriver(code, ref data, ref dataEx);
            return data;
        }

        private NcDeviceDriverError LastError(out string message)
        {
            NcDeviceDriverError err;
            driver_.GetLastError(out err, out message);
            return err;
        }

        private object Device(int id, Code code, out bool ok)
        {
            object data = null, dataEx = null;
            ok = driver_.ControlDevice(id, code, ref data, ref dataEx);
            return data;
        }

        /// <summary>
        /// Asserting overload; a failure names the selection code.
        /// </summary>
        private object Device(int id, Code code)
        {
            bool ok;
            object data = Device(id, code, out ok);
            Assert.That(ok, Is.True, code.ToString());
            return data;
        }

        private int Open(string alias)
        {
            int id;
            Assert.That(driver_.OpenDevice(alias, out id), Is.True);
            // The id is recorded before the OpenDevice code runs, so TearDown closes it even if
            // that step fails.
            opened_.Add(id);
            Device(id, Code.OpenDevice);
            return id;
        }

        private byte[] Frame(int id, int channels)
        {
            // The buffer is sized from the driver's own answers: width × height × channels, for
            // example 640 × 480 × 3 = 921600 bytes. The driver fills it by ref.
            object frame = new byte[(int)Device(id, Code.GetNativeResolutionX) * (int)Device(id, Code.GetNativeResolutionY) * channels], dataEx = null;
            Assert.That(driver_.ControlDevice(id, Code.GetDeviceImageFrame, ref frame, ref dataEx), Is.True);
            return (byte[])frame;
        }

        /// <summary>Checks a host frame (planes one after the other) against the pattern; the frame number comes from pixel (0,0).</summary>
        private static void AssertPattern(byte[] frame, int width, int height, TImageBufferPixelFormat format)
        {
            long n = frame[0];
            // Planes are stored one after another. For 921600 bytes at 640×480 that gives 3
            // planes, indexed as plane × w × h + y × w + x.
            int planes = frame.Length / (width * height);
            for (int plane = 0; plane < planes; plane++)
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        if (frame[plane * width * height + y * width + x] != Camera.Expected(format, plane, x, y, n))
                        {
                            Assert.Fail("plane {0} pixel ({1},{2})", plane, x, y);
                        }
                    }
                }
            }
        }

        [Test]
        public void J1_DriverInfoAcceptedAndRefusedCodes()
        {
            bool ok;
            Assert.That(Driver(NcDeviceDriverControlSelectionCodeInfo.GetDriverVersion, out ok), Is.InstanceOf<Version>());
            Assert.That(Driver(NcDeviceDriverControlSelectionCodeInfo.GetDriverAppIcon, out ok), Is.InstanceOf<Bitmap>());
            Assert.That(Driver(NcDeviceDriverControlSelectionCodeInfo.GetDriverAppLogo, out ok), Is.InstanceOf<Bitmap>());
            Assert.That(ok, Is.True);
            // 9003 is one of the raw codes accepted without a name.
            Driver((NcDeviceDriverControlSelectionCodeInfo)9003, out ok);
            Assert.That(ok, Is.True);

            string message;
            Driver(NcDeviceDriverControlSelectionCodeInfo.DriverFlagSimulationMode, out ok);
            Assert.That(ok, Is.False);
            Assert.That(LastError(out message), Is.EqualTo(NcDeviceDriverError.IoError));
            // The data is 0 even though the call reports false.
            Assert.That(Driver(NcDeviceDriverControlSelectionCodeInfo.GetMultipleDeviceAccess, out ok), Is.EqualTo(0));
            Assert.That(ok, Is.False);
            Driver((NcDeviceDriverControlSelectionCodeInfo)11, out ok);
            Assert.That(ok, Is.False);
            Assert.That(LastError(out message), Is.EqualTo(NcDeviceDriverError.IoError));
            // An unknown code is refused, and the message quotes its number.
            Assert.That(message, Does.Contain("doesn't support the selection code '11'"));

            object wrongLog = "not a log", none = null;
            // A data object that is not an event log is rejected with ValueInvalid.
            Assert.That(driver_.ControlDriver(NcDeviceDriverControlSelectionCodeInfo.DriverInitializeDeviceEventLogAccess, ref wrongLog, ref none), Is.False);
            Assert.That(LastError(out message), Is.EqualTo(NcDeviceDriverError.ValueInvalid));

            object data = null;
            Assert.That(driver_.ControlSubDevice(1, 0, Code.OpenDevice, ref data, ref none), Is.False);
            Assert.That(LastError(out message), Is.EqualTo(NcDeviceDriverError.NotSupported));
            driver_.ShowDriverAboutDialog();
            Assert.That(LastError(out message), Is.EqualTo(NcDeviceDriverError.Ok));
        }

        [Test]
        public void J2_EnumerateGivesOneAliasNameAndSerialPerDeviceAndABadIndexFails()
        {
            int count;
            Assert.That(driver_.GetDeviceCount(out count), Is.True);
            Assert.That(count, Is.EqualTo(3));
            string alias, name, serial;
            Assert.That(driver_.GetDeviceInfo(1, out alias, out name, out serial), Is.True);
            Assert.That(new[] { alias, name, serial }, Is.EqualTo(new[] { "BF000002", "mvBlueFOX-200wG", "BF000002" }));
            // Index 3 is one past the three devices.
            Assert.That(driver_.GetDeviceInfo(3, out alias, out name, out serial), Is.False);
            string message;
            Assert.That(LastError(out message), Is.EqualTo(NcDeviceDriverError.DriverSpecificError));
        }

        [Test]
        public void J3_OpenResetAndCloseAndTheRefusals()
        {
            int id;
            Assert.That(driver_.OpenDevice("NOSUCHCAMERA", out id), Is.False);
            string message;
            Assert.That(LastError(out message), Is.EqualTo(NcDeviceDriverError.BadArgument));
            var other = Camera.Get("OC000003");
            other.open();
            // Even with OC000003 open, an unknown alias must not fall back to that camera.
            bool found = driver_.OpenDevice("NOSUCHCAMERA", out id);
            other.close();
            Assert.That(found, Is.False, "the last camera, open but of another serial, is not taken");

            Assert.That(driver_.OpenDevice("OC000003", out id), Is.True);
            opened_.Add(id);
            bool ok;
            // OpenDevice accepts OC000003 by alias, but the OpenDevice code refuses it and logs
            // why.
            Device(id, Code.OpenDevice, out ok);
            Assert.That(ok, Is.False);
            Assert.That(log_.Errors, Has.Some.Contains("Only VALROLIX and Elnovex devices are supported"));

            id = Open("VD000001");
            Assert.That(Camera.Get("VD000001").isOpen, Is.True);
            Device(id, Code.ResetDevice);
            Assert.That(Camera.Get("VD000001").isOpen, Is.True);
            Device(id, Code.DigitizeDeviceSynchronous);
            Assert.That(driver_.CloseDevice(id), Is.True);
            Assert.That(Camera.Get("VD000001").isOpen, Is.False);

            // After CloseDevice the same id still exists, but Open and Reset fail and log "already
            // closed".
            foreach (Code code in new[] { Code.OpenDevice, Code.ResetDevice })
            {
                Device(id, code, out ok);
                Assert.That(ok, Is.False);
            }
            Assert.That(log_.Errors, Has.Some.Contains("Open() | Device(VD000001) already closed"));
            Assert.That(log_.Errors, Has.Some.Contains("Reset() | Device(VD000001) already closed"));
            bool cancelled;
            Assert.That(driver_.ShowDevicePropertyDialog(id, 0, out cancelled), Is.False);
            Assert.That(cancelled, Is.True);
        }

        [Test]
        public void J4_TheAnswersComeFromTheOpenedCameraAndItsChosenPixelFormat()
        {
            int colour = Open("VD000001");
            // After opening, VD000001 is set to RGBx888Planar, so it reports ctRGB and 640×480;
            // BF000002 is set to Mono8 and reports ctMono.
            Assert.That(new ImageDestination(Camera.Get("VD000001")).pixelFormat.read(), Is.EqualTo(TImageDestinationPixelFormat.idpfRGBx888Planar));
            Assert.That(new[] { Device(colour, Code.GetPixelDataType), Device(colour, Code.GetColorType), Device(colour, Code.GetNativeResolutionX),
                Device(colour, Code.GetNativeResolutionY), Device(colour, Code.GetScanningSystem), Device(colour, Code.GetBusType),
                Device(colour, Code.GetDeviceCommunicationIdentifier), Device(colour, Code.RequireDeviceDongle) },
                Is.EqualTo(new object[] { NcCameraDevicePixelDataTypeInfo.pdtByte, NcCameraDeviceColorTypeInfo.ctRGB, 640, 480,
                NcCameraDeviceScanTypeInfo.stNotAvailable, NcCameraDeviceBusTypeInfo.btUnknown, "Virtual", 1 }));

            int mono = Open("BF000002");
            Assert.That(new ImageDestination(Camera.Get("BF000002")).pixelFormat.read(), Is.EqualTo(TImageDestinationPixelFormat.idpfMono8));
            Assert.That(new[] { Device(mono, Code.GetColorType), Device(mono, Code.GetNativeResolutionX), Device(mono, Code.GetBusType),
                Device(mono, Code.GetDeviceCommunicationIdentifier) },
                Is.EqualTo(new object[] { NcCameraDeviceColorTypeInfo.ctMono, 752, NcCameraDeviceBusTypeInfo.btUSB, "Not Supported" }));
        }

        [Test]
        public void J5_ASynchronousFrameIsTheCamerasPattern()
        {
            int id = Open("VD000001");
            Device(id, Code.DigitizeDeviceSynchronous);
            AssertPattern(Frame(id, 3), 640, 480, TImageBufferPixelFormat.ibpfRGBx888Planar);
        }

        [Test]
        public void J5_AFormatOtherThanMono8OrRGBx888PlanarIsRefused()
        {
            int id = Open("BF000002");
            // Mono16 is written behind the driver's back and is refused only when it digitizes.
            new ImageDestination(Camera.Get("BF000002")).pixelFormat.write(TImageDestinationPixelFormat.idpfMono16);
            bool ok;
            Device(id, Code.DigitizeDeviceSynchronous, out ok);
            Assert.That(ok, Is.False);
            Assert.That(log_.Errors, Has.Some.Contains("The pixel format \"Mono16\""));
        }

        [Test]
        public void J5_AWaitThatEndsWithoutAnImageFailsWithoutFetchingARequest()
        {
            int id = Open("BF000002");
            // With the camera closed underneath the driver, the wait ends without an image and the
            // failure is logged.
            Camera.Get("BF000002").close();
            bool ok;
            Device(id, Code.DigitizeDeviceSynchronous, out ok);
            Assert.That(ok, Is.False);
            Assert.That(log_.Errors, Has.Some.Contains("No image within 50000 ms"));
        }

        [Test]
        public void J6_TheAsynchronousStatesLeadToAFrameAndAbortStops()
        {
            int id = Open("BF000002");
            Assert.That(Device(id, Code.IsAsynchronousDeviceGrabbing), Is.True);
            Device(id, Code.BeginAsynchronousDeviceGrabbing);
            Assert.That(Device(id, Code.ReturnsStateOfAsynchronousAcquisition), Is.EqualTo(NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasAcquiring));
            DateTime end = DateTime.Now.AddSeconds(5);
            // Busy-polls without sleeping for up to 5 s until the state leaves Acquiring.
            while (Device(id, Code.ReturnsStateOfAsynchronousAcquisition).Equals(NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasAcquiring) && DateTime.Now < end) { }
            Assert.That(Device(id, Code.ReturnsStateOfAsynchronousAcquisition), Is.EqualTo(NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasFinished));
            // EndAsynchronousDeviceGrabbing brings the state back to Stopped, and the frame can
            // then be read as 752×480 Mono8.
            Device(id, Code.EndAsynchronousDeviceGrabbing);
            Assert.That(Device(id, Code.ReturnsStateOfAsynchronousAcquisition), Is.EqualTo(NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasStopped));
            AssertPattern(Frame(id, 1), 752, 480, TImageBufferPixelFormat.ibpfMono8);

            Device(id, Code.BeginAsynchronousDeviceGrabbing);
            Device(id, Code.AbortAsynchronousDeviceGrabbing);
            Assert.That(Device(id, Code.ReturnsStateOfAsynchronousAcquisition), Is.EqualTo(NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasStopped));

            // completed before an image arrived: no frame, and no request fetched
            Device(id, Code.BeginAsynchronousDeviceGrabbing);
            Assert.That(Device(id, Code.ReturnsStateOfAsynchronousAcquisition), Is.EqualTo(NcCameraDeviceDigitizeAsynchronousStateInfo.dsaasAcquiring));
            Device(id, Code.EndAsynchronousDeviceGrabbing);
            object frame = new byte[752 * 480], dataEx = null;
            Assert.That(driver_.ControlDevice(id, Code.GetDeviceImageFrame, ref frame, ref dataEx), Is.False);
        }
    }
}

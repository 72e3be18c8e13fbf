// NcHost: a stand-in for NeuroCheck's part. It loads the plug-in assembly, finds the class marked
// [NcDeviceDriverFactory] by reflection, creates the driver, hands it an event log that prints to the
// console and drives it with one verb:
//   list | grab ALIAS FILE | async ALIAS FILE | properties ALIAS | test ALIAS
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NeuroCheck.BaseTypes.DeviceDriver;

/// <summary>
/// Loads a device-driver plug-in by reflection, gives it a console-backed event log, then runs one
/// command-line verb against it. Every driver call goes through Check, which turns a false result
/// into a printed error; Control wraps ControlDevice and returns only the first data slot. Verbs
/// other than list open the device by alias through Open, use the returned id for all later calls
/// and close it at the end. Both grab verbs end in WriteFrame, which sizes the frame buffer from
/// the device's resolution and colour type before fetching the frame.
/// </summary>
class ConsoleEventLog : INcDeviceEventLogAccess
{
    public void AddDebugMessage(object sender, string text) { Console.WriteLine("debug: " + text); }
    public void AddInformation(object sender, string text) { Console.WriteLine("info: " + text); }
    public void AddWarning(object sender, string text) { Console.WriteLine("warning: " + text); }
    public void AddError(object sender, string text) { Console.WriteLine("error: " + text); }
}

static class NcHost
{
    /// <summary>
    /// Shared by every helper and set once in Main before any of them runs, so calling Check or
    /// Control earlier would dereference null.
    /// </summary>
    static INcDeviceDriver driver;

    // prints the driver's last error after a call that returned false
    static bool Check(bool ok, string call)
    {
        if (!ok)
        {
            NcDeviceDriverError err;
            string msg;
            driver.GetLastError(out err, out msg);
            Console.WriteLine(call + " failed: " + err + " " + msg);
        }
        // The result is passed through unchanged, so callers can chain it in conditions as Open
        // does.
        return ok;
    }

    /// <summary>
    /// Sends one control code with both data slots starting null and returns the first slot; a
    /// failure is printed but not stopped, so callers still receive whatever that slot holds.
    /// </summary>
    static object Control(int id, NcDeviceControlSelectionCodeInfo code)
    {
        object data = null, dataEx = null;
        Check(driver.ControlDevice(id, code, ref data, ref dataEx), code.ToString());
        return data;
    }

    /// <summary>
    /// Opening takes two steps: OpenDevice maps the alias to an id, then the OpenDevice control
    /// code is sent for that id. The || short-circuits, so the control code is skipped when the
    /// first call fails, and either failure ends the process with exit code 1.
    /// </summary>
    static int Open(string alias)
    {
        int id;
        object data = null, dataEx = null;
        if (!Check(driver.OpenDevice(alias, out id), "OpenDevice")
            || !Check(driver.ControlDevice(id, NcDeviceControlSelectionCodeInfo.OpenDevice, ref data, ref dataEx), "ControlDevice(OpenDevice)"))
        {
            Environment.Exit(1);
        }
        return id;
    }

    // writes the frame as PGM (mono) or PPM (planar RGB)
    static void WriteFrame(int id, string file)
    {
        // The (int) unboxing needs the driver to return a boxed int; a null result would throw.
        int width = (int)Control(id, NcDeviceControlSelectionCodeInfo.GetNativeResolutionX);
        int height = (int)Control(id, NcDeviceControlSelectionCodeInfo.GetNativeResolutionY);
        // Colour type is compared by its string form, so any value whose text is not ctRGB is
        // treated as mono.
        bool rgb = Control(id, NcDeviceControlSelectionCodeInfo.GetColorType).ToString() == "ctRGB";
        // The buffer is preallocated at one byte per pixel, three for RGB, and passed by ref; for
        // example 640x480 RGB gives 921600 bytes.
        object frame = new byte[width * height * (rgb ? 3 : 1)], dataEx = null;
        if (!Check(driver.ControlDevice(id, NcDeviceControlSelectionCodeInfo.GetDeviceImageFrame, ref frame, ref dataEx), "GetDeviceImageFrame"))
        {
            Environment.Exit(1);
        }
        // The array is taken from frame after the call, since the driver may have replaced it
        // through the ref slot.
        byte[] pixels = (byte[])frame;
        // RGB arrives as three consecutive planes while PPM needs R, G, B per pixel, so pixel i
        // takes planes[i], planes[size+i] and planes[2*size+i]; in a 2x2 image pixel 1 reads bytes
        // 1, 5 and 9.
        if (rgb)
        {
            int size = width * height;
            byte[] planes = pixels;
            pixels = new byte[size * 3];
            for (int i = 0; i < size; i++)
            {
                pixels[3 * i] = planes[i];
                pixels[3 * i + 1] = planes[size + i];
                pixels[3 * i + 2] = planes[2 * size + i];
            }
        }
        using (var stream = File.Create(file))
        {
            // Magic number, dimensions and maximum value 255 are each ended by a newline, and the
            // raw pixel bytes follow directly.
            byte[] header = System.Text.Encoding.ASCII.GetBytes((rgb ? "P6" : "P5") + "\n" + width + " " + height + "\n255\n");
            stream.Write(header, 0, header.Length);
            stream.Write(pixels, 0, pixels.Length);
        }
        Console.WriteLine("wrote " + file + " (" + width + "x" + height + (rgb ? " RGB" : " mono") + ")");
    }

    [STAThread]
    static int Main(string[] args)
    {
        string plugin = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ellevo.impact.acquire.NeuroCheck6.dll");
        // First throws if no type carries the factory attribute.
        Type factory = Assembly.LoadFrom(plugin).GetTypes().First(t => t.IsDefined(typeof(NcDeviceDriverFactoryAttribute), false));
        // CreateInstance is looked up by name and invoked on an instance made with the
        // parameterless constructor.
        driver = (INcDeviceDriver)factory.GetMethod("CreateInstance").Invoke(Activator.CreateInstance(factory), null);
        object log = new ConsoleEventLog(), none = null;
        // The log is passed in the first data slot before any device call is made.
        Check(driver.ControlDriver(NcDeviceDriverControlSelectionCodeInfo.DriverInitializeDeviceEventLogAccess, ref log, ref none), "DriverInitializeDeviceEventLogAccess");

        // With no argument the verb is list; every other verb reads args[1] as the alias, and grab
        // and async also read args[2] as the output file.
        string verb = args.Length > 0 ? args[0] : "list";
        if (verb == "list")
        {
            object version = null;
            Check(driver.ControlDriver(NcDeviceDriverControlSelectionCodeInfo.GetDriverVersion, ref version, ref none), "GetDriverVersion");
            Console.WriteLine("driver version " + version);
            int count;
            Check(driver.GetDeviceCount(out count), "GetDeviceCount");
            // Devices are listed by index from 0 to count-1; a failed GetDeviceInfo skips that
            // index and the loop goes on.
            for (int i = 0; i < count; i++)
            {
                string alias, name, serial;
                if (Check(driver.GetDeviceInfo(i, out alias, out name, out serial), "GetDeviceInfo"))
                {
                    Console.WriteLine(i + ": alias " + alias + ", name " + name + ", serial " + serial);
                }
            }
            return 0;
        }

        // The switch has no default, so an unknown verb still opens the device and then closes it.
        int id = Open(args[1]);
        switch (verb)
        {
            case "grab":
                foreach (var code in new[] { NcDeviceControlSelectionCodeInfo.GetPixelDataType, NcDeviceControlSelectionCodeInfo.GetColorType,
                    NcDeviceControlSelectionCodeInfo.GetNativeResolutionX, NcDeviceControlSelectionCodeInfo.GetNativeResolutionY,
                    NcDeviceControlSelectionCodeInfo.GetScanningSystem, NcDeviceControlSelectionCodeInfo.GetBusType,
                    NcDeviceControlSelectionCodeInfo.GetDeviceCommunicationIdentifier, NcDeviceControlSelectionCodeInfo.RequireDeviceDongle })
                {
                    // A failing code prints its error line, and a null result then prints as an
                    // empty value.
                    Console.WriteLine(code + ": " + Control(id, code));
                }
                Control(id, NcDeviceControlSelectionCodeInfo.DigitizeDeviceSynchronous);
                WriteFrame(id, args[2]);
                break;
            case "async":
                Control(id, NcDeviceControlSelectionCodeInfo.BeginAsynchronousDeviceGrabbing);
                object state;
                // Polls every millisecond while the state's text is dsaasAcquiring; any other
                // state ends the wait and is printed.
                while ((state = Control(id, NcDeviceControlSelectionCodeInfo.ReturnsStateOfAsynchronousAcquisition)).ToString() == "dsaasAcquiring")
                {
                    Thread.Sleep(1);
                }
                Console.WriteLine("state: " + state);
                Control(id, NcDeviceControlSelectionCodeInfo.EndAsynchronousDeviceGrabbing);
                WriteFrame(id, args[2]);
                break;
            case "properties":
                bool cancelled;
                Check(driver.ShowDevicePropertyDialog(id, 0, out cancelled), "ShowDevicePropertyDialog");
                break;
            case "test":
                if (Check(driver.ShowDeviceTestDialog(id, 0), "ShowDeviceTestDialog"))
                {
                    // The test dialog is modeless, so the newest open form is taken and run in a
                    // message loop here until it closes.
                    Application.Run(Application.OpenForms[Application.OpenForms.Count - 1]);
                    // NeuroCheck goes on after the modeless dialog closes: the test's worker thread ends after its
                    // current frame and then restores the start pixel format, so the device stays open that long
                    Thread.Sleep(1000);
                }
                break;
        }
        // Reached by every verb except list.
        Check(driver.CloseDevice(id), "CloseDevice");
        return 0;
    }
}

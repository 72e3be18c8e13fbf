/*
 * Groups a frame grabber's settings under one setting name, handing the same device and name to
 * the base class, the camera settings and the connector; the one-argument constructor uses "Base".
 */
using System;

namespace ellevo.impact.acquire
{
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Container class for all settings of a frame grabber device.
    /// </summary>
    public class SettingsFrameGrabber : FullSettingsBase
    {
        public readonly CameraSettingsFrameGrabber cameraSettings;
        public readonly Connector connector;

        //-----------------------------------------------------------------------------
        public SettingsFrameGrabber(Device device) : this(device, "Base")
        {}

        //-----------------------------------------------------------------------------
        public SettingsFrameGrabber(Device device, String settingName) : base(device, settingName)
        {
            // Runs after the base constructor, with the same device and setting name it received.
            cameraSettings = new CameraSettingsFrameGrabber(device, settingName);
            connector = new Connector(device, settingName);
        }
    }
}

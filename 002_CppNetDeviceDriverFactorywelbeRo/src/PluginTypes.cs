/// <summary>The lists of a device that the property grid shows.</summary>
public enum PSMvDevicePropertyList
{
    /// <summary>
    /// Members take implicit values from 0 in declaration order. Inserting or reordering changes
    /// their numeric values.
    /// </summary>
    Setting,
    Info,
    Requests,
    Statistics,
    SystemSettings
}

namespace ellevo.impact.acquire
{
    /// <summary>The level of a status or log text.</summary>
    public enum TStatusText
    {
        /// <summary>
        /// Levels run from Silent up to Error, and values follow declaration order, so new levels
        /// must not shift the existing ones.
        /// </summary>
        Silent,
        Off,
        Debug,
        Info,
        Warning,
        Error
    }

    /// <summary>The error codes of the device test dialog.</summary>
    public enum TErrorCode
    {
        No_Error,
        Error_Unknown,
        Error_DeviceInfo,
        Error_DeviceInit,
        Error_InvalidProperty
    }

    /// <summary>The state of a device test step.</summary>
    public enum TTestState
    {
        Idle,
        Successful,
        Failed
    }

    /// <summary>The steps of the device test, one pixel format each.</summary>
    public enum TTestStep
    {
        Mono08,
        RGBx888Planar
    }
}

namespace ellevo.impact.acquire.NeuroCheck6.Property
{
    /// <summary>The names of the lists whose properties the property providers group.</summary>
    public enum PropertyParent
    {
        Aoi,
        Camera,
        DeviceControl,
        ImageFormatControl,
        AcquisitionControl,
        CounterAndTimerControl,
        AnalogControl,
        mvLogicGateControl,
        ColorTransformationControl,
        mvFFCControl,
        ChunkDataControl,
        FileAccessControl,
        DigitalIOControl,
        LUTControl,
        TransportLayerControl,
        UserSetControl,
        Device,
        DataStream,
        mvPacketResend,
        CurrentImageLayout,
        PseudoFeatures
    }
}

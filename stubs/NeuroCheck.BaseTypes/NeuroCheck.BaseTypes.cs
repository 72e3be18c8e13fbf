// Stand-in for NeuroCheck's API assembly NeuroCheck.BaseTypes.
// NeuroCheck 6 (the host program that loads the device-driver plug-in) is not on these
// machines. This file holds only the types and members that the plug-in in
// 002_CppNetDeviceDriverFactorywelbeRo uses, written from its calls; the numeric values
// are this stand-in's own choice.
using System;

namespace NeuroCheck.BaseTypes.DeviceDriver
{
  /// <summary>Marks the class whose CreateInstance() gives the host its INcDeviceDriver.</summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
  public sealed class NcDeviceDriverFactoryAttribute : Attribute
  {
  }

  /// <summary>The driver as the host talks to it.</summary>
  public interface INcDeviceDriver
  {
    bool ControlDriver(NcDeviceDriverControlSelectionCodeInfo selCode, ref object data, ref object dataEx);
    bool GetDeviceCount(out int deviceCount);
    bool GetDeviceInfo(int index, out string alias, out string deviceName, out string serialNumber);
    bool OpenDevice(string alias, out int tempDeviceId);
    bool CloseDevice(int tempDeviceId);
    bool ControlDevice(int tempDeviceId, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx);
    bool GetLastError(out NcDeviceDriverError err, out string errMsg);
    bool ShowDevicePropertyDialog(int tempDeviceId, int subDeviceIndex, out bool isDialogCancelled);
    bool ShowDeviceTestDialog(int tempDeviceId, int subDeviceIndex);
    void ShowDriverAboutDialog();
    bool ControlSubDevice(int tempDeviceId, int subDeviceIndex, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx);
  }

  /// <summary>The host's event log, handed to the driver with DriverInitializeDeviceEventLogAccess.</summary>
  public interface INcDeviceEventLogAccess
  {
    void AddDebugMessage(object sender, string text);
    void AddInformation(object sender, string text);
    void AddWarning(object sender, string text);
    void AddError(object sender, string text);
  }

  /// <summary>Error state of the driver (GetLastError).</summary>
  public enum NcDeviceDriverError
  {
    Ok = 0,
    UnknownError = 1,
    IoError = 2,
    BadArgument = 3,
    ValueInvalid = 4,
    OutOfRange = 5,
    NotSupported = 6,
    DriverSpecificError = 7
  }

  /// <summary>Selection codes of ControlDriver. The driver also accepts the raw codes
  /// 10, 12, 21, 22 and 9001-9005 without a name; the named codes keep clear of them.</summary>
  public enum NcDeviceDriverControlSelectionCodeInfo
  {
    GetDriverVersion = 1,
    GetDriverAppIcon = 2,
    GetDriverAppLogo = 3,
    DriverAboutDialog = 4,
    DriverInitializeDeviceEventLogAccess = 5,
    DriverFlagSimulationMode = 6,
    GetMultipleDeviceAccess = 7,
    DriverCreateDeviceEventLogEntry = 8
  }

  /// <summary>Selection codes of ControlDevice and ControlSubDevice.</summary>
  public enum NcDeviceControlSelectionCodeInfo
  {
    OpenDevice = 1,
    ResetDevice = 2,
    GetDeviceAppIcon = 3,
    GetDeviceAppName = 4,
    GetDeviceAppLogo = 5,
    GetDeviceOrganLogo = 6,
    DriverCreateDeviceEventLogEntry = 7,
    SetDeviceInterfaceWindowHandle = 8,
    SetDeviceInterfaceWindowMessage = 9,
    GetPixelDataType = 10,
    GetColorType = 11,
    GetNativeResolutionX = 12,
    GetNativeResolutionY = 13,
    GetScanningSystem = 14,
    GetBusType = 15,
    GetDeviceCommunicationIdentifier = 16,
    RequireDeviceDongle = 17,
    GetDeviceRegisterType = 18,
    GetDeviceRegisterCount = 19,
    ReadDeviceRegisterBlock = 20,
    ReadDeviceRegisterBlockHex = 21,
    WriteDeviceRegisterBlock = 22,
    WriteDeviceRegisterBlockHex = 23,
    ReadDeviceLut = 24,
    WriteDeviceLut = 25,
    DeviceDialog = 26,
    GetDeviceIoEventCount = 27,
    GetDeviceIoEventMask = 28,
    GetDeviceIoEventMaskEx = 29,
    ActivateDeviceIoEvents = 30,
    DeactivateDeviceIoEvents = 31,
    ActivateDeviceIoEvent = 32,
    DeactivateDeviceIoEvent = 33,
    SuspendDeviceIoEvent = 34,
    ResumeDeviceIoEvent = 35,
    DeviceEnableIoEventQueue = 36,
    TriggerDeviceIntern = 37,
    TriggerDevice = 38,
    DigitizeDevice = 39,
    GetDeviceDigitStatus = 40,
    CancelDeviceDigitize = 41,
    GetDeviceImageSize = 42,
    GetDeviceImage = 43,
    DigitizeDeviceSynchronous = 44,
    GetDeviceImageFrame = 45,
    IsAsynchronousDeviceGrabbing = 46,
    BeginAsynchronousDeviceGrabbing = 47,
    ReturnsStateOfAsynchronousAcquisition = 48,
    EndAsynchronousDeviceGrabbing = 49,
    AbortAsynchronousDeviceGrabbing = 50,
    FlagDeviceSimulationMode = 51,
    GetDeviceSimulationMode = 52,
    FlagDeviceSimulationDebug = 53,
    GetDeviceSimulationDebug = 54,
    GetDeviceFilterLutIntervals = 55,
    GetDeviceFilterBldpLevel = 56,
    GetDeviceFilterNcflevel = 57,
    GetDeviceFilterMDCharacters = 58,
    NotifyDeviceSettingsAccess = 59,
    DeviceGetAdditionalDevices = 60,
    DeviceOpenDriver = 61,
    DeviceCloseDriver = 62,
    DeviceFindSubDevices = 63,
    DeviceGetSubDeviceInfos = 64,
    DeviceGetSubDevicesConnected = 65
  }

  /// <summary>Answer to GetPixelDataType.</summary>
  public enum NcCameraDevicePixelDataTypeInfo
  {
    pdtByte = 0
  }

  /// <summary>Answer to GetColorType.</summary>
  public enum NcCameraDeviceColorTypeInfo
  {
    ctMono = 0,
    ctRGB = 1,
    ctYUV = 2
  }

  /// <summary>Answer to GetScanningSystem.</summary>
  public enum NcCameraDeviceScanTypeInfo
  {
    stNotAvailable = 0
  }

  /// <summary>Answer to GetBusType.</summary>
  public enum NcCameraDeviceBusTypeInfo
  {
    btUnknown = 0,
    btUSB = 1,
    btEthernet = 2
  }

  /// <summary>Answer to ReturnsStateOfAsynchronousAcquisition; a device starts stopped.</summary>
  public enum NcCameraDeviceDigitizeAsynchronousStateInfo
  {
    dsaasStopped = 0,
    dsaasAcquiring = 1,
    dsaasFinished = 2
  }
}

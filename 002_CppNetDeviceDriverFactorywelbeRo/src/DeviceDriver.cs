using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Reflection;

using NeuroCheck.BaseTypes.DeviceDriver;
using ellevo.impact.acquire;
using ellevo.impact.acquire.NeuroCheck6;
using ellevo.impact.acquire.NeuroCheck6.Property;

namespace ellevo.impact.acquire.NeuroCheck6
{
  //= DEVICE DRIVER ---------------------------------------------------------------
  /// <summary>This class implements the main device driver object.</summary>
  public class DeviceDriver : INcDeviceDriver, IDisposable
  {
    /// <summary>Protected single instance.</summary>
    private static DeviceDriver driverInstance_;
    /// <summary>Temporary device index.</summary>
    private Int32 temporaryDeviceID_;
    /// <summary>Collection of opened devices.</summary>
    private System.Collections.ObjectModel.Collection<Device> colOpenDevices_;
    /// <summary>Referens to event log access from NC6.</summary>
    private INcDeviceEventLogAccess eventLogAccess_;
    /// <summary>Lasat device that was used.</summary>
    private Device device;
    /// <summary>Last error message.</summary>
    private static string lastErrorMessage_;
    /// <summary>Last error code.</summary>
    private static NcDeviceDriverError lastErrorCode_;

    //.. Interface for the device driver .................................

    /// <summary>Gets and sets the last error message.</summary>
    public static string LastErrorMessage { get { return lastErrorMessage_; } set { lastErrorMessage_ = value; } }
    /// <summary>Gets the last error code.</summary>
    public static NcDeviceDriverError LastErrorCode { get { return lastErrorCode_; } set { lastErrorCode_ = value; } }
    /// <summary>Private constructor to only instantiate the class DeviceDriver all lone.</summary>
    private DeviceDriver()
    {
      // Runs once, from the static constructor. It also clears the static error state, so the
      // first call sees Ok with an empty message.
      this.colOpenDevices_ = new Collection<Device>();
      lastErrorCode_ = NcDeviceDriverError.Ok;
      lastErrorMessage_ = string.Empty;
    }
    /// <summary>Static constructor of the class DeviceDriver to create the only instance.</summary>
    static DeviceDriver()
    {
      // The static constructor builds the one instance before any static member is used.
      // CreateInstance only hands it out, so every caller shares the open-device list and the
      // event log access.
      driverInstance_ = new DeviceDriver();
    }
    /// <summary>Static method to create the only instance.</summary>
    /// <returns>The only instance of the class DeviceDriver</returns>
    public static DeviceDriver CreateInstance()
    {
      // Always the same object. Dispose on it clears the shared device list for every caller.
      return driverInstance_;
    }

    //.. INcDeviceDriver interface ......................................

    /// <summary>With this method there will be notified to the NC6 device driver.
    /// It is possible define the behavior and the supporting mode of the device driver.</summary>
    /// <param name="selCode">The NcDeviceDriverControlSelectionCodeInfo of the requiered notification.</param>
    /// <param name="data">A data object relating to the requiered selection code.</param>
    /// <param name="dataEx">An additional data object relating to the requiered selection code.</param>
    /// <returns>NcDeviceDriverError
    ///   Ok: If function was successfull.
    ///   Otherwise: An error occurred.
    ///</returns>
    public bool ControlDriver(NcDeviceDriverControlSelectionCodeInfo selCode, ref object data, ref object dataEx)
    {
      // Every entry point starts from Ok, so the boolean result reflects only this call. The error
      // code and message are static and shared with all other methods.
      this.ResetErrorState();

      if (this.eventLogAccess_ != null)
      {
        this.eventLogAccess_.AddDebugMessage(this, this.GetType().Name + ": ControlDriver called with selection code '" + selCode + "'.");
      }

      switch (selCode)
      {
          #region return driver info

          case NcDeviceDriverControlSelectionCodeInfo.GetDriverVersion:
              data = Assembly.GetExecutingAssembly().GetName().Version;
              break;

          case NcDeviceDriverControlSelectionCodeInfo.GetDriverAppIcon:
              data = Resource.NeuroCheck_MV_Logo2;          
              break;

          case NcDeviceDriverControlSelectionCodeInfo.GetDriverAppLogo:
              data = Resource.NeuroCheck_MV_Logo;
              break;
              
          case NcDeviceDriverControlSelectionCodeInfo.DriverAboutDialog:
              data = null;
              break;
              
          case NcDeviceDriverControlSelectionCodeInfo.DriverInitializeDeviceEventLogAccess:
              // The field is replaced even when the cast fails. An object of the wrong type
              // therefore turns event logging off until a valid access object arrives.
              this.eventLogAccess_ = data as INcDeviceEventLogAccess;
              if (this.eventLogAccess_ == null)
              {
                  LastErrorCode = NcDeviceDriverError.ValueInvalid;
                  LastErrorMessage = string.Format("Event log access is of type {0} where {1} is expected.", data.GetType().Name, typeof(INcDeviceEventLogAccess).Name);
              }
              break;

          // Simulation mode is refused: the call returns false with IoError and an empty message.
          case NcDeviceDriverControlSelectionCodeInfo.DriverFlagSimulationMode:
              LastErrorCode = NcDeviceDriverError.IoError;
              break;

          // Reports 0 in data and still fails with IoError, so callers that only check the return
          // value see a failure.
          case NcDeviceDriverControlSelectionCodeInfo.GetMultipleDeviceAccess:
              LastErrorCode = NcDeviceDriverError.IoError;
              data = 0;
              break;

           case NcDeviceDriverControlSelectionCodeInfo.DriverCreateDeviceEventLogEntry:
              data = 0;
              break;
            #endregion
              
          //.. not supported selection codes .......................
          #region case NcDeviceDriverControlSelectionCodeInfo
          default:
            // selection codes that are accepted without any action
            int code = (int)selCode;
            // These raw codes have no named case here. They are accepted as no-ops and return true
            // with data untouched. Every other unlisted code fails with IoError and a warning.
            if ((code == 10) || (code == 12) || (code == 21) || (code == 22) || ((code >= 9001) && (code <= 9005)))
            {
              break;
            }

            LastErrorCode = NcDeviceDriverError.IoError;
            LastErrorMessage = "ControlDriver doesn't support the selection code '" + selCode.ToString() + "'.";

            if (this.eventLogAccess_ != null)
            {
              this.eventLogAccess_.AddWarning(this, this.GetType().Name + ": " + lastErrorMessage_);
            }
            break;

          #endregion
      }

      // Only successful calls get this closing debug entry; the unsupported-code path logs a
      // warning instead.
      if ((this.eventLogAccess_ != null) && (lastErrorCode_ == NcDeviceDriverError.Ok))
      {
        this.eventLogAccess_.AddDebugMessage(this, this.GetType().Name + ": ControlDriver successfully executed selection code '" + selCode.ToString() + "'.");
      }

      return (lastErrorCode_ == NcDeviceDriverError.Ok);
    }

    /// <summary>It provides the number of device this device driver supports.
    /// To that an enumeration was already executed in a advance.</summary>
    /// <param name="deviceCount">reference to a integer to take the requiered number.</param>
    /// <returns>NcDeviceDriverError
    ///   Ok: If function was successfull.
    ///   Otherwise: An error occurred.
    ///</returns>
    public bool GetDeviceCount(out int deviceCount)
    {
      this.ResetErrorState();
      deviceCount = 0;

      // The list is refreshed first so deviceCount matches the current enumeration. OpenDevice
      // later iterates up to this same count.
      DeviceManager.updateDeviceList();
      deviceCount = DeviceManager.deviceCount;

      this.WriteLog(TStatusText.Debug, "GetDeviceCount() == " + deviceCount.ToString() +
        "\nChanged count == " + DeviceManager.changedCount.ToString() +
        "\nDeviceList count == " + DeviceManager.deviceList.Count.ToString());

      return (lastErrorCode_ == NcDeviceDriverError.Ok);
    }

    /// <summary>Methode to read information with the index of the connecting device.</summary>
    /// <param name="index">Number of the device.</param>
    /// <param name="alias">Alias of the device.</param>
    /// <param name="deviceName">Name of the device.</param>
    /// <param name="serialNumber">Serial number of the device.</param>
    /// <returns>NcDeviceDriverError
    ///   Ok: If the information was successfull loaded.
    ///   Otherwise: An error occurred.
    ///</returns>
    public bool GetDeviceInfo(int index, out string alias, out string deviceName, out string serialNumber)
    {
      this.ResetErrorState();

      try
      {
        // Any exception from the lookup or the property reads ends in the catch, which returns
        // empty strings and false.
        ellevo.impact.acquire.Device mvDevice = DeviceManager.getDevice(index);
        deviceName = mvDevice.product.readS();
        serialNumber = mvDevice.serial.readS();
        // alias is filled from the serial number, which is what OpenDevice matches against.
        alias = mvDevice.serial.readS();

        // When the device is not accessed by an application, it is closed
        if (!mvDevice.isOpen)
        {
            mvDevice.close();
        }
      }
      catch (Exception ex)
      {
        LastErrorCode = NcDeviceDriverError.DriverSpecificError;
        LastErrorMessage = "Error \"" + ex.Message + "\" accessing driver.";
        if (this.eventLogAccess_ != null)
        {
            this.eventLogAccess_.AddWarning(this, GetType().Name + ": GetDeviceInfo: " + LastErrorMessage);
        }
        // Out parameters must be assigned on every path, so the failure path sets all three to
        // empty strings.
        alias = string.Empty;
        deviceName = string.Empty;
        serialNumber = string.Empty;
        return false;
      }

      return (lastErrorCode_ == NcDeviceDriverError.Ok);
    }

    /// <summary>Figures out which device has the correct alias name and opens the device.</summary>
    /// <param name="alias">Name of the alias that is connected.</param>
    /// <param name="tempDeviceId">Temporary ID of the device.</param>
    /// <returns>NcDeviceDriverError
    ///   Ok: If device was successfull opened.
    ///   Otherwise: An error occurred.
    ///</returns>
    public bool OpenDevice(string alias, out int tempDeviceId)
    {
        this.ResetErrorState();

        // search device with correct alias
        ellevo.impact.acquire.Device mvDevice = null;
        // Linear search in list order: the first device whose serial text occurs anywhere in alias
        // wins. An empty serial would match any alias. alias must not be null, since Contains is
        // called on it.
        for (int i = 0; i < DeviceManager.deviceCount; i++)
        {
            mvDevice = DeviceManager.getDevice(i);
            if (alias.Contains(mvDevice.serial.readS()))
            {
                break;
            }

            // a device that does not match the alias is not kept
            mvDevice = null;
        }

        // check on not existing
        if (mvDevice == null)
        {
            // BadArgument with tempDeviceId -1 tells the caller no device object was created.
            LastErrorCode = NcDeviceDriverError.BadArgument;
            LastErrorMessage = "The device with the alias \"" + alias + "\" is unavailable.";
            if (this.eventLogAccess_ != null)
            {
                this.eventLogAccess_.AddWarning(this, GetType().Name + ": OpenDevice: " + LastErrorMessage);
            }
            tempDeviceId = -1;
            return false;
        }

        // create temporary device id and the device object
        this.temporaryDeviceID_++;
        // The counter is incremented before use, so the first ID handed out is 1, and IDs are not
        // reused while the driver lives. Opening the same alias twice creates two entries with
        // different IDs.
        Device device = new Device(ref eventLogAccess_, alias, temporaryDeviceID_, ref mvDevice);
        this.colOpenDevices_.Add(device);
        tempDeviceId = this.temporaryDeviceID_;

        return (lastErrorCode_ == NcDeviceDriverError.Ok);
    }

    /// <summary>Closes the device from the device driver instance.</summary>
    /// <param name="tempDeviceId">Temporary Id of the device.</param>
    /// <returns>NcDeviceDriverError
    ///   Ok: If device was successfull closed.
    ///   Otherwise: An error occurred.
    ///</returns>
    public bool CloseDevice(int tempDeviceId)
    {
      this.ResetErrorState();
      Device device = null;

      // search for device with correct ID
      foreach (Device dev in this.colOpenDevices_)
      {
        if (dev.TempDeviceId == tempDeviceId)
        {
          device = dev;
          break;
        }
      }

      // close device if it exists
      if (device != null)
      {
        // Close is called on the wrapper but the entry stays in colOpenDevices_, so GetDeviceByID
        // and ControlDevice still find it by this ID afterwards. An unknown ID is not an error and
        // returns true.
        device.Close();
      }

      return (LastErrorCode == NcDeviceDriverError.Ok);
    }

    /// <summary>Executes a command to the device followed by a number of selection code.</summary>
    /// <param name="tempDeviceId">Temporary Id of the device.</param>
    /// <param name="selCode">Type of the control command.</param>
    /// <param name="data">Data which are connected with the control command.</param>
    /// <param name="dataEx">Additional data which are connected with the control command.</param>
    /// <returns>NcDeviceDriverError
    ///   Ok: If the command was successfully executed.
    ///   Otherwise: An error occurred.
    ///</returns>
    public bool ControlDevice(int tempDeviceId, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx)
    {
        this.ResetErrorState();
        try
        {
            // search for device with correct ID
            device = null;
            // The search writes the device field, not a local, so the field keeps the device
            // matched by the latest ControlDevice call.
            foreach (Device dev in this.colOpenDevices_)
            {
                if (dev.TempDeviceId == tempDeviceId)
                {
                    device = dev;
                    break;
                }
            }

            // check if device has been found
            if (this.device != null)
            {
                // When no open device has the ID, the switch is skipped and the call returns true.
                switch (selCode)
                {
                    #region not supported selCode by this driver

                    // default is grouped with the unsupported codes: they change nothing and
                    // return true with data untouched.
                    default:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceAppLogo:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceOrganLogo:
                    case NcDeviceControlSelectionCodeInfo.DriverCreateDeviceEventLogEntry:
                    case NcDeviceControlSelectionCodeInfo.SetDeviceInterfaceWindowHandle:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceRegisterType:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceRegisterCount:
                    case NcDeviceControlSelectionCodeInfo.ReadDeviceRegisterBlock:
                    case NcDeviceControlSelectionCodeInfo.ReadDeviceRegisterBlockHex:
                    case NcDeviceControlSelectionCodeInfo.WriteDeviceRegisterBlock:
                    case NcDeviceControlSelectionCodeInfo.WriteDeviceRegisterBlockHex:
                    case NcDeviceControlSelectionCodeInfo.ReadDeviceLut:
                    case NcDeviceControlSelectionCodeInfo.WriteDeviceLut:
                    case NcDeviceControlSelectionCodeInfo.DeviceDialog:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceIoEventCount:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceIoEventMask:
                    case NcDeviceControlSelectionCodeInfo.ActivateDeviceIoEvents:
                    case NcDeviceControlSelectionCodeInfo.DeactivateDeviceIoEvents:
                    case NcDeviceControlSelectionCodeInfo.ActivateDeviceIoEvent:
                    case NcDeviceControlSelectionCodeInfo.DeactivateDeviceIoEvent:
                    case NcDeviceControlSelectionCodeInfo.SuspendDeviceIoEvent:
                    case NcDeviceControlSelectionCodeInfo.ResumeDeviceIoEvent:
                    case NcDeviceControlSelectionCodeInfo.SetDeviceInterfaceWindowMessage:
                    case NcDeviceControlSelectionCodeInfo.TriggerDeviceIntern:
                    case NcDeviceControlSelectionCodeInfo.TriggerDevice:
                    case NcDeviceControlSelectionCodeInfo.DigitizeDevice:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceDigitStatus:
                    case NcDeviceControlSelectionCodeInfo.CancelDeviceDigitize:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceImageSize:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceImage:
                    case NcDeviceControlSelectionCodeInfo.FlagDeviceSimulationMode:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceSimulationMode:
                    case NcDeviceControlSelectionCodeInfo.FlagDeviceSimulationDebug:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceSimulationDebug:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceFilterLutIntervals:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceFilterBldpLevel:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceFilterNcflevel:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceFilterMDCharacters:
                    case NcDeviceControlSelectionCodeInfo.DeviceEnableIoEventQueue:
                    case NcDeviceControlSelectionCodeInfo.GetDeviceIoEventMaskEx:
                    case NcDeviceControlSelectionCodeInfo.NotifyDeviceSettingsAccess:
                    case NcDeviceControlSelectionCodeInfo.DeviceGetAdditionalDevices:
                    case NcDeviceControlSelectionCodeInfo.DeviceOpenDriver:
                    case NcDeviceControlSelectionCodeInfo.DeviceCloseDriver:
                    case NcDeviceControlSelectionCodeInfo.DeviceFindSubDevices:
                    case NcDeviceControlSelectionCodeInfo.DeviceGetSubDeviceInfos:
                    case NcDeviceControlSelectionCodeInfo.DeviceGetSubDevicesConnected:
                break;
                #endregion

                    #region supported selCode by this driver

                    case NcDeviceControlSelectionCodeInfo.GetDeviceAppIcon:
                    data = string.Empty;
                    break;

                    case NcDeviceControlSelectionCodeInfo.GetDeviceAppName:
                    data = string.Empty;
                    break;

                    // These cases return the device's own result directly and skip the error-code
                    // check at the end.
                    case NcDeviceControlSelectionCodeInfo.OpenDevice:
                    return device.Open();

                    case NcDeviceControlSelectionCodeInfo.ResetDevice:
                    return device.Reset();

                    case NcDeviceControlSelectionCodeInfo.GetPixelDataType:
                    data = device.GetPixelDataType();
                    break;

                    case NcDeviceControlSelectionCodeInfo.GetColorType:
                    data = device.GetColorType();
                    break;

                    case NcDeviceControlSelectionCodeInfo.GetNativeResolutionX:
                    data = device.FrameSizeX();
                    break;

                    case NcDeviceControlSelectionCodeInfo.GetNativeResolutionY:
                    data = device.FrameSizeY();
                    break;

                    case NcDeviceControlSelectionCodeInfo.GetScanningSystem:
                    data = device.GetScanType();
                    break;

                    case NcDeviceControlSelectionCodeInfo.GetBusType:
                    data = device.GetBusType();
                    break;

                    case NcDeviceControlSelectionCodeInfo.RequireDeviceDongle:
                    data = 1;
                    break;

                    case NcDeviceControlSelectionCodeInfo.GetDeviceCommunicationIdentifier:
                    data = device.GetCommunicationIdentifier();
                    break;

                    case NcDeviceControlSelectionCodeInfo.DigitizeDeviceSynchronous:
                    return device.DigitizeSynchronous();

                    case NcDeviceControlSelectionCodeInfo.GetDeviceImageFrame:
                    return device.GetImageFrame(ref data);

                    // Asynchronous grabbing is always reported as available. The Begin, End and
                    // Abort cases below report failure only by throwing.
                    case NcDeviceControlSelectionCodeInfo.IsAsynchronousDeviceGrabbing: 
                    data = true; 
                    break;

                    case NcDeviceControlSelectionCodeInfo.ReturnsStateOfAsynchronousAcquisition: 
                    data = device.ReturnAsynAcquisitionState(); 
                    break;

                    case NcDeviceControlSelectionCodeInfo.BeginAsynchronousDeviceGrabbing: 
                    device.BeginAsynchronousAcquisition(); 
                    break;

                    case NcDeviceControlSelectionCodeInfo.EndAsynchronousDeviceGrabbing: 
                    device.CompleteAsynchronousAcquisition(); 
                    break;

                    case NcDeviceControlSelectionCodeInfo.AbortAsynchronousDeviceGrabbing:
                    device.AbortAsynchronousAcquisition();
                    break;                        
                    #endregion
                }
            }
        }
        catch (Exception ex)
        {
            // Any exception from the device maps to UnknownError, with the exception text as the
            // message.
            LastErrorCode = NcDeviceDriverError.UnknownError;
            lastErrorMessage_ = ex.Message;
        }

      return (LastErrorCode == NcDeviceDriverError.Ok);
    }

    /// <summary>This function gives the last error and message.</summary>
    /// <param name="err">Type of the error that is occured.</param>
    /// <param name="errMsg">Message of the error.</param>
    /// <returns>True if an error is pending, otherwise false.</returns>
    public bool GetLastError(out NcDeviceDriverError err, out string errMsg)
    {
      // Reading the error does not clear it; it stays until the next call that resets the state.
      err = lastErrorCode_;
      errMsg = lastErrorMessage_;

      // Each call with a pending error writes another event log entry, so polling repeats the
      // entry.
      if ((this.eventLogAccess_ != null) && (err != NcDeviceDriverError.Ok))
      {
        this.eventLogAccess_.AddError(this, GetType().Name + ": " + errMsg + ".");
      }

      // The sense is inverted: true means an error is pending.
      return lastErrorCode_ != NcDeviceDriverError.Ok;
    }

    /// <summary>Shows a special dialog to set the properties.</summary>
    /// <param name="tempDeviceId">Temporary Id of the device.</param>
    /// <param name="subDeviceIndex">Sub-device index.</param>
    /// <param name="isDialogCancelled">True if the device was not found.</param>
    /// <returns>True if the dialog was shown.</returns>
    public bool ShowDevicePropertyDialog(int tempDeviceId, int subDeviceIndex, out bool isDialogCancelled)
    {
      this.ResetErrorState();

      // Get manually device from mvAPI dependend Device-type
      ellevo.impact.acquire.Device device;

      // check if device is in known devices
      if (this.GetMvDeviceByID(tempDeviceId, out device))
      {
          // ShowDialog is modal, so the code below runs only after the user closes the grid.
          FDevicePropertyGrid properties = new FDevicePropertyGrid();
          properties.SetDevice(ref device);
          properties.ShowDialog();

          // check if device properties also exist in NC6 driver and if so, call GetRequestInfo
          Device d;
          // GetMvDeviceByID already matched this ID, so this lookup finds the same wrapper.
          // GetRequestInfo runs on it after any edits made in the grid.
          if (this.GetDeviceByID(tempDeviceId, out d))
          {
              d.GetRequestInfo();
          }

          isDialogCancelled = false;
          return true;
      }
      else
      {
          // An unknown ID, or a wrapper without a device, is reported as a cancelled dialog and
          // false, with the error state left Ok.
          isDialogCancelled = true;
          return false;
      }
    }

    /// <summary>This function shows a special dialog to test the device.</summary>
    /// <param name="tempDeviceId">Temporary Id of the device.</param>
    /// <param name="subDeviceIndex">Sub-device index.</param>
    /// <returns>NcDeviceDriverError
    ///   Ok: If the test dialog was shown.
    ///   Otherwise: An error occurred.
    ///</returns>
    public bool ShowDeviceTestDialog(int tempDeviceId, int subDeviceIndex)
    {
      this.ResetErrorState();
      Device device = null;

      // search the device in the NC driver class with given ID
      if (this.GetDeviceByID(tempDeviceId, out device))
      {
          // handover device and show test method
          device.GetTestDialog();
      }
      else
      {
          // No message is set, so GetLastError then returns OutOfRange with an empty text.
          LastErrorCode = NcDeviceDriverError.OutOfRange;
      }

      return LastErrorCode == NcDeviceDriverError.Ok;
    }

    /// <summary>This function is called for the AboutBox Dialog of the Driver; no dialog is shown.</summary>
    public void ShowDriverAboutDialog()
    {
      this.ResetErrorState();
    }

    /// <summary>Controls a sub-device; not supported by this driver.</summary>
    /// <param name="tempDeviceId">Temporary Id of the device.</param>
    /// <param name="subDeviceIndex">Sub-device index, NOT Temporary ID.</param>
    /// <param name="selCode">Type of the control command.</param>
    /// <param name="data">Data which are connected with the control command.</param>
    /// <param name="dataEx">Additional data which are connected with the control command.</param>
    /// <returns>Always false.</returns>
    public bool ControlSubDevice(int tempDeviceId, int subDeviceIndex, NcDeviceControlSelectionCodeInfo selCode, ref object data, ref object dataEx)
    {
      // Does not reset the error state first; it simply overwrites it.
      lastErrorCode_ = NcDeviceDriverError.NotSupported;
      lastErrorMessage_ = "The method 'ControlSubDevice' is not supported by this driver.";
      return false;
    }

    /// <summary>Clears the collection of opened devices.</summary>
    public void Dispose()
    {
      this.ResetErrorState();
      // Devices are only removed from the list; Close is not called on them here.
      this.colOpenDevices_.Clear();
    }

    /// <summary>Gets welbeRo device by specific temporary ID.</summary>
    /// <param name="id">Temporary id.</param>
    /// <param name="device">Device with Temporary ID, NULL if not found.</param>
    /// <returns>TRUE if device was found and is not closed, FALSE if not.</returns>
    public bool GetMvDeviceByID(int id, out ellevo.impact.acquire.Device device)
    {
        foreach (Device d in colOpenDevices_)
        {
            if (d.TempDeviceId == id)
            {
                // A wrapper whose mvDevice is null counts as not found, even though its ID
                // matches.
                device = d.mvDevice;
                return device != null;
            }
        }

        device = null;
        return false;
    }

    /// <summary>Gets NC6 resolved device by specific temporary ID.</summary>
    /// <param name="id">Temporary id.</param>
    /// <param name="device">Device with Temporary ID, NULL if not found.</param>
    /// <returns>TRUE if device was found, FALSE if not.</returns>
    public bool GetDeviceByID(int id, out Device device)
    {
        // Returns the first entry with the ID. Closed devices stay listed and are still returned.
        foreach (Device d in colOpenDevices_)
        {
            if (d.TempDeviceId == id)
            {
                device = d;
                return true;
            }
        }

        device = null;
        return false;
    }

    #region private methods

    /// <summary>This is a private method to reset the error status.</summary>
    private void ResetErrorState()
    {
      LastErrorCode = NcDeviceDriverError.Ok;
      LastErrorMessage = string.Empty;
    }

    /// <summary>Private method to write to the event log.</summary>
    /// <param name="status">Kind of the status text.</param>
    /// <param name="text">Status-text to be written.</param>
    private void WriteLog(TStatusText status, string text)
    {
      if (this.eventLogAccess_ != null)
      {
        // Statuses without a case, including Debug, Silent and Off, write nothing.
        switch (status)
        {
            case TStatusText.Error:
            this.eventLogAccess_.AddError(this, text);
            break;

            case TStatusText.Info:
            this.eventLogAccess_.AddInformation(this, text);
            break;

            case TStatusText.Warning:
            this.eventLogAccess_.AddInformation(this, text);
            break;
        }
      }
    }
    #endregion
  }
}

using System;

using NeuroCheck.BaseTypes.DeviceDriver;

namespace ellevo.impact.acquire.NeuroCheck6
{
  //- DEVICE DRIVER FACTORY ------------------------------------------
  /// <summary>This class help to create a welbeRo DeviceDriver object.</summary>
  [NcDeviceDriverFactoryAttribute]
  public class DeviceDriverFactory
  {
    /// <summary>This method creates an instance for the class DeviceDriver.
    /// Any kind of errors will be thrown.</summary>
    /// <returns>Instance of a class DeviceDriver which implements the interface INcDeviceDriver.</returns>
    public INcDeviceDriver CreateInstance()
    {
      // throw; rethrows the original exception with its stack trace, so any failure from
      // DeviceDriver.CreateInstance reaches the caller unchanged.
      try
      {
        return DeviceDriver.CreateInstance();
      }
      catch (Exception)
      {
        throw;
      }
    }
  }
}

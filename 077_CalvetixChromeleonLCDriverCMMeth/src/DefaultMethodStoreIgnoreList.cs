/*
 * Store filter that accepts every converted value, so InternalValueCollection keeps all of them
 * regardless of device, wizard mode or ID.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;

namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
  public class DefaultMethodStoreIgnoreList : IMethodStoreIgnoreList
  {
    public bool IsToBeStored(DeviceInformation deviceInfo,
      bool isInWizard, string internalDDKId, List<IPropertyValueInternal> convertedValues)
    {
      return true;
    }
  }
}

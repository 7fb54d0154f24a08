/*
 * Decides per DDK ID whether a value is stored, given the device, the wizard state and the
 * converted values.
 */
using Calvetix.ChromeleonGCDriver.DataConverter;
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IMethodStoreIgnoreList
    {
       bool IsToBeStored(DeviceInformation deviceInfo, bool isInWizard, string internalDDKId, List<IPropertyValueInternal> convertedValues);
    }
}

/*
 * Adds a MethodStore for each instrument name and device, and the property value factory, to the
 * converter and validator factory.
 */
using Calvetix.ChromeleonGCDriver.MethodOperator;
using Calvetix.ChromeleonGCDriver.DataConverter;



namespace Calvetix.ChromeleonGCDriver.CMMethodUI
{
    public interface IMethodOperatorFactory : IMethodConverterValidatorFactory
    {
        MethodStore CreateStore(string instrumentName, DeviceInformation deviceInformation);

        IPropertyValueFactory PropertyValueFactory { get; }

    }
}

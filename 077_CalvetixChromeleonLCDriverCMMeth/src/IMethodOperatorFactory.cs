/*
 * Factory contract that adds method-store creation for a named instrument and device, plus access
 * to the property value factory.
 */
using Calvetix.ChromeleonLCDriver.MethodOperator;
using Calvetix.ChromeleonLCDriver.DataConverter;



namespace Calvetix.ChromeleonLCDriver.CMMethodUI
{
    public interface IMethodOperatorFactory : IMethodConverterValidatorFactory
    {
        MethodStore CreateStore(string instrumentName, DeviceInformation deviceInformation);

        IPropertyValueFactory PropertyValueFactory { get; }

    }
}

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// A DDK command; it is listed and handled among the device's properties.
    /// </summary>
    public interface ICMCommand : ICMProperty
    {
    }
}

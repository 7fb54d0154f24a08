/*
 * Extends a trace channel with PDA min and max wavelength and bunch width properties.
 */
namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public interface ICMPDAChannel : ICMChannel
    {
        ICMProperty MinWavelengthProperty { get; }
        ICMProperty MaxWavelengthProperty { get; }
        ICMProperty BunchWidthProperty { get; }
    }
}

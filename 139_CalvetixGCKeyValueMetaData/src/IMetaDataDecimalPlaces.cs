/*
 * States a decimal place count and rounds a value to it.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataDecimalPlaces
    {
        int GetDecimalPlaces();

        IValueAbstruct CreateRounded( IValueAbstruct srcValue );
    }
}

/*
 * Display conversion that also lists named string values to choose from.
 */
namespace Calvetix.GCKeyValueMetaData
{
    //ここには表示や変換周りのみ
    public interface IMetaDataPossibleString : IMetaDataDisplayValue
    {
        INamedString[] GetNamedValues();
    }
}

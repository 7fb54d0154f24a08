/*
 * Lets metadata report whether the UI should show the item.
 */
namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// UIで表示したくない場合にはこれが有る
    /// </summary>
    public interface IMetaDataVisible
    {
        bool IsVisible();
    }
}

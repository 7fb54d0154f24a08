/*
 * Supplies a shorter alternative to the item's display name.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IMetaDataShortDisplayName
    {
        string GetShortDisplayName();
    }
}

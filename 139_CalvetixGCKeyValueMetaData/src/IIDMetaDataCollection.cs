/*
 * Metadata for a collection, giving access to the metadata its entries share.
 */
namespace Calvetix.GCKeyValueMetaData
{
    public interface IIDMetaDataCollection : IIDMetaData
    {
         /// <summary>
         /// コレクションのエントリのメタデータを返す
         /// </summary>
         /// <returns></returns>
         IIDMetaData GetEntryMetaData();
    }
}

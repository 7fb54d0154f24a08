namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// Decides where trailing empty rows can be cut off when a collection is written as a set.
    /// </summary>
    public interface IMetaDataCollectionElementNullValueCheck 
    {
        /// <summary>
        /// このIndexがSetの最後の行として処理していいか否かのテスター。
        /// </summary>
        /// <param name="rowValue"></param>
        /// <param name="rowNo"></param>
        /// <returns></returns>
        bool IsNullValueForSetAtLast( int rowNo, IValueAbstruct rowValue );
    }
}

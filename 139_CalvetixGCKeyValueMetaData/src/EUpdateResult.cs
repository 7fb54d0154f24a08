namespace Calvetix.GCKeyValueMetaData
{
    /// <summary>
    /// This is the outcome of an update: whether the ID and the value's type were accepted.
    /// </summary>
    public enum EUpdateResult
    {
        /// <summary>
        /// 正常
        /// </summary>
        Success,
        /// <summary>
        /// 不明なID
        /// </summary>
        InvalidID,
        /// <summary>
        /// その型ではない
        /// </summary>
        InvalidType,
    }
}

namespace Calvetix.GCGenericData
{
    /// <summary>
    /// Interface to update enum metadata
    /// </summary>
    public interface IUpdatableMetaData
    {
        /// <summary>
        /// Set available
        /// </summary>
        /// <param name="available">available</param>
        void SetAvailable(bool available);

        /// <summary>
        /// Set readonly
        /// </summary>
        /// <param name="isReadonly">Readonly</param>
        void SetReadonly(bool isReadonly);

    }
}

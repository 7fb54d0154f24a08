namespace Calvetix.GCGenericData
{
    /// <summary>
    /// Updatable RootMetaData
    /// </summary>
    public interface IUpdatableRootMetaData
    {
        /// <summary>
        /// Update MetaData
        /// </summary>
        void UpdateMetaData();
    }
}

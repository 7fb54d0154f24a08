namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Connection
    /// </summary>
    public interface IConnection
    {
        /// <summary>
        /// ID
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Connection
        /// </summary>
        IConnectionInfo Connection { get; }
    }
}

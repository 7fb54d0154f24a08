namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Role
    /// </summary>
    public interface IRole
    {
        /// <summary>
        /// ID
        /// </summary>
        string ID { get; }

        /// <summary>
        /// Name
        /// </summary>
        string Name { get; }
    }
}

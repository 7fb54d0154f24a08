namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Resource of Well plates.
    /// </summary>
    public interface ILCWellplates
    {
        /// <summary>
        /// XmlResource
        /// </summary>
        string XmlResource { get; }
    }
}

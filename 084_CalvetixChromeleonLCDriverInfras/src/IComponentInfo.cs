namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Information about a component for a user interface or interface.
    /// </summary>
    public interface IComponentInfo
    {
        /// <summary>
        /// RelativeAssemblyPath
        /// </summary>
        string RelativeAssemblyPath { get; }

        /// <summary>
        /// AssemblyVersion
        /// </summary>
        string AssemblyVersion { get; }
        
        /// <summary>
        /// ClassName
        /// </summary>
        string ClassName { get; }
    }
}

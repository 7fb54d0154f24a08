namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    /// <summary>
    /// Connection parameter read from the connection XML
    /// </summary>
    public interface IConnectionParameter
    {
        /// <summary>
        /// Connection parameter ID.
        /// The ID is used for automatically create an edit box in the Connection Editor.
        /// The connection editor must get a connection parameter with the following ID.
        /// For setting and getting the connection parameter, use <see cref="IParameterHandler">the parameter handler interface</see>.
        /// </summary>
        string ID { get; }

        /// <summary>
        /// The label of the connection parameter used in the Connection Editor.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// RapidControlParameterIndex
        /// </summary>
        int RapidControlParameterIndex { get; }

        /// <summary>
        /// DefaultValue.
        /// The connection editor must get a default value of the connection parameter.
        /// </summary>
        string DefaultValue { get; }
    }
}

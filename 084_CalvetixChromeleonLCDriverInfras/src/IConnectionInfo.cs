namespace Calvetix.ChromeleonLCDriver.Infrastructure
{
    using System.Collections.Generic;

    /// <summary>
    /// Connection information
    /// </summary>
    public interface IConnectionInfo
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
        /// Connection parameter which is read from XML file of Package definition in package.
        /// </summary>
        IEnumerable<IConnectionParameter> Parameter { get; }

        /// <summary>
        /// Specify the protocol for Rapid Control Connection Editor.
        /// This prop is used to get the parameter of Rapid Control Connection Editor.
        /// </summary>
        string RapidControlProtocol { get; }

        /// <summary>
        /// [Advanced feature implementation section]
        /// Rapid control protocol descroption for displaying the list in the connection editor.
        /// </summary>
        string RapidControlProtocolDescription { get; }

        /// <summary>
        /// [Advanced feature implementation section]
        /// True: A case that all the drivers that are registered in the list of Package definition use RapidControl.
        ///       Until all RS drivers are version 6.80 or the drivers that do not have Connection Editor, 
        ///       use of the combination of RapidControlProtocol property and IsRapidControlSharedPort property.
        /// False: If the driver does not have RapidControl.
        /// </summary>
        bool IsRapidControlSharedPort { get; }
    }
}

using System;
using UcDataInterfaces = Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.AnalyticalResults;
using Calvetix.UniversalControl.ContainerConfig;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.Types;


namespace Calvetix.UniversalControl.ControlInterfaces
{
    /// <summary>
    /// Delegate to notify the instrument control of mass spectrometry data.
    /// </summary>
    /// <param name="args"> Event arguments defined with multiple data scan types</param>
    public delegate void MassSpecDataEventHandler (MassSpecDataEventArgs args);

    /// <summary>
    /// Provides callback information to retrieve mass spectrometry data
    /// or raise run-time events.
    /// </summary>
    public interface IUCControlIFMassSpecData: IUCControlIFBase
    {
        /// <summary>
        /// Provides a callback to prepare for asynchronous call to retrieve
        /// the mass spectrometry data for the currently running mass spectrometry
        /// detector.
        /// </summary>
        event MassSpecDataEventHandler MassSpecData;
    }
}

using System;
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.IntegratedBaseData
{
    /// <summary>
    /// Method UI data that also handles the time program and error reporting.
    /// </summary>
    public interface IBindingMethodUIData : IBindingUIData
    {
        /// <summary>
        /// Set new configuration
        /// </summary>
        /// <param name="configXml">Configuration XML data</param>
        void SetConfiguration(string configXml);

        /// <summary>
        /// Tab label
        /// </summary>
        string TabLabel { get; }

        /// <summary>
        /// TimeProgramDataSectionName
        /// </summary>
        string TimeProgramSectionName { set; }

        /// <summary>
        /// タイムプログラムを変更ありの状態にする
        /// </summary>
        void SetTimeProgramDirty();

        /// <summary>
        /// Add an error information
        /// </summary>
        /// <param name="id">ID of sender uct</param>
        /// <param name="message">Error message</param>
        void AddErrorInforamtion(Object sender, int id, string message);

        /// <summary>
        /// Returns whether resources were created; the out values carry the module name, ID and
        /// port.
        /// </summary>
        bool CreateTimeProgramResource(out MethodUIResources timeProgramResources, out string moduleName, out int moduleID, out int port);
    }
}

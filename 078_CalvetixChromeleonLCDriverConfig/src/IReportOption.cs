using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.ConfigurationUI
{
    /// <summary>
    /// User that want to create display string for the config xml MUST implement this interface
    /// </summary>
    public interface IReportOption
    {
        /// <summary>
        /// Sets device Info from the config class.
        /// Must be called first before calling any other methods
        /// </summary>
        /// <param name="config"></param>
        void SetConfiguration(IConfiguration config);

        /// <summary>
        /// Returns allowable ID list of filters (order of the list is same as the UI)
        /// </summary>
        /// <returns></returns>
        List<string> GetFilterIDList();

        /// <summary>
        /// Returns info display type table of system settings
        /// </summary>
        /// <returns></returns>
        List<ParameterType> GetSystemSettings();

        /// <summary>
        /// Returns label list of the Devices
        /// </summary>
        /// <returns></returns>
        List<string> GetDeviceLabelList();

        /// <summary>
        /// Adds additional info (maintenance log etc.) if any
        /// </summary>
        /// <param name="reportXML"></param>
        void AddAdditionalInfomation(List<SectionType> reportXML);
    }
}

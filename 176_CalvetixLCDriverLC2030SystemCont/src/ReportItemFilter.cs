/*
 * Decides, for each report key, whether a system controller method item is printed. Acquisition
 * and sampling keys need the AD option, and stop time keys also need data acquisition turned on in
 * the method. Every other key is shown. The filter keeps the method and option flag given at
 * construction and reads DataAcquisition from that method on each query.
 */
namespace Calvetix.LCDriver.LC2030.SystemController
{
    using Calvetix.LCDriver.LCBase;

    public class ReportItemFilter : IReportItemFilter
    {
        bool _optionADInstalled;    //<STRunTimeOption　Analog_Data_Acquisition>
        MethodData _method;

        public ReportItemFilter(MethodData method, bool optionADInstalled)
        {
            _method = method;
            _optionADInstalled = optionADInstalled;
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "DataAcquisition":
                case "SamplingPeriod":
                    return _optionADInstalled;
                case "UseAcquisitionStopTime":
                case "AcquisitionStopTime":
                    if (_optionADInstalled)
                    {
                        return _method.DataAcquisition;
                    }
                    return false;
                default:
                    return true;

            }
        }
    }
}

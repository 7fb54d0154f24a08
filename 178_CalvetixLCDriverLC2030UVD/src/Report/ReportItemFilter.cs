/*
 * Decides whether a report item appears, based on its key ID and the method's settings.
 * Acquisition stop items need data acquisition on, the second wavelength needs a wavelength mode
 * above 1, and the recycle items need drain recycle mode. Wavelength mode appears only when the
 * global report mode is show-hidden.
 */
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.LC2030.UVD.Report
{
    public class ReportItemFilter : IReportItemFilter
    {
        private MethodData _method;

        public ReportItemFilter(MethodData method)
        {
            _method = method;
        }

        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "UseAcquisitionStopTime":
                case "AcquisitionStopTime":
                    return _method.DataAcquisition;

                case "Wavelength2":
                    return 1 < _method.WavelengthMode;

                case "WavelengthMode":
                    return CommonData.OptionalSettings.Settings.ReportMode == CommonData.EnumReportMode.ShowHidden;

                case "RecycleThresholdLevel":
                case "RecycleValveDelayTime":
                    return MethodData.EnumRecycleMode.RecycleDrain == _method.RecycleMode;
            }

            // Any key not named in the switch is always shown.
            return true;
        }
    }
}

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.LCDriver.CBM20A.RID.Report
{
    /// <summary>
    /// レポートに表示する項目を判定するクラスです。An item shows only where the method screen lets
    /// it be set: the stop time while data is acquired, the cell temperature with temperature
    /// control on, the sensitivity in the 410 mode, the threshold level and valve delay in the
    /// Recycle/Drain mode. Every other item always shows.
    /// </summary>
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
                case "CellTemperature":
                    return _method.UseTemperatureControl;
                case "Sensitivity":
                    return _method.Model == EnumRidType.RID20A_410;
                case "RecycleThresholdLevel":
                case "RecycleValveDelayTime":
                    return _method.RecycleMode == MethodData.EnumRecycleMode.RecycleDrain;
                default:
                    return true;
            }
        }
    }

    /// <summary>
    /// SamplingRate's unit depends on the method's select mode (Hz or ms), not on its description;
    /// every other item takes the unit of its description.
    /// </summary>
    public class ReportUnitProvider : IReportUnitProvider
    {
        private MethodData _method;

        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        public string GetUnit(IUCKeyIdentification identification)
        {
            if (identification.ID == "SamplingRate")
            {
                return (0 < _method.SamplingRateSelectMode)
                    ? Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_MilliSecond
                    : Calvetix.LCDriver.CommonData.Resources.UnitString.Unit_Hz;
            }
            IUCKeyIdentificationUnit id = identification as IUCKeyIdentificationUnit;
            return (id == null) ? string.Empty : id.Unit;
        }
    }
}

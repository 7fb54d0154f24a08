/*
 * Report mode, returned by IOptionalSettings.ReportMode; Report is the 0 default.
 */
namespace Calvetix.BELRARO.CBM20A.CommonData
{
    public enum EnumReportMode
    {
        Report,
        ShowHidden
    }
}

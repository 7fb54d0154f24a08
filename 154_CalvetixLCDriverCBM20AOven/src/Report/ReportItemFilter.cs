using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Oven.Report
{

  /// <summary>
  /// Methodレポート変数の有無
  /// </summary>
  public class ReportItemFilter : IReportItemFilter
  {
    private MethodData _method;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="method">MethodData</param>
    public ReportItemFilter(MethodData method)
    {
      _method = method;
    }

    internal string SystemType { get; set; }

    /// <summary>
    /// 指定された個別条件に一致するアイテムがあるかどうか
    /// </summary>
    /// <param name="rcKeyValueID">アイテム名</param>
    /// <returns>true:指定された個別条件に一致するアイテムがある false:指定された個別条件に一致するアイテムがない</returns>
    public bool IsThisShownOnReport(string rcKeyValueID)
    {
      switch (rcKeyValueID)
      {
        case "Temperature":
        case "MaximumTemperatureLimit":
          {
            return _method.UseTemperatureControl;
          }
        case "WaitOven":
          {
            // The JASPER system type hides WaitOven whatever the temperature control setting;
            // SystemType is null until set, which leaves the check to temperature control.
            if (this.SystemType == "JASPER")
            {
              return false;
            }
            return _method.UseTemperatureControl;
          }
        case "HeatCompensationMode":
          {
            return ((_method.Model == EnumOvenType.CTO30A) && (_method.UseTemperatureControl));
          }
        case "HeatCompensationFlow":
          {
            // Flow appears only on a CTO30A with temperature control and a mode other than
            // AUTO, so a manual mode shows both mode and flow.
            return ((_method.Model == EnumOvenType.CTO30A) && (_method.UseTemperatureControl) && (_method.HeatCompensationMode != (int)MethodData.EnumHeatCompensationMode.Auto));
          }
      }
      // Any key not listed is always shown.
      return true;
    }
  }
}

/*
 * Decides whether each config report item is printed, reading valve installation flags and the
 * column-settings switch from the ConfigData given at construction; any key not handled here is
 * shown.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Oven.Report
{

  /// <summary>
  /// Configレポート変数の有無
  /// </summary>
  public class ConfigReportItemFilter : IReportItemFilter
  {
    /// <summary>
    /// Kept by reference and read on every call, so results follow later changes to the same
    /// ConfigData object.
    /// </summary>
    private ConfigData _config;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="config">ConfigData</param>
    public ConfigReportItemFilter(ConfigData config)
    {
      _config = config;
    }

    /// <summary>
    /// 指定された個別条件に一致するアイテムがあるかどうか
    /// </summary>
    /// <param name="rcKeyValueID">アイテム名</param>
    /// <returns>true:指定された個別条件に一致するアイテムがある false:指定された個別条件に一致するアイテムがない</returns>
    public bool IsThisShownOnReport(string rcKeyValueID)
    {
      switch (rcKeyValueID)
      {
        case "ValveL_SerialNumber":
        case "ValveL_UnitID":
          {
            return _config.ValveL_Installed;
          }
        case "ValveR_SerialNumber":
        case "ValveR_UnitID":
          {
            return _config.ValveR_Installed;
          }
        case "Column1_Nickname":
        case "Column2_Nickname":
          {
            return _config.UseColumnSettings;
          }
        case "Column3_Nickname":
        case "Column4_Nickname":
        case "Column5_Nickname":
        case "Column6_Nickname":
          {
            // Columns 3 to 6 also require the left valve's model to pass ValveType.Is6Pos; the
            // right valve's model is never consulted.
            return (_config.UseColumnSettings) && (ValveType.Is6Pos(_config.ValveL_Model));
          }
        case "SystemCheck_RotaryValveL_Rotations":
          {
            return _config.ValveL_Installed;
          }
        case "SystemCheck_RotaryValveR_Rotations":
          {
            return _config.ValveR_Installed;
          }
      }
      // Unlisted keys, and a null key (which matches no case), fall through to here and are shown.
      return true;
    }
  }
}

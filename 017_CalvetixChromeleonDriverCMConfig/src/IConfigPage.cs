/*
 * Contract for a titled configuration page that can be skipped and validated.
 */
namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
  /// <summary>
  /// 各ConfigPageのインターフェイス
  /// </summary>
  public interface IConfigPage
  {
    string Caption { get; }
    bool Skip { get; set; }

    bool ValidatePage();
  }
}

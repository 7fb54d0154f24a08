/*
 * Contract for showing help for a page ID over a parent control.
 */
using System.Windows.Forms;


namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
  /// <summary>
  /// ヘルプのサービスのインターフェイス
  /// </summary>
  public interface IPageHelpService
  {
    bool ShowHelp(Control parent, string pageID);
  }
}

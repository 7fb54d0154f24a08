/*
 * Builder contract for a configuration view: it sets the start page, page size, caption,
 * configuration and help service, and adds pages keyed by ID with enter and leave actions.
 */
using Calvetix.ChromeleonDriver.AbstructInstrument;


namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
  /// <summary>
  /// 構造のビルド
  /// </summary>
  public interface IConfigViewBuilding
  {
    void SetStartPage(string pageID);
    void SetPageSize(int x, int y);
    void SetCaption(string caption);
    void SetConfiguration(IConfiguration configuration);
    void SetHelpService(IPageHelpService helpService);
    void AddPage(IConfigPage page, string pageID, IPageTransitionAction enterAction, IPageTransitionAction leaveAction);
  }
}

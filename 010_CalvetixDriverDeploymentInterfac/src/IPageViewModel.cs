/*
 * Contract for one page's view model: it links back to the launcher view model, names the next and
 * previous page keys and carries settable button states.
 */
namespace Calvetix.DriverDeployment.Interfaces
{
  /// <summary>
  /// 各ページView(IPageUI)用のViewModel
  /// </summary>
  public interface IPageViewModel
  {
    ILauncherViewModel ViewModel { get; set; }
    bool IsFinished { get; }
    string NextKey { get; }
    string PreviousKey { get; }
    string NextText { get; }
    string PreviousText { get; }
    bool NextEnabled { set; get; }
    bool PreviousEnabled { set; get; }
    bool CancelEnabled { set; get; }
    void OnUpdate();
    bool DoAction();
    void OnTickTimer();
  }
}

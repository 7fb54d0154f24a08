/*
 * Parameterless action that AddPage attaches to entering or leaving a page.
 */
namespace Calvetix.ChromeleonDriver.CMConfigurationUI
{
  public interface IPageTransitionAction
  {
    void Execute();
  }
}
